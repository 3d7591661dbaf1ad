/*
 * Opens database connections by provider name and, for Access, SQL Server, Oracle, Excel and
 * flat-file (text or XML) sources, lists tables, reads column schemas and row data, and runs drop,
 * truncate/delete, create-table, create-schema and count statements. The data-source type of the
 * shared globalClass.sourceConnectionInfo or destinationConnectionInfo picks the SQL dialect, and
 * their connectionObject is used and opened when closed. A source XML file is read into one
 * DataSet cached in globalClass.globalXmlDataSet, which table listing, schema reading and row
 * reading reuse. Most failures come back as a null or false result with the text in an out
 * errorMessage; a few paths show a MessageBox instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.IO;
using System.Xml;
using WellaRia.ImportExportWizard.CompareDataTypeInfo;
using WellaRia.ImportExportWizard.Class;
using System.Windows.Forms;
using ImportExportUtility.Class;
namespace ImportExportUtility.Class
{
    /// <summary>
    /// Stateless static helpers; all shared state lives in globalClass, so the connection info
    /// there must be filled in (connectionObject, dataSourceType, FilePath, separators) before the
    /// table, schema and data methods are called.
    /// </summary>
    class ConnectionFactory
    {

        /// <summary>
        /// Returns an unopened connection for the provider with no connection string set; an empty
        /// provider name gives null plus a message, while an unknown name is not caught here and
        /// the exception from DbProviderFactories propagates to the caller.
        /// </summary>
        internal static DbConnection GetConnectionObject(string providerName, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (string.IsNullOrEmpty(providerName))
            {
                errorMessage = "Provider name is not specified.";
                return null;
            }
            // GetFactory looks the invariant name up in the registered provider list, for example
            // "System.Data.SqlClient" or "System.Data.OleDb".
            DbProviderFactory factory = DbProviderFactories.GetFactory(providerName);
            return factory.CreateConnection();
        }

        /// <summary>
        /// Creates and opens a connection in one step. The caller owns the returned open
        /// connection; on any failure the result is null and errorMessage holds either one of the
        /// fixed texts or the provider's exception message.
        /// </summary>
        internal static DbConnection CreateConnectionObject(string providerName, string connectionString, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (string.IsNullOrEmpty(providerName))
            {
                errorMessage = "Provider name is not specified.";
                return null;
            }
            if (string.IsNullOrEmpty(connectionString))
            {
                errorMessage = "Connection string is not specified.";
                return null;
            }

            try
            {
                // Inside the try, so that a provider this machine can't load is reported through
                // errorMessage like a failed open.
                DbProviderFactory factory = DbProviderFactories.GetFactory(providerName);
                if (factory == null)
                {
                    errorMessage = "Invalid provider name specified.";
                    return null;
                }
                DbConnection connection = factory.CreateConnection();
                // The string must be set before Open, because the connection takes its server,
                // file and credentials from it at open time.
                connection.ConnectionString = connectionString;
                connection.Open();
                return connection;
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Same checks as the other overload, but the connection that is opened and returned is the
        /// one already stored in globalClass source or destination info, given the matching custom
        /// connection string; the providerName and connectionString arguments are only checked for
        /// emptiness and used to resolve the factory.
        /// </summary>
        internal static DbConnection CreateConnectionObject(string providerName, string connectionString, out string errorMessage, bool Source)
        {
            errorMessage = string.Empty;
            if (string.IsNullOrEmpty(providerName))
            {
                errorMessage = "Provider name is not specified.";
                return null;
            }
            if (string.IsNullOrEmpty(connectionString))
            {
                errorMessage = "Connection string is not specified.";
                return null;
            }

            try
            {
                // Inside the try, so that a provider this machine can't load is reported through
                // errorMessage like a failed open.
                DbProviderFactory factory = DbProviderFactories.GetFactory(providerName);
                if (factory == null)
                {
                    errorMessage = "Invalid provider name specified.";
                    return null;
                }
                DbConnection connection = factory.CreateConnection();
                // Source true picks the source connection and customConnectionStringSource; false
                // picks the destination pair. Either stored connectionObject must be closed here,
                // since assigning ConnectionString on an open connection is rejected by ADO.NET
                // providers.
                if (Source)
                {
                    connection = globalClass.sourceConnectionInfo.connectionObject;
                    connection.ConnectionString = globalClass.customConnectionStringSource;
                    connection.Open();
                    return connection;
                }
                else
                {
                    connection = globalClass.destinationConnectionInfo.connectionObject;

                    connection.ConnectionString = globalClass.customConnectionStringDestination;
                    connection.Open();
                    return connection;
                }
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Fills ds from the XML file through an XmlReader; both the schema and data found in the
        /// file become tables of ds. Exceptions from a missing file or malformed XML propagate to
        /// the caller.
        /// </summary>
        private static void ReadXmlSafely(DataSet ds, string filePath)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            // DTDs are parsed, and with XmlResolver null any external DTD or entity the file
            // refers to is not fetched.
            settings.DtdProcessing = DtdProcessing.Parse;
            settings.XmlResolver = null;
            using (XmlReader xmlReader = XmlReader.Create(filePath, settings))
            {
                ds.ReadXml(xmlReader);
            }
        }

        /// <summary>
        /// Doubles every closing bracket so a name can sit inside [ ] in Access, SQL Server or
        /// Excel SQL; for example a]b becomes [a]]b]. Null is passed through unchanged.
        /// </summary>
        private static string EscapeBracketedName(string name)
        {
            return name == null ? name : name.Replace("]", "]]");
        }
       
        /// <summary>
        /// Returns the selectable table names for a connection. Null means the flat file is missing
        /// or a read/open failed; an empty list with "No table is found." means the source had no
        /// tables. Names are shaped per source: schema.table for SQL Server, owner.table for
        /// Oracle, sheet names without the trailing $ for Excel.
        /// </summary>
        internal static List<string> GetTableNameCollection(structConnectionInfo currentConnectionInfo, out string errorMessage)
        {
            errorMessage = string.Empty;
            DataTable tableSchema = null;
            if (currentConnectionInfo.dataSourceType == enumDataSource.FlatFileSource)
            {
                // A missing flat file returns null while errorMessage stays empty, unlike the
                // other failures here.
                if (!File.Exists(currentConnectionInfo.FilePath))
                {
                    return null;
                }
                if (currentConnectionInfo.fileType == enumFileType.XML)
                {
                    DataSet ds = new DataSet();
                    try
                    {
                        // Each DataTable the XML produces becomes one table name, for example a
                        // file with repeated <Customer> and <Order> elements under one root yields
                        // two tables.
                        ReadXmlSafely(ds, currentConnectionInfo.FilePath.Trim());
                        tableSchema = new DataTable();
                        tableSchema.Columns.Add("Table_Name");
                        foreach (DataTable item in ds.Tables)
                        {
                            DataRow tempRow = tableSchema.NewRow();
                            tempRow["Table_Name"] = item.TableName.Trim();
                            tableSchema.Rows.Add(tempRow);
                        }
                        //current source xml in global object; the destination's never replaces it
                        if (currentConnectionInfo.FilePath == globalClass.sourceConnectionInfo.FilePath)
                            globalClass.globalXmlDataSet = ds;
                    }
                    catch (Exception ex)
                    {
                        errorMessage = ex.Message;
                        return null;
                    }
                }
                else
                {
                    // A text file is one table; this row only lets the emptiness check below pass,
                    // since the name actually returned is built again in the FlatFileSource case.
                    tableSchema = new DataTable();
                    tableSchema.Columns.Add("Table_Name");
                    DataRow tableRow = tableSchema.NewRow();
                    string extension = Path.GetExtension(currentConnectionInfo.FilePath);
                    // Replace removes every occurrence of the extension in the file name, so
                    // "sales.csv" becomes "sales".
                    tableRow["Table_Name"] = Path.GetFileName(currentConnectionInfo.FilePath).Replace(extension, "");
                    tableSchema.Rows.Add(tableRow);
                }
            }
            else
            {
                // Database sources read the "Tables" metadata collection from the stored
                // connection, opening it first if closed and leaving it open afterward.
                DbConnection connection = currentConnectionInfo.connectionObject;
                if (connection == null)
                {
                    errorMessage = "Connection object is not initilize.";
                    return null;
                }
                if (connection.State == ConnectionState.Closed)
                {
                    try
                    {
                        connection.Open();
                    }
                    catch (Exception ex)
                    {
                        errorMessage = ex.Message;
                        return null;
                    }
                }
                // The columns of this schema table depend on the provider, which is why the switch
                // below reads Table_Type/Table_Schema for OleDb and SQL Server but Owner for
                // Oracle.
                tableSchema = connection.GetSchema("Tables");
            }
            List<string> tableNameCollection = new List<string>();
            // Reached for every source type; an empty list here, rather than null, tells callers
            // that reading worked but nothing was found.
            if (tableSchema == null || tableSchema.Rows.Count == 0)
            {
                errorMessage = "No table is found.";
                return tableNameCollection;
            }
            // Filters out views and system objects per provider; a data-source type without a case
            // here returns an empty list with an empty errorMessage.
            switch (currentConnectionInfo.dataSourceType)
            {
                case enumDataSource.Access:
                    foreach (DataRow dr in tableSchema.Rows)
                    {
                        // OleDb reports user tables for Access with Table_Type "TABLE", views and
                        // system tables with other types; the comparison ignores case.
                        if (dr["Table_Type"] != null && dr["Table_Type"].ToString().Equals("Table", StringComparison.OrdinalIgnoreCase))
                        {
                            tableNameCollection.Add(string.Format("{0}", dr["Table_Name"]));
                        }
                    }
                    break;
                case enumDataSource.SqlServer:
                    foreach (DataRow dr in tableSchema.Rows)
                    {
                        // SQL Server reports tables as "BASE TABLE" and views as "VIEW"; names
                        // come back as schema.table, e.g. dbo.Orders.
                        if (dr["Table_Type"] != null && dr["Table_Type"].ToString().Equals("Base Table", StringComparison.OrdinalIgnoreCase))
                        {
                            tableNameCollection.Add(string.Format("{0}.{1}", dr["Table_Schema"], dr["Table_Name"]));
                        }
                    }
                    break;
                case enumDataSource.Oracle:
                    foreach (DataRow dr in tableSchema.Rows)
                    {
                        // Rows with an empty owner or table name are skipped; the rest become
                        // owner.table.
                        if (dr["Owner"] != null && !string.IsNullOrEmpty(dr["Owner"].ToString()) && dr["Table_Name"] != null && !string.IsNullOrEmpty(dr["Table_Name"].ToString()))
                        {
                            tableNameCollection.Add(string.Format("{0}.{1}", dr["Owner"], dr["Table_Name"]));
                        }
                    }
                    break;
                case enumDataSource.Excel:

                    foreach (DataRow dr in tableSchema.Rows)
                    {
                        // Excel sheet tables end in $, so "Sheet1$" becomes "Sheet1"; every row is
                        // kept, with no Table_Type filter, and callers add the $ back when
                        // querying.
                        string tableName = string.Format("{0}", dr["Table_Name"]);
                        tableName = tableName.Remove(tableName.Length - 1, 1);
                        tableNameCollection.Add(tableName);
                    }
                    break;
                case enumDataSource.FlatFileSource:
                    if (currentConnectionInfo.fileType == enumFileType.XML)
                    {
                        foreach (DataRow dr in tableSchema.Rows)
                        {
                            tableNameCollection.Add(dr["Table_Name"].ToString());
                        }
                    }
                    else
                    {
                        // Text files are listed under their full file name including the
                        // extension, e.g. "sales.csv", not the extension-less name built above.
                        tableNameCollection.Add(Path.GetFileName(currentConnectionInfo.FilePath));
                    }
                    break;
                case enumDataSource.Advance:
                    foreach (DataRow dr in tableSchema.Rows)
                    {
                        if (dr["Table_Type"] != null && dr["Table_Type"].ToString().Equals("Table", StringComparison.OrdinalIgnoreCase) && dr["Table_Name"] != null)
                        {
                            // Providers without schemas return DBNull here, so those tables are
                            // listed by bare name.
                            if (dr["Table_Schema"] != DBNull.Value)
                            {
                                tableNameCollection.Add(string.Format("{0}.{1}", dr["Table_Schema"], dr["Table_Name"]));
                            }
                            else
                            {
                                tableNameCollection.Add(string.Format("{0}", dr["Table_Name"]));
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
            return tableNameCollection;
        }

        
        /// <summary>
        /// Loads the rows of one mapped source table. Database sources run a select of only the
        /// mapped columns; recordNumber -1 means all rows, any other value becomes "select top N".
        /// Flat-file sources are read into memory and cut down to the mapped columns. Null is
        /// returned on failure, with errorMessage left empty when the out-of-memory box was shown
        /// or no flat-file table was found.
        /// </summary>
        internal static DataTable GetTableData(structMappedTableInfo currentMappedTable, out string errorMessage, int recordNumber = -1)
        {
            errorMessage = string.Empty;
            if (globalClass.sourceConnectionInfo.dataSourceType != enumDataSource.FlatFileSource)
            {
                DbConnection connection = globalClass.sourceConnectionInfo.connectionObject;
                if (connection == null)
                {
                    errorMessage = "Connection object is not initialize.";
                    return null;
                }
                // Open is outside any try, so a failure to open propagates as an exception rather
                // than an errorMessage.
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                // Checked before building the query because makeQueryToSelectRecord strips a
                // trailing comma that only exists when at least one column was appended.
                if (currentMappedTable.sourceColumnCollection == null || currentMappedTable.sourceColumnCollection.Count == 0)
                {
                    errorMessage = "You didn't mapped any column for table " + currentMappedTable.sourceTableName;
                    return null;
                }
                // The query's dialect follows globalClass.sourceConnectionInfo, so it always
                // matches the connection taken from the same info above.
                string query = makeQueryToSelectRecord(currentMappedTable.sourceTableName, currentMappedTable.sourceColumnCollection, recordNumber);
                if (string.IsNullOrEmpty(query))
                {
                    errorMessage = "Unable to make select query.";
                    return null;
                }

                DbCommand command = connection.CreateCommand();
                if (command == null)
                {
                    errorMessage = "Unable to create command object.";
                    return null;
                }
                command.CommandText = query;
                DbDataReader reader = null;
                DataTable memDataTable = null;
                try
                {
                    // DataTable.Load reads the reader to its end, so the whole result set is held
                    // in memory; this is why an OutOfMemoryException is handled on its own below.
                    reader = command.ExecuteReader();

                    ////load all the records in datatable
                    memDataTable = new DataTable();
                    memDataTable.Load(reader);
                }
                catch (OutOfMemoryException ex)
                {
                    // This path tells the user directly and returns null with errorMessage still
                    // empty, so callers can't rely on errorMessage to detect it.
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    memDataTable = null;
                }
                catch (Exception ex)
                {
                    errorMessage = ex.Message;
                    memDataTable = null;
                }
                finally
                {
                    // Only the command is disposed here; the connection stays open for later
                    // tables.
                    try
                    {
                        command.Dispose();
                    }
                    catch
                    {

                    }
                }

                return memDataTable;
            }


            /////if source is flat file
            DataTable dtFlatFile = null;
            //// if flat file is text file
            if (globalClass.sourceConnectionInfo.fileType == enumFileType.Text)
            {
                dtFlatFile = ReadCSVFile(currentMappedTable);
            }
            else //// if flat file is xml file
            {
                // The first XML read is cached in globalClass.globalXmlDataSet, so later tables,
                // and GetSchemaCollection for the same file, reuse the same DataSet instead of
                // parsing the file again.
                if (globalClass.globalXmlDataSet == null)
                {
                    DataSet xmlDataSet = ReadXmlFile();
                    if (xmlDataSet != null)
                    {
                        globalClass.globalXmlDataSet = xmlDataSet;
                        dtFlatFile = globalClass.globalXmlDataSet.Tables[currentMappedTable.sourceTableName.Trim()];
                    }
                }
                else
                {
                    dtFlatFile = globalClass.globalXmlDataSet.Tables[currentMappedTable.sourceTableName.Trim()];
                }

            }
            // Tables[name] returns null when no table has that name, which falls through to return
            // null with an empty errorMessage.
            if (dtFlatFile != null)
            {
                // The mapped column names are collected in mapping order; a name that isn't a
                // column of the flat-file table makes ToTable throw, and that exception is not
                // caught in this method.
                string[] columnNames = new string[currentMappedTable.sourceColumnCollection.Count];
                for (int index = 0; index < currentMappedTable.sourceColumnCollection.Count; index++)
                {
                    columnNames[index] = currentMappedTable.sourceColumnCollection.ElementAt(index).columnName.Trim();
                }
                // ToTable with distinct set to false keeps duplicate rows and returns only the
                // mapped columns, in mapping order. CopyToDataTable throws when no rows are left,
                // so a table with no data rows is returned as ToTable gives it.
                DataTable mappedColumns = dtFlatFile.DefaultView.ToTable(false, columnNames);
                dtFlatFile = mappedColumns.Rows.Count == 0 ? mappedColumns : mappedColumns.AsEnumerable().CopyToDataTable();
                return dtFlatFile;
            }
            return null;
        }

        /// <summary>
        /// Reads the source XML file from globalClass.sourceConnectionInfo.FilePath; any read
        /// failure returns null, which GetTableData treats as no table found.
        /// </summary>
        private static DataSet ReadXmlFile()
        {
            DataSet ds = new DataSet();
            try
            {
                ReadXmlSafely(ds, globalClass.sourceConnectionInfo.FilePath);
                return ds;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                try
                {
                    ds.Dispose();
                }
                catch
                {

                }
            }
        }


        /// <summary>
        /// Parses the source text file into a DataTable whose columns are all strings. The row
        /// separator splits lines with empty lines dropped; the column separator splits fields.
        /// Column names come from the first line when IsFirstRowColumnName is set, otherwise
        /// Column1..N from its field count. Any exception gives null.
        /// </summary>
        private static DataTable ReadCSVFile(structMappedTableInfo currentMappedTable)
        {
            StreamReader reader = null;
            try
            {
                reader = new StreamReader(globalClass.sourceConnectionInfo.FilePath);
                string fileData = reader.ReadToEnd();
                // GetSeperator turns the stored separator setting into the literal text to split
                // on; RemoveEmptyEntries drops blank lines, including the one after a final line
                // break.
                string[] lines = fileData.Split(new string[] { globalClass.GetSeperator(globalClass.sourceConnectionInfo.RowSeperator) }, StringSplitOptions.RemoveEmptyEntries);
                DataTable dtableFlatfile = new DataTable();
                int rowToSkip = 0;
                if (lines.Length > 0)
                {

                    // The first line fixes the column count; here empty fields are dropped, so
                    // "a,,c" counts as two columns while the data lines below keep empty fields.
                    string[] columnNames = lines[0].Split(new string[] { globalClass.GetSeperator(globalClass.sourceConnectionInfo.ColumnSeperator) }, StringSplitOptions.RemoveEmptyEntries);
                    if (globalClass.sourceConnectionInfo.IsFirstRowColumnName)
                    {
                        foreach (var item in columnNames)
                        {
                            // RemoveSpecialCharacter and Trim are applied the same way as in
                            // GetColumnNameFromTextFile, so the names match the schema the user
                            // mapped against.
                            dtableFlatfile.Columns.Add(globalClass.RemoveSpecialCharacter(item).Trim());
                        }
                        rowToSkip = 1;
                    }
                    else
                    {
                        for (int index = 0; index < columnNames.Length; index++)
                        {
                            dtableFlatfile.Columns.Add(string.Format("Column{0}", (index + 1)));
                        }
                        rowToSkip = 0;
                    }

                    // Data starts after the header line, if any, plus RowsToSkip more lines; with
                    // a header and RowsToSkip 2, the first data line is lines[3].
                    for (int index = rowToSkip + globalClass.sourceConnectionInfo.RowsToSkip; index < lines.Length; index++)
                    {
                        var line = lines[index];
                        var arr = line.Split(new string[] { globalClass.GetSeperator(globalClass.sourceConnectionInfo.ColumnSeperator) }, StringSplitOptions.None);
                        // Lines with more fields than there are columns are dropped. Lines with
                        // fewer fields are kept and the missing trailing columns stay null.
                        // Empty fields are kept, so "a,,c" gives three values with an empty middle one.
                        if (arr.Length <= 0 || arr.Length > dtableFlatfile.Columns.Count)
                        {
                            continue;
                        }
                        DataRow row = dtableFlatfile.NewRow();
                        for (int columnIndex = 0; columnIndex < arr.Length; columnIndex++)
                        {
                            row[columnIndex] = arr[columnIndex];
                        }
                        dtableFlatfile.Rows.Add(row);
                    }
                    return dtableFlatfile;
                }

            }
            catch (Exception)
            {
                return null;

            }
            finally
            {
                try
                {
                    reader.Close();
                }
                catch
                {
                }
            }

            return null;
        }


        /// <summary>
        /// Builds a select over the listed columns of one table in the source's dialect.
        /// recordsNumber -1 selects all rows; any other value adds "top N". For SQL Server, columns
        /// Id and Name, table dbo.Orders and 10 records, the result is "select top 10 [Id] ,[Name]
        /// from [dbo].[Orders]".
        /// </summary>
        internal static string makeQueryToSelectRecord(string tableName, List<structDataTypeInfo> lstColumnCollection, int recordsNumber)
        {
            StringBuilder query = new StringBuilder();
            // Only -1 means no limit; 0 or a negative value other than -1 is written into "top" as
            // given.
            if (recordsNumber == -1)
            {
                query.Append("select ");
            }
            else
            {
                query.Append(string.Format("select top {0} ", recordsNumber));
            }

            // The dialect comes from the global source info, not from an argument, so this builds
            // source queries only.
            switch (globalClass.sourceConnectionInfo.dataSourceType)
            {
                case enumDataSource.Access:
                case enumDataSource.SqlServer:

                    foreach (var item in lstColumnCollection)
                    {
                        query.Append(string.Format("[{0}] ,", EscapeBracketedName(item.columnName)));
                    }
                    query.Remove(query.Length - 1, 1);
                    // Only the first dot splits schema from table: "a.b.c" becomes [a].[b.c].
                    if (tableName.Contains('.'))
                    {
                        query.Append(string.Format("from [{0}].[{1}]", EscapeBracketedName(tableName.Substring(0, tableName.IndexOf('.'))), EscapeBracketedName(tableName.Substring(tableName.IndexOf('.') + 1))));
                    }
                    else
                    {
                        query.Append(string.Format(" from [{0}]", EscapeBracketedName(tableName)));
                    }
                    break;
                case enumDataSource.Oracle:
                    foreach (var item in lstColumnCollection)
                    {
                        // Oracle column and table names are written as given, with no quoting or
                        // escaping, so they must already be valid Oracle identifiers.
                        query.Append(string.Format("{0} ,", item.columnName));
                    }
                    query.Remove(query.Length - 1, 1);
                    query.Append(string.Format(" from {0}", tableName));
                    break;
                case enumDataSource.Excel:
                    foreach (var item in lstColumnCollection)
                    {
                        query.Append(string.Format("[{0}] ,", EscapeBracketedName(item.columnName)));
                    }
                    query.Remove(query.Length - 1, 1);
                    // Sheet names get the $ that GetTableNameCollection removed, e.g. Sheet1
                    // becomes [Sheet1$].
                    query.Append(string.Format(" from [{0}$]", EscapeBracketedName(tableName)));
                    break;
                // Flat-file sources are read without SQL, so no column list or from clause is
                // added.
                case enumDataSource.FlatFileSource:
                    break;
                default:
                    break;
            }

            return query.ToString();
        }


        /// <summary>
        /// Builds a schema table for a text file in which every column is a nullable string with
        /// size, precision and scale all 255. Header names are used when the first row holds them,
        /// cleaned by RemoveSpecialCharacter and trimmed as ReadCSVFile names the data's columns;
        /// otherwise the columns are named Column1, Column2 and so on.
        /// </summary>
        private static DataTable GetColumnNameFromTextFile(string FilePath, structConnectionInfo currentConnectionInfo)
        {
            // The schema table's columns are all untyped, so every value stored below, including
            // the 255 sizes, is kept as text until GetSchemaCollection converts it.
            DataTable schemaTable = new DataTable();
            try
            {
                if (File.Exists(FilePath))
                {
                    StreamReader reader = new StreamReader(FilePath);
                    string fileData = reader.ReadToEnd();
                    reader.Close();
                    // The file is split the same way as in ReadCSVFile, so the column count here
                    // matches the data read later.
                    string[] lines = fileData.Split(new string[] { globalClass.GetSeperator(currentConnectionInfo.RowSeperator) }, StringSplitOptions.RemoveEmptyEntries);
                    schemaTable.Columns.Add("ColumnName");
                    schemaTable.Columns.Add("DataType");
                    schemaTable.Columns.Add("AllowDBNull");
                    schemaTable.Columns.Add("IsUnique");
                    schemaTable.Columns.Add("IsPrimaryKey");
                    schemaTable.Columns.Add("IsIdentity");
                    schemaTable.Columns.Add("ColumnSize");
                    schemaTable.Columns.Add("NumericPrecision");
                    schemaTable.Columns.Add("NumericScale");
                    if (lines.Length > 0)
                    {
                        string[] columnNames = lines[0].Split(new string[] { globalClass.GetSeperator(currentConnectionInfo.ColumnSeperator) }, StringSplitOptions.RemoveEmptyEntries);
                        if (currentConnectionInfo.IsFirstRowColumnName)
                        {
                            foreach (var item in columnNames)
                            {
                                DataRow schemaRow = schemaTable.NewRow();
                                schemaRow["ColumnName"] = globalClass.RemoveSpecialCharacter(item).Trim();
                                schemaRow["AllowDBNull"] = true;
                                schemaRow["DataType"] = "string";
                                schemaRow["IsUnique"] = false;
                                schemaRow["IsPrimaryKey"] = false;
                                schemaRow["IsIdentity"] = false;
                                schemaRow["ColumnSize"] = 255;
                                schemaRow["NumericPrecision"] = 255;
                                schemaRow["NumericScale"] = 255;
                                schemaTable.Rows.Add(schemaRow);
                            }
                        }
                        else
                        {
                            for (int index = 0; index < columnNames.Length; index++)
                            {
                                DataRow schemaRow = schemaTable.NewRow();
                                schemaRow["ColumnName"] = string.Format("Column{0}", (index + 1));
                                schemaRow["AllowDBNull"] = true;
                                schemaRow["DataType"] = "string";
                                schemaRow["IsUnique"] = false;
                                schemaRow["IsPrimaryKey"] = false;
                                schemaRow["IsIdentity"] = false;
                                schemaRow["ColumnSize"] = 255;
                                schemaRow["NumericPrecision"] = 255;
                                schemaRow["NumericScale"] = 255;
                                schemaTable.Rows.Add(schemaRow);
                            }
                        }
                    }
                }
                // A missing file leaves the table with no columns, which returns null; an existing
                // but empty file has columns but no rows and is returned as an empty schema.
                if (schemaTable.Columns.Count > 0)
                {
                    return schemaTable;
                }
                return null;
            }
            catch (Exception ex)
            {
                // Read errors are shown to the user, and the partly built schema table is then
                // returned instead of null.
                MessageBox.Show(ex.Message);

            }
            return schemaTable;
        }

        /// <summary>
        /// Converts source column types into types the destination accepts, for creating a
        /// destination table that doesn't exist yet. ManageDataTypeUtility does the per-type
        /// mapping; entries it maps to null are dropped, so the result can be shorter than the
        /// input. Destination types without a case return an empty list.
        /// </summary>
        internal static List<structDataTypeInfo> GetSchemaCollection_TableNotExists(structConnectionInfo currentConnectionInfo, string tableName, List<structDataTypeInfo> lstSourceDataTypeCollection, out string ErrorMessage)
        {
            ErrorMessage = string.Empty;
            List<structDataTypeInfo> lstDestinationDataTypeCollection = new List<structDataTypeInfo>();

            ManageDataTypeUtility objManageDataType = new ManageDataTypeUtility();
            structDataTypeInfo tempDataTypeInfo;

            switch (currentConnectionInfo.dataSourceType)
            {

                case enumDataSource.SqlServer:
                    foreach (var item in lstSourceDataTypeCollection)
                    {
                        tempDataTypeInfo = objManageDataType.getSqlServerCompatiableDataType(item);
                        if (tempDataTypeInfo != null)
                        {
                            lstDestinationDataTypeCollection.Add(tempDataTypeInfo);
                        }
                    }
                    break;
                // Access falls through to the Excel case, so both use the OleDb type mapping.
                case enumDataSource.Access:

                case enumDataSource.Excel:
                    foreach (var item in lstSourceDataTypeCollection)
                    {
                        tempDataTypeInfo = objManageDataType.getOleDbCompatiableDataType(item);
                        if (tempDataTypeInfo != null)
                        {
                            lstDestinationDataTypeCollection.Add(tempDataTypeInfo);
                        }
                    }
                    break;
                case enumDataSource.Oracle:
                    foreach (var item in lstSourceDataTypeCollection)
                    {
                        tempDataTypeInfo = objManageDataType.getOracleCompatiableDataType(item);
                        if (tempDataTypeInfo != null)
                        {
                            lstDestinationDataTypeCollection.Add(tempDataTypeInfo);
                        }
                    }
                    break;
                case enumDataSource.FlatFileSource:
                    foreach (var item in lstSourceDataTypeCollection)
                    {
                        tempDataTypeInfo = objManageDataType.getFlatFileSourceCompatiableDataType(item);
                        if (tempDataTypeInfo != null)
                        {
                            lstDestinationDataTypeCollection.Add(tempDataTypeInfo);
                        }
                    }
                    break;
                default:
                    break;
            }
            return lstDestinationDataTypeCollection;
        }


        /// <summary>
        /// Reads the column list of one table as structDataTypeInfo entries. Flat files yield
        /// all-nullable columns with fixed sizes; Access and Excel use the OleDb schema of a
        /// one-row select; SQL Server uses a catalog query that also finds identity, primary key
        /// and unique columns. Text files are read from filePath, not from
        /// currentConnectionInfo.FilePath.
        /// </summary>
        internal static List<structDataTypeInfo> GetSchemaCollection(structConnectionInfo currentConnectionInfo, string tableName, out string errorMessage, string filePath = null)
        {
            errorMessage = string.Empty;
            string fullTableName = string.Empty;
            string query = string.Empty;
            List<structDataTypeInfo> lstColumnSchema = new List<structDataTypeInfo>();
            DataTable dtColumn;
            if (currentConnectionInfo.dataSourceType == enumDataSource.FlatFileSource)
            {
                dtColumn = null;
                if (currentConnectionInfo.fileType == enumFileType.XML)
                {
                    DataSet ds = new DataSet();
                    try
                    {
                        // Reuses the source XML already loaded for the table list, so both calls see
                        // the same DataSet. Any other file is read from disk.
                        bool IsSourceFile = currentConnectionInfo.FilePath == globalClass.sourceConnectionInfo.FilePath;
                        if (globalClass.globalXmlDataSet == null || !IsSourceFile)
                        {
                            ReadXmlSafely(ds, currentConnectionInfo.FilePath);
                            if (IsSourceFile)
                                globalClass.globalXmlDataSet = ds;
                        }
                        else
                        {
                            ds = globalClass.globalXmlDataSet;
                        }
                        // Lookup is by DataSet table name; a name not in the file gives the
                        // "Unable to retrive table schema." error below.
                        DataTable tempTable = ds.Tables[tableName];
                        if (tempTable != null)
                        {
                            dtColumn = new DataTable();
                            dtColumn.Columns.Add("ColumnName");
                            dtColumn.Columns.Add("DataType");
                            dtColumn.Columns.Add("AllowDBNull");
                            dtColumn.Columns.Add("IsUnique");
                            dtColumn.Columns.Add("IsPrimaryKey");
                            dtColumn.Columns.Add("IsIdentity");
                            dtColumn.Columns.Add("ColumnSize");
                            dtColumn.Columns.Add("NumericPrecision");
                            dtColumn.Columns.Add("NumericScale");
                            foreach (DataColumn dc in tempTable.Columns)
                            {
                                DataRow schemaRow = dtColumn.NewRow();
                                schemaRow["ColumnName"] = dc.ColumnName;
                                schemaRow["AllowDBNull"] = true;
                                // The CLR type is stored, so dataTypeName later becomes its full
                                // name, for example "System.String".
                                schemaRow["DataType"] = dc.DataType;
                                schemaRow["IsUnique"] = false;
                                schemaRow["IsPrimaryKey"] = false;
                                schemaRow["IsIdentity"] = false;
                                schemaRow["ColumnSize"] = 2555;
                                schemaRow["NumericPrecision"] = 255;
                                schemaRow["NumericScale"] = 255;
                                dtColumn.Rows.Add(schemaRow);
                            }
                        }
                        else
                        {
                            errorMessage = "Unable to retrive table schema.";
                            return null;
                        }
                    }
                    catch (Exception ex)
                    {
                        errorMessage = ex.Message;
                        return null;
                    }
                }
                else
                {
                    // Returns null if the file at filePath doesn't exist; a read error instead
                    // shows a message box and may still return a schema table.
                    dtColumn = GetColumnNameFromTextFile(filePath, currentConnectionInfo);
                    if (dtColumn == null)
                    {
                        errorMessage = "Unable to retrive table schema.";
                        return null;
                    }
                }
                // Each flat-file column is forced to nullable, non-identity and non-key no matter
                // what the schema table says.
                foreach (DataRow dr in dtColumn.Rows)
                {
                    structDataTypeInfo currentColumnSchema = new structDataTypeInfo();
                    currentColumnSchema.columnName = dr["ColumnName"].ToString();
                    currentColumnSchema.dataTypeName = dr["DataType"].ToString();
                    currentColumnSchema.length = Convert.ToInt32(dr["ColumnSize"]);
                    currentColumnSchema.numericPrecesion = Convert.ToInt32(dr["NumericPrecision"]);
                    currentColumnSchema.numericScale = Convert.ToInt32(dr["NumericScale"]);
                    currentColumnSchema.allowDBNull = true;
                    currentColumnSchema.isIdentity = false;
                    currentColumnSchema.isPrimaryKey = false;
                    currentColumnSchema.isUnique = false;
                    lstColumnSchema.Add(currentColumnSchema);
                }
            }
            else
            {
                // The connection must already be set; it is opened below if closed and left open.
                if (currentConnectionInfo.connectionObject == null)
                {
                    errorMessage = "Connection object can not be empty.";
                    return null;
                }
                // Only Access, Excel and SQL Server get a query; for Oracle or any other type
                // query stays empty and the method returns null with errorMessage empty.
                switch (currentConnectionInfo.dataSourceType)
                {
                    case enumDataSource.Access:
                        query = string.Format("select top 1 * from [{0}]", EscapeBracketedName(tableName));
                        break;
                    case enumDataSource.Excel:
                        query = string.Format("select top 1 * from [{0}$]", EscapeBracketedName(tableName));
                        break;
                    case enumDataSource.SqlServer:
                        if (tableName.Contains('.'))
                        {
                            string schemaName = tableName.Substring(0, tableName.IndexOf('.'));
                            string objectName = tableName.Substring(tableName.IndexOf('.') + 1);
                            if (!string.IsNullOrEmpty(schemaName))
                            {
                                fullTableName = string.Format("[{0}].[{1}]", EscapeBracketedName(schemaName), EscapeBracketedName(objectName));
                            }
                            else
                            {
                                fullTableName = string.Format("[{0}]", EscapeBracketedName(objectName));
                            }
                        }
                        else
                        {
                            fullTableName = string.Format("[{0}]", EscapeBracketedName(tableName));
                        }
                        // The table name is passed as a parameter and resolved by object_id, so a
                        // bracketed name such as [dbo].[Orders] is looked up without being spliced
                        // into the SQL. KeyType comes from sys.key_constraints, "PK" or "UQ"; a
                        // column in more than one key constraint appears once per constraint, and
                        // each such row becomes its own entry.
                        query = @"select SC.name ColumnName, ISC.DATA_TYPE DataType, ISC.CHARACTER_MAXIMUM_LENGTH ColumnSize, ISC.NUMERIC_PRECISION NumericPrecision,
                                                      ISC.NUMERIC_SCALE NumericScale, case ISC.IS_NULLABLE when 'YES' then 1 else 0 end AllowDBNull, SIC.is_identity IsIdentity, SIC.seed_value SeedValue
                                                      , SIC.increment_value IncrementValue, KeyColumns.KeyType from sys.columns SC
                                                      left join INFORMATION_SCHEMA.COLUMNS ISC on SC.object_id=object_id(ISC.TABLE_SCHEMA+'.'+ISC.TABLE_NAME) and SC.name=ISC.COLUMN_NAME
                                                      left join sys.identity_columns SIC on SC.object_id=SIC.object_id and SC.column_id=SIC.column_id
                                                      left join (select IKC.COLUMN_NAME ColumnName, SKC.type KeyType from INFORMATION_SCHEMA.KEY_COLUMN_USAGE IKC
                                                      left join sys.key_constraints SKC on IKC.CONSTRAINT_NAME=SKC.name and object_id(IKC.Table_Schema+'.'+IKC.Table_Name)=SKC.parent_object_id
                                                      where SKC.parent_object_id= object_id(@fullTableName)) KeyColumns
                                                      on SC.name=KeyColumns.ColumnName
                                                      where SC.object_id=object_id(@fullTableName)";
                        break;
                }
                if (string.IsNullOrEmpty(query))
                {
                    return null;
                }
                DbConnection connection = currentConnectionInfo.connectionObject;
                if (connection == null)
                {
                    return null;
                }
                dtColumn = new DataTable();

                try
                {
                    if (connection.State == ConnectionState.Closed)
                    {
                        connection.Open();
                    }
                    DbCommand command = connection.CreateCommand();
                    command.CommandText = query;
                    // Only the SQL Server query has a parameter; the Access and Excel queries
                    // already hold the escaped table name.
                    if (currentConnectionInfo.dataSourceType == enumDataSource.SqlServer)
                    {
                        DbParameter tableParameter = command.CreateParameter();
                        tableParameter.ParameterName = "@fullTableName";
                        tableParameter.Value = fullTableName;
                        command.Parameters.Add(tableParameter);
                    }
                    DbDataReader reader = command.ExecuteReader();
                    // SQL Server rows are the catalog result itself, one row per column; for OleDb
                    // sources the reader is not read, and the schema comes from FillSchema.
                    if (currentConnectionInfo.dataSourceType == enumDataSource.SqlServer || currentConnectionInfo.dataSourceType == enumDataSource.Oracle)
                    {
                        dtColumn.Load(reader);
                    }
                    else
                    {
                        // Requires an OleDbConnection; FillSchema runs the same "top 1" query and
                        // returns an empty table whose DataColumns carry type, size, nullability,
                        // uniqueness and auto-increment.
                        OleDbDataAdapter adapter = new OleDbDataAdapter(query, (connection as OleDbConnection));
                        using (adapter)
                        {
                            dtColumn = adapter.FillSchema(new DataTable(), SchemaType.Source);
                        }
                    }
                    reader.Close();
                    reader.Dispose();
                }
                catch (Exception ex)
                {
                    errorMessage = ex.Message;
                    return null;
                }
                // Catalog values that are NULL, such as ColumnSize for int or NumericPrecision for
                // varchar, leave the struct fields at their defaults.
                if (currentConnectionInfo.dataSourceType == enumDataSource.SqlServer || currentConnectionInfo.dataSourceType == enumDataSource.Oracle)
                {
                    foreach (DataRow dr in dtColumn.Rows)
                    {
                        structDataTypeInfo currentColumnSchema = new structDataTypeInfo();
                        currentColumnSchema.columnName = dr["ColumnName"].ToString();
                        currentColumnSchema.dataTypeName = dr["DataType"].ToString();
                        if (dr["ColumnSize"] != DBNull.Value)
                        {
                            currentColumnSchema.length = Convert.ToInt32(dr["ColumnSize"]);
                        }
                        if (dr["NumericPrecision"] != DBNull.Value)
                        {
                            currentColumnSchema.numericPrecesion = Convert.ToInt32(dr["NumericPrecision"]);
                        }
                        if (dr["NumericScale"] != DBNull.Value)
                        {
                            currentColumnSchema.numericScale = Convert.ToInt32(dr["NumericScale"]);
                        }
                        // AllowDBNull comes from the CASE in the query as 1 or 0; NULL or 0 both
                        // give false.
                        if (dr["AllowDbNull"] != DBNull.Value && Convert.ToBoolean(dr["AllowDbNull"]))
                        {
                            currentColumnSchema.allowDBNull = true;
                        }
                        else
                        {
                            currentColumnSchema.allowDBNull = false;
                        }
                        // Seed and increment come from sys.identity_columns; for IDENTITY(100,5),
                        // IdentityInfo becomes {100, 5}.
                        if (dr["IsIdentity"] != DBNull.Value && Convert.ToBoolean(dr["IsIdentity"]))
                        {
                            currentColumnSchema.isIdentity = true;
                            currentColumnSchema.IdentityInfo = new int[2];
                            currentColumnSchema.IdentityInfo[0] = Convert.ToInt32(dr["SeedValue"]);
                            currentColumnSchema.IdentityInfo[1] = Convert.ToInt32(dr["IncrementValue"]);
                        }
                        else
                        {
                            currentColumnSchema.isIdentity = false;
                        }
                        // Any KeyType other than PK or UQ leaves both flags false.
                        if (dr["KeyType"] != DBNull.Value)
                        {
                            if (dr["KeyType"].ToString().Equals("PK", StringComparison.OrdinalIgnoreCase))
                            {
                                currentColumnSchema.isPrimaryKey = true;
                            }
                            else if (dr["KeyType"].ToString().Equals("UQ", StringComparison.OrdinalIgnoreCase))
                            {
                                currentColumnSchema.isUnique = true;
                            }
                        }
                        lstColumnSchema.Add(currentColumnSchema);
                    }
                }
                else
                {
                    // FillSchema doesn't mark primary keys reliably for OleDb, so they are looked
                    // up separately and matched to columns by name, ignoring case.
                    List<string> primaryKeys = ColumnMappingClassInfo.findPrimaryKeyColumn(currentConnectionInfo, tableName);
                    foreach (DataColumn dc in dtColumn.Columns)
                    {
                        structDataTypeInfo tempDataTypeInfo = new structDataTypeInfo();
                        tempDataTypeInfo.columnName = dc.Caption;
                        tempDataTypeInfo.allowDBNull = dc.AllowDBNull;
                        // The CLR type name and MaxLength are turned into an Access/Jet type name,
                        // e.g. System.String with its length.
                        tempDataTypeInfo.dataTypeName = DataTypeCollectionUtility.ConvertADOToJetDataType(dc.DataType.ToString(), dc.MaxLength);
                        tempDataTypeInfo.length = dc.MaxLength;
                        // A primary-key column gets isPrimaryKey and never isUnique; other columns
                        // take DataColumn.Unique.
                        if (!string.IsNullOrEmpty(primaryKeys.Find(delegate(string m)
                        {
                            return m.Equals(tempDataTypeInfo.columnName, StringComparison.OrdinalIgnoreCase);
                        })))
                        {
                            tempDataTypeInfo.isPrimaryKey = true;
                        }
                        else
                        {
                            tempDataTypeInfo.isUnique = dc.Unique;
                        }
                        if (dc.AutoIncrement)
                        {
                            tempDataTypeInfo.isIdentity = true;
                            tempDataTypeInfo.IdentityInfo = new int[2];
                            tempDataTypeInfo.IdentityInfo[0] = (int)dc.AutoIncrementSeed;
                            tempDataTypeInfo.IdentityInfo[1] = (int)dc.AutoIncrementStep;
                        }
                        lstColumnSchema.Add(tempDataTypeInfo);
                    }
                }
            }
            return lstColumnSchema;
        }

        /// <summary>
        /// Answers whether a table exists. Text flat files only check that filePath exists; every
        /// other source lists its tables through GetTableNameCollection and compares names ignoring
        /// case, so this may open the stored connection and, for the source XML, load the shared
        /// DataSet.
        /// </summary>
        internal static bool CheckExistenceOfTable(structConnectionInfo currentConnectionInfo, string tableName, string filePath = null)
        {
            string errorMessage = string.Empty;
            if (string.IsNullOrEmpty(tableName))
            {
                return false;
            }
            // An empty or null filePath makes File.Exists return false.
            if (currentConnectionInfo.dataSourceType == enumDataSource.FlatFileSource && currentConnectionInfo.fileType == enumFileType.Text)
            {
                if (File.Exists(filePath))
                {
                    return true;
                }
                return false;
            }
            else
            {
                // A listing failure and an empty listing both count as not found; the error text
                // is discarded.
                List<string> tableCollection = GetTableNameCollection(currentConnectionInfo, out errorMessage);
                if (tableCollection == null || tableCollection.Count == 0)
                {
                    return false;
                }
                string foundTableName = string.Empty;
                foundTableName = tableCollection.Find(delegate(string m)
                {
                    return m.ToLower().Equals(tableName.ToLower());
                });
                if (string.IsNullOrEmpty(foundTableName))
                {
                    // A bare name is also tried with the default schema: "Orders" on SQL Server
                    // matches "dbo.Orders", and on Oracle matches CURRENT_SCHEMA.Orders.
                    switch (currentConnectionInfo.dataSourceType)
                    {
                        case enumDataSource.SqlServer:

                            foundTableName = tableCollection.Find(m => m.ToLower().Equals(string.Format("dbo.{0}", tableName).ToLower()));
                            break;
                        case enumDataSource.Oracle:
                            foundTableName = tableCollection.Find(m => m.ToLower().Equals(string.Format("{0}.{1}", GetDefaultSchemaNameForOracle(currentConnectionInfo.connectionObject), tableName).ToLower()));
                            break;
                        default:
                            break;
                    }

                }
                if (string.IsNullOrEmpty(foundTableName))
                {
                    return false;
                }
                return true;
            }
        }


        /// <summary>
        /// Drops one table on the given connection. The dialect comes from
        /// globalClass.destinationConnectionInfo, so this is meant for destination tables; the
        /// connection must already be open. Failures return false with the provider's message.
        /// </summary>
        internal static bool DropTable(DbConnection connection, string tableName, out string errorMessage)
        {
            errorMessage = string.Empty;
            string newTableName = string.Empty;
            if (connection == null)
            {
                errorMessage = "Connection object is not initilized.";
                return false;
            }

            string query = string.Empty;
            switch (globalClass.destinationConnectionInfo.dataSourceType)
            {
                case enumDataSource.Access:
                    // Access has no schemas, so any prefix up to the first dot is dropped:
                    // "dbo.Orders" becomes [Orders].
                    if (tableName.Contains('.'))
                    {
                        newTableName = tableName.Substring(tableName.IndexOf('.') + 1);
                    }
                    else
                    {
                        newTableName = tableName;
                    }
                    query = string.Format("drop table [{0}]", EscapeBracketedName(newTableName));
                    break;
                case enumDataSource.SqlServer:
                    string schemaName;
                    string objectName;
                    if (tableName.Contains('.'))
                    {
                        schemaName = tableName.Substring(0, tableName.IndexOf('.'));
                        objectName = tableName.Substring(tableName.IndexOf('.') + 1);

                        if (!string.IsNullOrEmpty(schemaName))
                        {
                            newTableName = string.Format("[{0}].[{1}]", EscapeBracketedName(schemaName), EscapeBracketedName(objectName));
                        }
                        else
                        {
                            newTableName = string.Format("[{0}]", EscapeBracketedName(objectName));
                        }
                    }
                    else
                    {
                        newTableName = string.Format("[{0}]", EscapeBracketedName(tableName));
                    }

                    query = string.Format("drop table {0}", newTableName);
                    break;
                case enumDataSource.Oracle:
                    // Oracle names are used as given, including any owner prefix.
                    query = string.Format("drop table {0}", tableName);
                    break;
                case enumDataSource.Excel:
                    query = string.Format("drop table [{0}$]", EscapeBracketedName(tableName));
                    break;
                default:
                    break;
            }
            DbCommand command = connection.CreateCommand();
            command.CommandText = query;
            try
            {
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Empties a destination table: Access uses "delete from" on the name without schema
        /// prefix, SQL Server and Oracle use "truncate table". The dialect follows
        /// globalClass.destinationConnectionInfo, and the connection must already be open.
        /// </summary>
        internal static bool DeleteRows(DbConnection connection, string tableName, out string errorMessage)
        {
            errorMessage = string.Empty;
            string newTableName = string.Empty;
            if (connection == null)
            {
                errorMessage = "Connection object is not initilized.";
                return false;
            }

            string query = string.Empty;
            switch (globalClass.destinationConnectionInfo.dataSourceType)
            {
                case enumDataSource.Access:
                    if (tableName.Contains('.'))
                    {
                        newTableName = tableName.Substring(tableName.IndexOf('.') + 1);
                    }
                    else
                    {
                        newTableName = tableName;
                    }
                    query = string.Format("delete from [{0}]", EscapeBracketedName(newTableName));
                    break;
                case enumDataSource.SqlServer:
                    string schemaName;
                    string objectName;
                    if (tableName.Contains('.'))
                    {
                        schemaName = tableName.Substring(0, tableName.IndexOf('.'));
                        objectName = tableName.Substring(tableName.IndexOf('.') + 1);

                        if (!string.IsNullOrEmpty(schemaName))
                        {
                            newTableName = string.Format("[{0}].[{1}]", EscapeBracketedName(schemaName), EscapeBracketedName(objectName));
                        }
                        else
                        {
                            newTableName = string.Format("[{0}]", EscapeBracketedName(objectName));
                        }
                    }
                    else
                    {
                        newTableName = string.Format("[{0}]", EscapeBracketedName(tableName));
                    }
                    query = string.Format("truncate table {0}", newTableName);
                    break;
                case enumDataSource.Oracle:
                    query = string.Format("truncate table {0}", tableName);
                    break;
                // No statement is built for Excel, so the query stays empty for it.
                case enumDataSource.Excel:
                default:
                    break;
            }
            DbCommand command = connection.CreateCommand();
            command.CommandText = query;
            try
            {
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Creates the destination table for a mapping. For Excel, a missing sheet is first written
        /// by ExcelFileUtility while the connection is closed, and the connection is then reopened.
        /// The CREATE TABLE text comes from GetCreateTableQuery, which may also create a missing
        /// SQL Server schema.
        /// </summary>
        internal static bool CreateTable(DbConnection connection, structMappedTableInfo currentMappedTable, out string errorMessage)
        {
            errorMessage = string.Empty;
            // Calls CheckExistenceOfTable without a filePath; for Excel that lists the sheets
            // through the destination connection.
            if (globalClass.destinationConnectionInfo.dataSourceType == enumDataSource.Excel)
            {
                if (CheckExistenceOfTable(globalClass.destinationConnectionInfo, currentMappedTable.destinationTableName) == false)
                {
                    ExcelFileUtility objExcelFileUtility = new ExcelFileUtility();
                    // Saved first because the connection is closed and disposed below and then
                    // reopened with this same string.
                    string connectionString = connection.ConnectionString;
                    if (connection.State == ConnectionState.Open)
                    {
                        connection.Close();
                        connection.Dispose();
                    }
                    List<string> lstColumnNames = new List<string>();
                    // The sheet is created with an empty column list; the columns come from the
                    // CREATE TABLE run afterward.
                    objExcelFileUtility.CreateSheet(globalClass.destinationConnectionInfo.FilePath, currentMappedTable.destinationTableName, globalClass.destinationConnectionInfo.excelVersion, lstColumnNames, out errorMessage);
                    try
                    {
                        connection.ConnectionString = connectionString;
                        connection.Open();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
            // GetCreateTableQuery can return null when a missing SQL Server schema can't be
            // created; it has already shown its own message box in that case.
            string query = GetCreateTableQuery(currentMappedTable.destinationTableName, currentMappedTable.destinationColumnCollection, currentMappedTable.ContainsCompositeKey);
            if (connection == null)
            {
                errorMessage = "Connection object is not initilized.";
                return false;
            }
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            DbCommand command = connection.CreateCommand();
            command.CommandText = query;
            try
            {
                command.ExecuteNonQuery();
                command.Dispose();
                return true;
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Builds the CREATE TABLE statement for the destination dialect. Each column clause comes
        /// from DataTypeRetrivalUtility and is expected to end in a comma; the last comma is
        /// removed or, with a composite key, followed by a table-level key clause. For SQL Server
        /// with a schema prefix, the schema is created first when missing.
        /// </summary>
        private static string GetCreateTableQuery(string destinationTableName, List<structDataTypeInfo> lstColumnCollection, bool IsCompositeKey)
        {
            string newTableName = destinationTableName;
            // Only SQL Server keeps the schema part; it is checked and created here on the
            // destination connection before the table statement exists.
            if (destinationTableName.Contains('.') && globalClass.destinationConnectionInfo.dataSourceType == enumDataSource.SqlServer)
            {
                bool isSchemaExists = CheckSchemaExistence(globalClass.destinationConnectionInfo, destinationTableName.Substring(0, destinationTableName.IndexOf('.')));
                if (isSchemaExists == false)
                {
                    string errorMessage = string.Empty;
                    bool isSchemaCreatedSuccessfully = CreateSchema(globalClass.destinationConnectionInfo.connectionObject, destinationTableName.Substring(0, destinationTableName.IndexOf('.')), out errorMessage);
                    if (isSchemaCreatedSuccessfully == false)
                    {
                        MessageBox.Show(errorMessage, "Message from Import Export Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }
                }
            }
            else
            {
                // Access and Excel drop the prefix up to the first dot; Oracle keeps the name as
                // given.
                if (globalClass.destinationConnectionInfo.dataSourceType != enumDataSource.Oracle)
                {
                    if (newTableName.Contains('.'))
                    {
                        newTableName = destinationTableName.Substring(destinationTableName.IndexOf('.') + 1);
                    }
                    // A name ending in a dot leaves nothing after the prefix, so the dot itself is
                    // removed instead: "Sales." becomes "Sales".
                    if (string.IsNullOrEmpty(newTableName))
                    {
                        newTableName = destinationTableName.Remove(destinationTableName.IndexOf('.'), 1);
                    }
                }
            }
            StringBuilder query = new StringBuilder();
            switch (globalClass.destinationConnectionInfo.dataSourceType)
            {
                case enumDataSource.Access:
                    query.Append(string.Format("create table [{0}] (", EscapeBracketedName(newTableName)));
                    break;
                case enumDataSource.SqlServer:
                    if (newTableName.Contains('.'))
                    {
                        query.Append(string.Format("create table [{0}].[{1}] (", EscapeBracketedName(newTableName.Substring(0, newTableName.IndexOf('.'))), EscapeBracketedName(newTableName.Substring(newTableName.IndexOf('.') + 1))));
                    }
                    else
                    {
                        query.Append(string.Format("create table [{0}] (", EscapeBracketedName(newTableName)));
                    }
                    break;
                case enumDataSource.Oracle:
                    query.Append(string.Format("create table {0} (", newTableName));
                    break;
                case enumDataSource.Excel:
                    query.Append(string.Format("create table [{0}$] (", EscapeBracketedName(newTableName)));
                    break;
                default:
                    break;
            }
            // With no column clauses, the comma removal below would cut the "(" after the table
            // name instead.
            DataTypeRetrivalUtility DatatypeRetrivalInfo = new DataTypeRetrivalUtility();
            List<string> lstCompositeKeys = new List<string>();
            switch (globalClass.destinationConnectionInfo.dataSourceType)
            {
                case enumDataSource.Access:
                    foreach (structDataTypeInfo item in lstColumnCollection)
                    {
                        query.Append(DatatypeRetrivalInfo.GetAccess_ColumnInfo(item, IsCompositeKey));
                        // Key column names are collected in column order, so the table-level key
                        // lists them in that order.
                        if (IsCompositeKey && item.isPrimaryKey)
                        {
                            lstCompositeKeys.Add(item.columnName);
                        }
                    }
                    if (IsCompositeKey)
                    {
                        // With a composite key, each column clause is expected to end with a
                        // comma, and the key columns are gathered into one table-level "primary
                        // key ([a],[b])" clause. Without one, the last trailing comma is removed.
                        query.Append("primary key (");
                        foreach (var key in lstCompositeKeys)
                        {
                            // Key column names are bracketed like the column clauses.
                            query.Append(string.Format("[{0}],", EscapeBracketedName(key)));
                        }
                        query.Remove(query.Length - 1, 1);
                        query.Append(")");
                    }
                    else
                    {
                        query.Remove(query.Length - 1, 1);
                    }
                    break;
                case enumDataSource.SqlServer:
                    foreach (structDataTypeInfo item in lstColumnCollection)
                    {
                        query.Append(DatatypeRetrivalInfo.GetSqlServer_ColumnInfo(item, IsCompositeKey));
                        if (IsCompositeKey && item.isPrimaryKey)
                        {
                            lstCompositeKeys.Add(item.columnName);
                        }
                    }
                    if (IsCompositeKey)
                    {
                        query.Append("primary key (");
                        foreach (var key in lstCompositeKeys)
                        {
                            query.Append(string.Format("[{0}],", EscapeBracketedName(key)));
                        }
                        query.Remove(query.Length - 1, 1);
                        query.Append(")");
                    }
                    else
                    {
                        query.Remove(query.Length - 1, 1);
                    }
                    break;
                // Excel has no key handling; every column clause is appended and the last trailing
                // comma removed.
                case enumDataSource.Excel:
                    foreach (structDataTypeInfo item in lstColumnCollection)
                    {
                        query.Append(DatatypeRetrivalInfo.GetExcel_ColumnInfo(item, IsCompositeKey));
                    }
                    query.Remove(query.Length - 1, 1);
                    break;
                default:
                    break;
            }
            // Closes the column list opened in the first switch.
            query.Append(")");
            return query.ToString();
        }

        /// <summary>
        /// Checks whether a schema exists. SQL Server looks the name up in sys.schemas; Oracle
        /// scans dba_users for a user name equal to schemaName, ignoring case. The stored
        /// connection is opened if closed, and any exception, including a null connectionObject,
        /// returns false.
        /// </summary>
        internal static bool CheckSchemaExistence(structConnectionInfo currentConnectionInfo, string schemaName)
        {
            string query = string.Empty;
            DbDataReader reader = null;
            switch (currentConnectionInfo.dataSourceType)
            {
                case enumDataSource.SqlServer:
                    // The schema name is passed as a parameter, with null sent as DBNull.
                    query = @"select * from sys.schemas where name = @schemaName";
                    break;
                case enumDataSource.Oracle:
                    // Reading dba_users needs the Oracle account to have access to that view;
                    // without it the query fails and the method returns false.
                    query = @"select userName from dba_users";
                    break;
            }

            try
            {
                if (currentConnectionInfo.connectionObject.State == ConnectionState.Closed)
                {
                    currentConnectionInfo.connectionObject.Open();
                }
                DbCommand cmd = currentConnectionInfo.connectionObject.CreateCommand();
                cmd.CommandText = query;
                if (currentConnectionInfo.dataSourceType == enumDataSource.SqlServer)
                {
                    DbParameter schemaParameter = cmd.CreateParameter();
                    schemaParameter.ParameterName = "@schemaName";
                    schemaParameter.Value = (object)schemaName ?? DBNull.Value;
                    cmd.Parameters.Add(schemaParameter);
                }
                reader = cmd.ExecuteReader();
                switch (currentConnectionInfo.dataSourceType)
                {
                    case enumDataSource.SqlServer:
                        // One matching row is enough; with none, the schema doesn't exist.
                        if (reader.Read())
                        {
                            return true;
                        }
                        return false;
                    case enumDataSource.Oracle:
                        bool result = false;
                        // Stops at the first match, so result is true only if some user name
                        // matched.
                        while (reader.Read())
                        {
                            if (reader.GetString(0).Equals(schemaName, StringComparison.OrdinalIgnoreCase))
                            {
                                result = true;
                                break;
                            }
                            else
                            {
                                result = false;
                            }
                        }
                        return result;
                    default:
                        break;
                }
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                try
                {
                    reader.Close();
                    reader.Dispose();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Runs "create schema [name]" on the given connection, opening it if closed; the bracket
        /// syntax is SQL Server's. Returns false with the provider's message on failure.
        /// </summary>
        internal static bool CreateSchema(DbConnection connection, string schemaName, out string errorMessage)
        {
            errorMessage = string.Empty;
            try
            {
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                // The name is escaped for brackets, e.g. a]b becomes [a]]b].
                string query = string.Format("create schema [{0}]", EscapeBracketedName(schemaName));
                DbCommand cmd = connection.CreateCommand();
                cmd.CommandText = query;
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return false;
            }

        }

        /// <summary>
        /// Returns the Oracle session's current schema, or an empty string when con is null, no row
        /// comes back, or the query fails. The connection is not opened here, so a closed
        /// connection leads to the empty result.
        /// </summary>
        internal static string GetDefaultSchemaNameForOracle(DbConnection con)
        {
            string schemaName = string.Empty;
            if (con == null)
            {
                return schemaName;
            }
            // DUAL gives exactly one row, and sys_context reads the session's CURRENT_SCHEMA.
            string commandText = "SELECT sys_context('USERENV', 'CURRENT_SCHEMA') FROM DUAL";
            DbCommand command = con.CreateCommand();
            command.CommandText = commandText;
            try
            {
                DbDataReader reader = command.ExecuteReader();
                if (reader.Read())
                {
                    schemaName = reader[0].ToString();
                }
                else
                {
                    schemaName = string.Empty;
                }
                reader.Close();
                reader.Dispose();
                command.Dispose();
                return schemaName;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Counts the rows of a table in the given connection's dialect. The connection is opened
        /// first if closed, outside the try, so an open failure propagates; query failures return
        /// 0.
        /// </summary>
        internal static int GetTotalRows(structConnectionInfo currentConnectionInfo, string tableName)
        {
            int rowCount = 0;
            string query = string.Empty;
            switch (currentConnectionInfo.dataSourceType)
            {
                case enumDataSource.Access:
                    query = string.Format("select count(*) from [{0}]", EscapeBracketedName(tableName));
                    break;
                case enumDataSource.SqlServer:
                    string fullTableName = string.Empty;
                    if (tableName.Contains('.'))
                    {
                        string schemaName = tableName.Substring(0, tableName.IndexOf('.'));
                        string objectName = tableName.Substring(tableName.IndexOf('.') + 1);
                        if (!string.IsNullOrEmpty(schemaName))
                        {
                            fullTableName = string.Format("[{0}].[{1}]", EscapeBracketedName(schemaName), EscapeBracketedName(objectName));
                        }
                        else
                        {
                            fullTableName = string.Format("[{0}]", EscapeBracketedName(objectName));
                        }
                    }
                    else
                    {
                        fullTableName = string.Format("[{0}]", EscapeBracketedName(tableName));
                    }
                    query = string.Format("select count(*) from {0}", fullTableName);
                    break;
                case enumDataSource.Oracle:
                    query = string.Format("select count(*) from {0}", tableName);
                    break;
                case enumDataSource.Excel:
                    query = string.Format("select count(*) from [{0}$]", EscapeBracketedName(tableName));
                    break;
                default:
                    break;
            }
            // A null connectionObject throws here, before the try.
            if (currentConnectionInfo.connectionObject.State == ConnectionState.Closed)
            {
                currentConnectionInfo.connectionObject.Open();
            }
            DbDataReader reader = null;
            try
            {
                DbCommand command = currentConnectionInfo.connectionObject.CreateCommand();
                command.CommandText = query;
                reader = command.ExecuteReader();
                if (reader.Read())
                {
                    // GetInt32 expects the count to arrive as a 32-bit integer; a provider
                    // returning another numeric type fails the read, and the catch turns that into
                    // 0.
                    rowCount = reader.GetInt32(0);
                }
                else
                {
                    rowCount = 0;
                }
            }
            catch (Exception)
            {
                rowCount = 0;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
            return rowCount;
        }
    }
}
