/*
 * Builds the default column mapping for one source and destination table pair, and picks a
 * data-type comparison routine from the pair of connection types. The work runs through shared
 * static state on globalClass: the two connection infos, the source and destination column lists,
 * the used-column list and the mapping file name. mappDefaultMapping must fill the source column
 * list before it builds the destination list, because the mapping-file reader and the
 * table-not-exists path both read source columns. The finished pairing and the flags it finds are
 * written back into the caller's mapped-table struct, which is passed by ref. findPrimaryKeyColumn
 * separately lists the primary-key columns of an Access table through the OleDb schema API.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ImportExportUtility.Class;
using Infragistics.Win.UltraWinDataSource;
using System.Data.SqlClient;
using System.Data.OracleClient;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Data;
using System.Xml;

namespace WellaRia.ImportExportWizard.Class
{
    /// <summary>
    /// All members are static and the class keeps no fields of its own, so every call reads and
    /// writes only globalClass and the arguments it is given.
    /// </summary>
    class ColumnMappingClassInfo
    {

        #region Semantic Logic

        /// <summary>
        /// This function is the main function used for comparing data type. It decides which function is to be called
        /// considering the source and destination data source type
        /// </summary>
        /// <param name="sourceDataType">source data type</param>
        /// <param name="destinationDataType">destination data type</param>
        /// <param name="message">message telling whether data type is matched or mismathed</param>
        internal static void ComapreDataType(structDataTypeInfo sourceDataType, structDataTypeInfo destinationDataType, out enumMessageType message)
        {
            // A new comparer is built on each call, so no comparison state carries over from one
            // column pair to the next.
            WellaRia.ImportExportWizard.CompareDataTypeInfo.CompareDataTypeUtility objCompareDataType = new WellaRia.ImportExportWizard.CompareDataTypeInfo.CompareDataTypeUtility();
            // Success is the default, so any type pair that no case below handles returns Success
            // without any comparison. This covers Oracle with anything, SQL Server to Oracle, and
            // a flat-file source.
            message = enumMessageType.Success;

            // When both sides are the same type, only the source type is switched on, because it
            // also stands for the destination.
            if (globalClass.sourceConnectionInfo.dataSourceType == globalClass.destinationConnectionInfo.dataSourceType)
            {
                switch (globalClass.sourceConnectionInfo.dataSourceType)
                {
                    // Oracle to Oracle runs no comparison, so message stays Success.
                    case enumDataSource.Oracle:
                        break;
                    case enumDataSource.SqlServer:

                        objCompareDataType.compareSqlToSql(sourceDataType, destinationDataType, out message);
                        break;
                    // Access and Excel fall through to the same Jet routine, so Excel to Excel and
                    // Access to Access are checked the same way.
                    case enumDataSource.Access:
                    case enumDataSource.Excel:
                        objCompareDataType.compareJetToJetDataType(sourceDataType, destinationDataType, out message);
                        break;
                }
            }
            else
            {
                // The types differ here, so the nested switch picks the routine from the
                // destination type.
                switch (globalClass.sourceConnectionInfo.dataSourceType)
                {
                    // From SQL Server, only an Access or Excel destination gets compared; an
                    // Oracle destination keeps Success.
                    case enumDataSource.SqlServer:
                        switch (globalClass.destinationConnectionInfo.dataSourceType)
                        {
                            case enumDataSource.SqlServer:
                                break;
                            case enumDataSource.Oracle:
                                break;
                            case enumDataSource.Access:
                            case enumDataSource.Excel:
                                objCompareDataType.compareSqlToJetOleDb(sourceDataType, destinationDataType, out message);
                                break;

                        }
                        break;
                    // From Access or Excel, a SQL Server destination uses the Jet-to-SQL routine.
                    case enumDataSource.Access:
                    case enumDataSource.Excel:
                        switch (globalClass.destinationConnectionInfo.dataSourceType)
                        {
                            case enumDataSource.SqlServer:
                                objCompareDataType.compareJetOleDbToSqlServer(sourceDataType, destinationDataType, out message);
                                break;
                            // Access to Excel, or Excel to Access, still counts as Jet to Jet,
                            // because both share one case label.
                            case enumDataSource.Access:
                            case enumDataSource.Excel:
                                objCompareDataType.compareJetToJetDataType(sourceDataType, destinationDataType, out message);
                                break;
                            case enumDataSource.Oracle:
                                break;
                        }
                        break;
                    // An Oracle source runs no comparison for any destination, so message stays
                    // Success.
                    case enumDataSource.Oracle:
                        switch (globalClass.destinationConnectionInfo.dataSourceType)
                        {
                            case enumDataSource.SqlServer:
                                break;
                            case enumDataSource.Access:
                                break;
                            case enumDataSource.Oracle:
                                break;
                            case enumDataSource.Excel:
                                break;

                        }
                        break;

                }
            }
        }


        /// <summary>
        /// This function is used to define default mapping for the currentmapping pair in case the default option is selected in the column mapping page
        /// It extracts both source and destination column collection and based on the connection type associtaed with them.
        /// calls map relevant function to return the mapped column for both source and destination. If the destination does not exists, the assigns the radio
        /// option as create table.
        /// At the end, once the mappign is done the mapped pair is saved in the mapped table object
        /// </summary>
        /// <param name="currentMappedTable">global mapped table</param>        
        internal static bool mappDefaultMapping(ref structMappedTableInfo currentMappedTable, string filePath = null)
        {

            // error collects messages from the schema and file calls. It is shown only when a
            // column list comes back null, or comes back empty with a message.
            string error = string.Empty;
            // The local filepath is set only for a flat-file source and is used when reading the
            // source schema. The filePath parameter is used for the destination calls.
            string filepath = string.Empty;
            if (globalClass.sourceConnectionInfo.dataSourceType == enumDataSource.FlatFileSource)
                filepath = globalClass.sourceConnectionInfo.FilePath;

            // This replaces the shared source list on every call, so the previous table's source
            // columns are gone from here on.
            globalClass.lstSourceColumnCollection = ConnectionFactory.GetSchemaCollection(globalClass.sourceConnectionInfo, currentMappedTable.sourceTableName, out error,filepath);
            // An empty list with no error message is not a failure and goes on to the destination
            // step.
            if (globalClass.lstSourceColumnCollection == null || (globalClass.lstSourceColumnCollection.Count == 0 && !string.IsNullOrEmpty(error)))
            {
                // Returning here leaves currentMappedTable exactly as it came in, because nothing
                // has been written to it yet.
                MessageBox.Show(error, "Message from Import Export Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }



            // The existence check decides the two modes. An existing table is matched by column
            // and set to AppendRows; a missing one is built and set to CreateTable.
            bool IsTableExist = ConnectionFactory.CheckExistenceOfTable(globalClass.destinationConnectionInfo, currentMappedTable.destinationTableName,filePath);
            if (IsTableExist)
            {
                // Any error from this schema read surfaces only through the check that follows the
                // destination step.
                globalClass.lstDestinationColumnCollection = ConnectionFactory.GetSchemaCollection(globalClass.destinationConnectionInfo, currentMappedTable.destinationTableName, out error, filePath);
                currentMappedTable.mappedRadio = enumMappedRadio.AppendRows;
            }
            else
            {
                // The bare catch at the end of this block drops any exception that the inner
                // handlers do not take. In that case mappedRadio is not set to CreateTable, and
                // the later null or empty check decides the outcome.
                try
                {
                    // Access and Excel count as one family here. For example, an Excel source with
                    // an Access destination sets this to true, so the destination columns are
                    // copied from the source.
                    bool isDestionationAccessOrExcel = false;
                    if (globalClass.sourceConnectionInfo.dataSourceType == enumDataSource.Excel || globalClass.sourceConnectionInfo.dataSourceType == enumDataSource.Access)
                    {
                        if (globalClass.destinationConnectionInfo.dataSourceType == enumDataSource.Excel || globalClass.destinationConnectionInfo.dataSourceType == enumDataSource.Access)
                            isDestionationAccessOrExcel = true;
                    }
                    // If both sides are the same type or both are Access or Excel, the new table's
                    // columns can mirror the source. Otherwise the destination schema has to be
                    // derived for the other type.
                    if (globalClass.sourceConnectionInfo.dataSourceType == globalClass.destinationConnectionInfo.dataSourceType || isDestionationAccessOrExcel)
                    {
                        // When an XML mapping file is named, its column definitions for this table
                        // take priority over the source columns.
                        if (!string.IsNullOrEmpty(globalClass.Filename))
                        {
                            try
                            {
                                // The list is replaced before the file is read, so it never holds
                                // the previous table's columns. A file that fails to load, has no
                                // Destination node or holds a bad column entry leaves it empty
                                // with the error, which the check below shows.
                                globalClass.lstDestinationColumnCollection = new List<structDataTypeInfo>();
                                XmlDocument xmlDoc = new XmlDocument();
                                // A null resolver stops the load from fetching external DTDs or
                                // entities that the file refers to.
                                xmlDoc.XmlResolver = null;
                                xmlDoc.Load(globalClass.Filename);
                                // Only the first Destination element found anywhere in the
                                // document is used.
                                XmlNode destinationNode = xmlDoc.SelectSingleNode(".//Destination");

                                for (int i = 0; i < destinationNode.ChildNodes.Count; i++)
                                {
                                    // Table entries are matched by their namespace URI rather than
                                    // by element name, ignoring case. For example, a table named
                                    // Orders matches an entry whose namespace URI is orders.
                                    // Column entries are read only from the entry's first child.
                                    if (currentMappedTable.destinationTableName.ToLower() == destinationNode.ChildNodes[i].NamespaceURI.ToLower())
                                    {
                                        // Each column entry is read by position: children 0 to 8
                                        // are name, type name, length, allowDBNull, precision,
                                        // scale, isIdentity, isPrimaryKey and isUnique, so
                                        // reordering entries in the file changes which field gets
                                        // which value. A column past the source's last one gets
                                        // no identity seed and increment.
                                        for (int j = 0; j < destinationNode.ChildNodes[i].ChildNodes[0].ChildNodes.Count; j++)
                                        {
                                            globalClass.lstDestinationColumnCollection.Add
                                                (new structDataTypeInfo()
                                                {
                                                    columnName = destinationNode.ChildNodes[i].ChildNodes[0].ChildNodes[j].ChildNodes[0].InnerText,
                                                    dataTypeName = destinationNode.ChildNodes[i].ChildNodes[0].ChildNodes[j].ChildNodes[1].InnerText,
                                                    length = Convert.ToInt32(destinationNode.ChildNodes[i].ChildNodes[0].ChildNodes[j].ChildNodes[2].InnerText),
                                                    allowDBNull = Convert.ToBoolean(destinationNode.ChildNodes[i].ChildNodes[0].ChildNodes[j].ChildNodes[3].InnerText),
                                                    numericPrecesion = Convert.ToInt32(destinationNode.ChildNodes[i].ChildNodes[0].ChildNodes[j].ChildNodes[4].InnerText),
                                                    numericScale = Convert.ToInt32(destinationNode.ChildNodes[i].ChildNodes[0].ChildNodes[j].ChildNodes[5].InnerText),
                                                    isIdentity = Convert.ToBoolean(destinationNode.ChildNodes[i].ChildNodes[0].ChildNodes[j].ChildNodes[6].InnerText),
                                                    isPrimaryKey = Convert.ToBoolean(destinationNode.ChildNodes[i].ChildNodes[0].ChildNodes[j].ChildNodes[7].InnerText),
                                                    isUnique = Convert.ToBoolean(destinationNode.ChildNodes[i].ChildNodes[0].ChildNodes[j].ChildNodes[8].InnerText),
                                                    IdentityInfo = j < globalClass.lstSourceColumnCollection.Count ? globalClass.lstSourceColumnCollection[j].IdentityInfo : null
                                                });
                                        }
                                    }
                                }
                                // If no entry matched, the destination list becomes the source
                                // list itself. Both globals then point to the same List object, so
                                // changing one changes the other.
                                if (globalClass.lstDestinationColumnCollection.Count == 0)
                                    globalClass.lstDestinationColumnCollection = globalClass.lstSourceColumnCollection;
                            }
                            catch (Exception ex)
                            {
                                // A parse or conversion failure leaves an empty list and the
                                // exception message. The check after this block then shows that
                                // message and returns false.
                                globalClass.lstDestinationColumnCollection = new List<structDataTypeInfo>();
                                error = ex.Message;
                            }
                        }
                        else
                            globalClass.lstDestinationColumnCollection = globalClass.lstSourceColumnCollection;
                    }
                    else
                    {
                        // For differing types outside the Access and Excel family, the mapping
                        // file is read with the same positional layout as above.
                        if (!string.IsNullOrEmpty(globalClass.Filename))
                        {
                            try
                            {
                                // The list is replaced before reading, so an empty result always
                                // means no entry matched or the read failed.
                                globalClass.lstDestinationColumnCollection = new List<structDataTypeInfo>();
                                XmlDocument xmlDoc = new XmlDocument();
                                xmlDoc.XmlResolver = null;
                                xmlDoc.Load(globalClass.Filename);
                                XmlNode destinationNode = xmlDoc.SelectSingleNode(".//Destination");

                                for (int i = 0; i < destinationNode.ChildNodes.Count; i++)
                                {
                                    if (currentMappedTable.destinationTableName.ToLower() == destinationNode.ChildNodes[i].NamespaceURI.ToLower())
                                    {
                                        for (int j = 0; j < destinationNode.ChildNodes[i].ChildNodes[0].ChildNodes.Count; j++)
                                        {
                                            globalClass.lstDestinationColumnCollection.Add
                                                (new structDataTypeInfo()
                                                {
                                                    columnName = destinationNode.ChildNodes[i].ChildNodes[0].ChildNodes[j].ChildNodes[0].InnerText,
                                                    dataTypeName = destinationNode.ChildNodes[i].ChildNodes[0].ChildNodes[j].ChildNodes[1].InnerText,
                                                    length = Convert.ToInt32(destinationNode.ChildNodes[i].ChildNodes[0].ChildNodes[j].ChildNodes[2].InnerText),
                                                    allowDBNull = Convert.ToBoolean(destinationNode.ChildNodes[i].ChildNodes[0].ChildNodes[j].ChildNodes[3].InnerText),
                                                    numericPrecesion = Convert.ToInt32(destinationNode.ChildNodes[i].ChildNodes[0].ChildNodes[j].ChildNodes[4].InnerText),
                                                    numericScale = Convert.ToInt32(destinationNode.ChildNodes[i].ChildNodes[0].ChildNodes[j].ChildNodes[5].InnerText),
                                                    isIdentity = Convert.ToBoolean(destinationNode.ChildNodes[i].ChildNodes[0].ChildNodes[j].ChildNodes[6].InnerText),
                                                    isPrimaryKey = Convert.ToBoolean(destinationNode.ChildNodes[i].ChildNodes[0].ChildNodes[j].ChildNodes[7].InnerText),
                                                    isUnique = Convert.ToBoolean(destinationNode.ChildNodes[i].ChildNodes[0].ChildNodes[j].ChildNodes[8].InnerText),
                                                    IdentityInfo = j < globalClass.lstSourceColumnCollection.Count ? globalClass.lstSourceColumnCollection[j].IdentityInfo : null
                                                });
                                        }
                                    }
                                }
                                // With no matching entry, the destination schema is derived from
                                // the source columns for the destination's type, and that call may
                                // set error.
                                if (globalClass.lstDestinationColumnCollection.Count == 0)
                                    globalClass.lstDestinationColumnCollection = ConnectionFactory.GetSchemaCollection_TableNotExists(globalClass.destinationConnectionInfo, currentMappedTable.destinationTableName, globalClass.lstSourceColumnCollection, out error);
                            }
                            catch (Exception ex)
                            {
                                globalClass.lstDestinationColumnCollection = new List<structDataTypeInfo>();
                                error = ex.Message;
                            }
                        }
                        else
                            globalClass.lstDestinationColumnCollection = ConnectionFactory.GetSchemaCollection_TableNotExists(globalClass.destinationConnectionInfo, currentMappedTable.destinationTableName, globalClass.lstSourceColumnCollection, out error);
                    }

                    // CreateTable is set only when no exception escaped the branches above.
                    currentMappedTable.mappedRadio = enumMappedRadio.CreateTable;
                }
                catch
                {
                }
            }



            // A list that exists but is empty with no error still passes. The method then ends up
            // storing empty column collections and returns true.
            if (globalClass.lstDestinationColumnCollection == null || (globalClass.lstDestinationColumnCollection.Count == 0 && !string.IsNullOrEmpty(error)))
            {
                MessageBox.Show(error, "Message from Import Export Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // The used-column list is reset for each table. It is passed by ref to every lookup in
            // the loops below, so it carries state from one source column to the next.
            globalClass.UsedColumnListCollection = new List<string>();
            List<structDataTypeInfo> usedSourceCollection = new List<structDataTypeInfo>();
            List<structDataTypeInfo> usedDestinationCollection = new List<structDataTypeInfo>();
            // This counts primary-key destination columns taken into the mapping. For example, Id
            // and Code both being keys gives 2, which marks a composite key. EnableIdentityInsert
            // and ContainsCompositeKey are only ever set to true here, so values the caller
            // already set stay in place.
            int primaryKeyCount = 0;
            WellaRia.ImportExportWizard.CompareDataTypeInfo.MappedColumnRetrivalUtility objMappedColumn = new WellaRia.ImportExportWizard.CompareDataTypeInfo.MappedColumnRetrivalUtility();


            // The switch is on the destination type only. An Oracle destination has no case, so
            // both used lists stay empty and the full lists are stored at the end.
            switch (globalClass.destinationConnectionInfo.dataSourceType)
            {
                case enumDataSource.Access:
                case enumDataSource.Excel:
                    if (IsTableExist)
                    {
                        foreach (structDataTypeInfo sourceDataType in globalClass.lstSourceColumnCollection)
                        {
                            // The lookup returns an object, and null means no destination column
                            // matched. The lookup sits outside the try, so an exception from it
                            // leaves the method, while only cast and flag failures are dropped.
                            object mappedDestinationColumn = objMappedColumn.GetOleDbMappedColumn(sourceDataType, globalClass.lstDestinationColumnCollection, ref globalClass.UsedColumnListCollection);
                            if (mappedDestinationColumn != null)
                            {
                                try
                                {
                                    // Unboxing into the struct type throws if the lookup returns
                                    // any other type. The catch then skips that source column, and
                                    // neither used list gets an entry.
                                    structDataTypeInfo mappedDestinationDataType = (structDataTypeInfo)mappedDestinationColumn;
                                    // Source and destination are added together, so position k in
                                    // one used list is paired with position k in the other.
                                    usedSourceCollection.Add(sourceDataType);
                                    usedDestinationCollection.Add(mappedDestinationDataType);
                                    if (mappedDestinationDataType.isIdentity)
                                        currentMappedTable.EnableIdentityInsert = true;
                                    if (mappedDestinationDataType.isPrimaryKey)
                                        primaryKeyCount++;
                                    if (primaryKeyCount > 1)
                                        currentMappedTable.ContainsCompositeKey = true;
                                }
                                catch
                                { }
                            }
                        }

                    }
                    else
                    {
                        // For a table that is being created, columns are paired by position. This
                        // relies on the destination list having been built in the same order as
                        // the source list.
                        for (int i = 0; i < globalClass.lstSourceColumnCollection.Count; i++)
                        {
                            try
                            {
                                // Index pairing stops at the end of the destination list: past
                                // it, the indexer throws before either list gets a column, so the
                                // two lists stay the same length.
                                usedDestinationCollection.Add(globalClass.lstDestinationColumnCollection[i]);
                                usedSourceCollection.Add(globalClass.lstSourceColumnCollection[i]);
                                // Identity and key flags come from the destination column, because
                                // that is the definition the new table will be created with.
                                if (globalClass.lstDestinationColumnCollection[i].isIdentity)
                                    currentMappedTable.EnableIdentityInsert = true;
                                if (globalClass.lstDestinationColumnCollection[i].isPrimaryKey)
                                    primaryKeyCount++;
                                if (primaryKeyCount > 1)
                                    currentMappedTable.ContainsCompositeKey = true;
                            }
                            catch { }
                        }
                    }
                    break;
                case enumDataSource.SqlServer:
                    if (IsTableExist)
                    {
                        foreach (structDataTypeInfo sourceDataType in globalClass.lstSourceColumnCollection)
                        {
                            // Here the try also covers the lookup, so a failing SQL Server lookup
                            // skips just that source column instead of ending the method.
                            try
                            {
                                // The same ref used-column list is shared across the whole loop,
                                // as in the Access and Excel case.
                                object mappedDestinationColumn = objMappedColumn.GetSqlServerMappedColumn(sourceDataType, globalClass.lstDestinationColumnCollection, ref globalClass.UsedColumnListCollection);
                                if (mappedDestinationColumn != null)
                                {
                                    structDataTypeInfo mappedDestinationDataType = (structDataTypeInfo)mappedDestinationColumn;
                                    usedSourceCollection.Add(sourceDataType);
                                    usedDestinationCollection.Add(mappedDestinationDataType);
                                    if (mappedDestinationDataType.isIdentity)
                                        currentMappedTable.EnableIdentityInsert = true;
                                    if (mappedDestinationDataType.isPrimaryKey)
                                        primaryKeyCount++;
                                    if (primaryKeyCount > 1)
                                        currentMappedTable.ContainsCompositeKey = true;
                                }
                            }
                            catch { }

                        }
                    }
                    else
                    {
                        // Positional pairing works the same way as in the Access and Excel branch,
                        // including stopping when the destination index runs past the end of its
                        // list.
                        for (int i = 0; i < globalClass.lstSourceColumnCollection.Count; i++)
                        {
                            try
                            {
                                usedDestinationCollection.Add(globalClass.lstDestinationColumnCollection[i]);
                                usedSourceCollection.Add(globalClass.lstSourceColumnCollection[i]);
                                if (globalClass.lstDestinationColumnCollection[i].isIdentity)
                                    currentMappedTable.EnableIdentityInsert = true;
                                if (globalClass.lstDestinationColumnCollection[i].isPrimaryKey)
                                    primaryKeyCount++;
                                if (primaryKeyCount > 1)
                                    currentMappedTable.ContainsCompositeKey = true;
                            }
                            catch { }
                        }
                    }
                    break;
                // A flat-file destination is matched by column whether or not the table exists,
                // and no identity or key flags are gathered for it.
                case enumDataSource.FlatFileSource:
                    foreach (structDataTypeInfo sourceDataType in globalClass.lstSourceColumnCollection)
                    {
                        try
                        {
                            // As with SQL Server, the try covers the lookup, so a failing or odd
                            // result skips only that source column.
                            object mappedDestinationColumn = objMappedColumn.GetFlatFileMappedColumn(sourceDataType, globalClass.lstDestinationColumnCollection, ref globalClass.UsedColumnListCollection);
                            if (mappedDestinationColumn != null)
                            {
                                structDataTypeInfo mappedDestinationDataType = (structDataTypeInfo)mappedDestinationColumn;
                                usedSourceCollection.Add(sourceDataType);
                                usedDestinationCollection.Add(mappedDestinationDataType);

                            }
                        }
                        catch { }

                    }
                    break;
            }

            // IsDefaultMapped is set even when no column matched, because the full-list fallback
            // below still gives the table a mapping.
            currentMappedTable.IsDefaultMapped = true;
            // If nothing was paired, the whole source list is stored. For example, an existing
            // Excel table with no matching column names ends up with both full lists, paired by
            // position.
            if (usedSourceCollection.Count != 0)
                currentMappedTable.sourceColumnCollection = usedSourceCollection;
            else
                currentMappedTable.sourceColumnCollection = globalClass.lstSourceColumnCollection;
            // The destination side uses the same fallback independently. So a non-empty used list
            // can, in principle, sit against a full list on the other side only when one used list
            // is empty and the other is not, which the paired adds above keep from happening.
            if (usedDestinationCollection.Count != 0)
                currentMappedTable.destinationColumnCollection = usedDestinationCollection;
            else
                currentMappedTable.destinationColumnCollection = globalClass.lstDestinationColumnCollection;
            // true means both lists were loaded. It does not mean that any column was matched.
            return true;
        }

        #endregion

        #region  helper function
        /// <summary>
        /// Only an Access connection whose object is an OleDbConnection is queried. Every other
        /// type returns an empty list, never null.
        /// </summary>
        internal static List<string> findPrimaryKeyColumn(structConnectionInfo currentConnection, string tableName)
        {
            List<string> primaryKeyColumnCollection = new List<string>();
            if (currentConnection.dataSourceType == enumDataSource.Access)
            {
                if (currentConnection.connectionObject is OleDbConnection)
                {
                    DataTable schemaTable = null;
                    // The restriction array is catalog, schema and table, so only the table name
                    // filters the rows. GetOleDbSchemaTable needs the connection to be open
                    // already.
                    schemaTable = (currentConnection.connectionObject as OleDbConnection).GetOleDbSchemaTable(OleDbSchemaGuid.Primary_Keys, new object[] { null, null, tableName });
                    if (schemaTable != null)
                    {
                        foreach (DataRow schemaInfo in schemaTable.Rows)
                        {
                            // DBNull turns into an empty string through ToString, so rows with a
                            // null column name are skipped along with blank ones. Duplicate names
                            // are not removed.
                            if (schemaInfo["Column_Name"] != null && !string.IsNullOrEmpty(schemaInfo["Column_Name"].ToString()))
                                primaryKeyColumnCollection.Add(schemaInfo["Column_Name"].ToString());
                        }
                    }
                }
            }
            // A table with no primary key, or a non-Access connection, gives an empty list, which
            // callers can test with Count.
            return primaryKeyColumnCollection;
        }
        #endregion


    }
}
