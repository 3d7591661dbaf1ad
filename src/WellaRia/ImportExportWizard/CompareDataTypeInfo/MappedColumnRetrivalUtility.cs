/*
 * Pairs a source column with a column already present in the destination table. Each method scans
 * the destination column list in order and returns the first column not yet claimed whose type
 * fits the source column under rules chosen by globalClass.sourceConnectionInfo.dataSourceType. A
 * column is claimed by adding its name to usedColumnCollection, which is passed by ref. When the
 * caller reuses the same list for every source column of a table, no destination column is
 * returned twice. The result is typed as object: a structDataTypeInfo on a match, or null when
 * nothing fits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ImportExportUtility.Class;

namespace WellaRia.ImportExportWizard.CompareDataTypeInfo
{
    class MappedColumnRetrivalUtility
    {

        #region DataType Retrival For SqlServer

        /// <summary>
        /// Finds the SQL Server destination column for one source column. For example, suppose the
        /// destinations in order are A int, B nvarchar(50) and C nvarchar(100), the source is
        /// nvarchar(100), and the used list is empty. A and B are skipped, C is returned, and "C"
        /// is added to the list. A second nvarchar(100) source in the next call then gets null.
        /// </summary>
        internal object GetSqlServerMappedColumn(structDataTypeInfo sourceColumnInfo,
                                                       List<structDataTypeInfo> destinationMappedColumnCollection,
                                                       ref  List<string> usedColumnCollection)
        {
            // A null list is replaced with a new one, and the ref parameter hands it back to the
            // caller. Passing that same list on the following calls is what keeps earlier claims
            // in force.
            if (usedColumnCollection == null)
            {
                usedColumnCollection = new List<string>();
            }


            // The source kind decides the matching rules. SQL Server sources compare names
            // directly, while Access and Excel sources compare against translated names.
            switch (globalClass.sourceConnectionInfo.dataSourceType)
            {
                case enumDataSource.SqlServer:
                    {
                        // Iteration follows the list order, so when several destination columns
                        // fit, the earliest unclaimed one wins. A null collection throws here.
                        foreach (structDataTypeInfo destinationColumnInfo in destinationMappedColumnCollection)
                        {
                            // SQL Server to SQL Server requires identical type names, compared
                            // ignoring case. The inner switch below then adds size checks for some
                            // types.
                            if ((usedColumnCollection.Contains(destinationColumnInfo.columnName) == false) && (destinationColumnInfo.dataTypeName.Equals(sourceColumnInfo.dataTypeName, StringComparison.OrdinalIgnoreCase)))
                            {
                                switch (destinationColumnInfo.dataTypeName.ToLower())
                                {
                                    case "char":
                                    case "varchar":
                                    case "nchar":
                                    case "nvarchar":
                                        {
                                            // Character types also need identical lengths.
                                            // nvarchar(50) does not match nvarchar(100), and -1
                                            // (max) matches only -1.
                                            if (sourceColumnInfo.length == destinationColumnInfo.length)
                                            {
                                                usedColumnCollection.Add(destinationColumnInfo.columnName);
                                                return destinationColumnInfo;
                                            }
                                        }
                                        // This break leaves only the inner switch, so a size
                                        // mismatch moves on to the next destination column rather
                                        // than ending the search.
                                        break;
                                    case "binary":
                                    case "varbinary":
                                        {
                                            if (sourceColumnInfo.length == destinationColumnInfo.length)
                                            {
                                                usedColumnCollection.Add(destinationColumnInfo.columnName);
                                                return destinationColumnInfo;
                                            }
                                        }
                                        break;
                                    case "decimal":
                                    case "numeric":
                                        {
                                            // Exact numerics need both precision and scale to
                                            // agree. For example, decimal(18 , 2) does not match
                                            // decimal(18 , 4).
                                            if (sourceColumnInfo.numericPrecesion == destinationColumnInfo.numericPrecesion && sourceColumnInfo.numericScale == destinationColumnInfo.numericScale)
                                            {
                                                usedColumnCollection.Add(destinationColumnInfo.columnName);
                                                return destinationColumnInfo;
                                            }
                                        }
                                        break;
                                    default:
                                        {
                                            // Every other type matches on its name alone, so int
                                            // matches the first unclaimed int column.
                                            usedColumnCollection.Add(destinationColumnInfo.columnName);
                                            return destinationColumnInfo;
                                        }
                                }
                            }
                        }
                    }
                    break;
                case enumDataSource.Access:
                case enumDataSource.Excel:
                    {
                        // Access and Excel sources compare each destination's SQL Server type
                        // against the Access name it corresponds to. For example, a destination
                        // int accepts a source Long, mirroring getSqlServerCompatiableDataType in
                        // reverse.
                        foreach (structDataTypeInfo destinationColumnInfo in destinationMappedColumnCollection)
                        {
                            if (usedColumnCollection.Contains(destinationColumnInfo.columnName) == false)
                            {
                                switch (destinationColumnInfo.dataTypeName.ToLower())
                                {
                                    case "char":
                                    case "nchar":
                                    case "varchar":
                                    case "nvarchar":
                                        {

                                            // Any SQL Server character type accepts an Access
                                            // varchar, but only with equal length. For example,
                                            // Access varchar(50) matches nvarchar(50) or char(50),
                                            // not nvarchar(60).
                                            if (sourceColumnInfo.dataTypeName.Equals("varchar", StringComparison.OrdinalIgnoreCase) && sourceColumnInfo.length == destinationColumnInfo.length)
                                            {
                                                usedColumnCollection.Add(destinationColumnInfo.columnName);
                                                return destinationColumnInfo;
                                            }
                                        }
                                        break;
                                    case "text":
                                    case "ntext":
                                        {
                                            // text and ntext accept Access longtext with no length
                                            // check.
                                            if (sourceColumnInfo.dataTypeName.Equals("longtext", StringComparison.OrdinalIgnoreCase))
                                            {
                                                usedColumnCollection.Add(destinationColumnInfo.columnName);
                                                return destinationColumnInfo;
                                            }
                                        }
                                        break;
                                    case "bit":
                                        {
                                            if (sourceColumnInfo.dataTypeName.Equals("bit", StringComparison.OrdinalIgnoreCase))
                                            {
                                                usedColumnCollection.Add(destinationColumnInfo.columnName);
                                                return destinationColumnInfo;
                                            }
                                        }
                                        break;
                                    case "binary":
                                        {
                                            // Fixed binary accepts bigbinary, variable binary
                                            // accepts varbinary, and image accepts longbinary, all
                                            // without comparing lengths.
                                            if (sourceColumnInfo.dataTypeName.Equals("bigbinary", StringComparison.OrdinalIgnoreCase))
                                            {
                                                usedColumnCollection.Add(destinationColumnInfo.columnName);
                                                return destinationColumnInfo;
                                            }
                                        }
                                        break;
                                    case "varbinary":
                                        {
                                            if (sourceColumnInfo.dataTypeName.Equals("varbinary", StringComparison.OrdinalIgnoreCase))
                                            {
                                                usedColumnCollection.Add(destinationColumnInfo.columnName);
                                                return destinationColumnInfo;
                                            }
                                        }
                                        break;
                                    case "image":
                                        {
                                            if (sourceColumnInfo.dataTypeName.Equals("longbinary", StringComparison.OrdinalIgnoreCase))
                                            {
                                                usedColumnCollection.Add(destinationColumnInfo.columnName);
                                                return destinationColumnInfo;
                                            }
                                        }
                                        break;
                                    case "tinyint":
                                        {
                                            if (sourceColumnInfo.dataTypeName.Equals("byte", StringComparison.OrdinalIgnoreCase))
                                            {
                                                usedColumnCollection.Add(destinationColumnInfo.columnName);
                                                return destinationColumnInfo;
                                            }
                                        }
                                        break;
                                    case "smallint":
                                        {
                                            if (sourceColumnInfo.dataTypeName.Equals("short", StringComparison.OrdinalIgnoreCase))
                                            {
                                                usedColumnCollection.Add(destinationColumnInfo.columnName);
                                                return destinationColumnInfo;
                                            }
                                        }
                                        break;
                                    case "int":
                                        {
                                            if (sourceColumnInfo.dataTypeName.Equals("long", StringComparison.OrdinalIgnoreCase))
                                            {
                                                usedColumnCollection.Add(destinationColumnInfo.columnName);
                                                return destinationColumnInfo;
                                            }
                                        }
                                        break;
                                    // Both decimal and numeric destinations accept an Access
                                    // decimal. Precision and scale are not compared in this
                                    // branch.
                                    case "decimal":
                                        {
                                            if (sourceColumnInfo.dataTypeName.Equals("decimal", StringComparison.OrdinalIgnoreCase))
                                            {
                                                usedColumnCollection.Add(destinationColumnInfo.columnName);
                                                return destinationColumnInfo;
                                            }
                                        }
                                        break;
                                    case "numeric":
                                        {
                                            if (sourceColumnInfo.dataTypeName.Equals("decimal", StringComparison.OrdinalIgnoreCase))
                                            {
                                                usedColumnCollection.Add(destinationColumnInfo.columnName);
                                                return destinationColumnInfo;
                                            }
                                        }
                                        break;
                                    // Both money sizes accept Access currency.
                                    case "smallmoney":
                                        {
                                            if (sourceColumnInfo.dataTypeName.Equals("currency", StringComparison.OrdinalIgnoreCase))
                                            {
                                                usedColumnCollection.Add(destinationColumnInfo.columnName);
                                                return destinationColumnInfo;
                                            }
                                        }
                                        break;
                                    case "money":
                                        {
                                            if (sourceColumnInfo.dataTypeName.Equals("currency", StringComparison.OrdinalIgnoreCase))
                                            {
                                                usedColumnCollection.Add(destinationColumnInfo.columnName);
                                                return destinationColumnInfo;
                                            }
                                        }
                                        break;
                                    case "real":
                                        {
                                            if (sourceColumnInfo.dataTypeName.Equals("single", StringComparison.OrdinalIgnoreCase))
                                            {
                                                usedColumnCollection.Add(destinationColumnInfo.columnName);
                                                return destinationColumnInfo;
                                            }
                                        }
                                        break;
                                    case "float":
                                        {
                                            if (sourceColumnInfo.dataTypeName.Equals("double", StringComparison.OrdinalIgnoreCase))
                                            {
                                                usedColumnCollection.Add(destinationColumnInfo.columnName);
                                                return destinationColumnInfo;
                                            }
                                        }
                                        break;
                                    // Several SQL Server date types accept an Access datetime.
                                    // Destination time, datetimeoffset and any type not listed in
                                    // this switch are never chosen for Access or Excel sources.
                                    case "datetime":
                                    case "datetime2":
                                    case "smalldatetime":
                                    case "date":
                                        {
                                            if (sourceColumnInfo.dataTypeName.Equals("datetime", StringComparison.OrdinalIgnoreCase))
                                            {
                                                usedColumnCollection.Add(destinationColumnInfo.columnName);
                                                return destinationColumnInfo;
                                            }
                                        }
                                        break;
                                    case "uniqueidentifier":
                                        {
                                            if (sourceColumnInfo.dataTypeName.Equals("guid", StringComparison.OrdinalIgnoreCase))
                                            {
                                                usedColumnCollection.Add(destinationColumnInfo.columnName);
                                                return destinationColumnInfo;
                                            }
                                        }
                                        break;
                                }
                            }
                        }
                    }
                    break;

                case enumDataSource.FlatFileSource:
                default:
                    // Flat-file and any other source kinds return null at once without scanning.
                    // The used list may still have been created above.
                    return null;
            }
            // Reached when the scan ends without a fit. The used list is left unchanged.
            return null;
        }
        #endregion



        #region DataType Retrival For OleDb
        /// <summary>
        /// Finds the Access/OLE DB destination column for one source column. It uses the same
        /// first-unclaimed-fit scan and claim rule as the SQL Server version, but with destination
        /// types in the Access vocabulary.
        /// </summary>
        internal object GetOleDbMappedColumn(structDataTypeInfo sourceColumnInfo,
                                                   List<structDataTypeInfo> destinationMappedColumnCollection,
                                                   ref  List<string> usedColumnCollection)
        {

            // A null list is created and returned through ref, so the caller can keep using it
            // across calls.
            if (usedColumnCollection == null)
            {
                usedColumnCollection = new List<string>();
            }
            switch (globalClass.sourceConnectionInfo.dataSourceType)
            {
                case enumDataSource.SqlServer:
                    {
                        foreach (structDataTypeInfo destinationColumnInfo in destinationMappedColumnCollection)
                        {
                            // For SQL Server sources the type names differ between sides. Each
                            // destination type lists which SQL Server types it accepts, instead of
                            // comparing names directly.
                            if ((usedColumnCollection.Contains(destinationColumnInfo.columnName) == false))
                            {
                                switch (destinationColumnInfo.dataTypeName.ToLower())
                                {
                                    // An Access varchar accepts any SQL Server character type of
                                    // equal length. For example, nvarchar(40) matches varchar(40),
                                    // and an unmatched length moves on to the next destination.
                                    case "varchar":
                                        {
                                            switch (sourceColumnInfo.dataTypeName.ToLower())
                                            {
                                                case "char":
                                                case "varchar":
                                                case "nchar":
                                                case "nvarchar":
                                                    {
                                                        if (sourceColumnInfo.length == destinationColumnInfo.length)
                                                        {
                                                            usedColumnCollection.Add(destinationColumnInfo.columnName);
                                                            return destinationColumnInfo;

                                                        }
                                                    }
                                                    break;
                                            }

                                        }
                                        break;
                                    case "longtext":
                                        {
                                            switch (sourceColumnInfo.dataTypeName.ToLower())
                                            {
                                                // longtext accepts text, ntext or xml from SQL
                                                // Server without a length check. Other source types
                                                // fall out of the inner switch and the scan
                                                // continues.
                                                case "text":
                                                case "ntext":
                                                case "xml":
                                                    {
                                                        usedColumnCollection.Add(destinationColumnInfo.columnName);
                                                        return destinationColumnInfo;
                                                    }
                                            }

                                        }
                                        break;
                                    case "short":
                                        {
                                            if (sourceColumnInfo.dataTypeName.Equals("smallint", StringComparison.OrdinalIgnoreCase))
                                            {
                                                usedColumnCollection.Add(destinationColumnInfo.columnName);
                                                return destinationColumnInfo;
                                            }
                                        }
                                        break;
                                    // long accepts only SQL Server int in this branch.
                                    case "long":
                                        {
                                            if (sourceColumnInfo.dataTypeName.Equals("int", StringComparison.OrdinalIgnoreCase))
                                            {
                                                usedColumnCollection.Add(destinationColumnInfo.columnName);
                                                return destinationColumnInfo;
                                            }
                                        }
                                        break;
                                    case "single":
                                        {
                                            if (sourceColumnInfo.dataTypeName.Equals("real", StringComparison.OrdinalIgnoreCase))
                                            {
                                                usedColumnCollection.Add(destinationColumnInfo.columnName);
                                                return destinationColumnInfo;
                                            }
                                        }
                                        break;
                                    case "double":
                                        {
                                            if (sourceColumnInfo.dataTypeName.Equals("float", StringComparison.OrdinalIgnoreCase))
                                            {
                                                usedColumnCollection.Add(destinationColumnInfo.columnName);
                                                return destinationColumnInfo;
                                            }
                                        }
                                        break;
                                    case "decimal":
                                        {
                                            // An Access decimal accepts either decimal or numeric
                                            // with no precision or scale comparison.
                                            switch (sourceColumnInfo.dataTypeName.ToLower())
                                            {
                                                case "decimal":
                                                case "numeric":
                                                    {
                                                        usedColumnCollection.Add(destinationColumnInfo.columnName);
                                                        return destinationColumnInfo;
                                                    }
                                            }
                                        }
                                        break;
                                    case "currency":
                                        {
                                            // currency accepts both money and smallmoney.
                                            switch (sourceColumnInfo.dataTypeName.ToLower())
                                            {
                                                case "smallmoney":
                                                case "money":
                                                    {
                                                        usedColumnCollection.Add(destinationColumnInfo.columnName);
                                                        return destinationColumnInfo;

                                                    }
                                            }
                                        }
                                        break;
                                    case "datetime":
                                        {
                                            // An Access datetime accepts datetime, smalldatetime
                                            // and date sources. Other SQL Server date and time
                                            // types find no destination here.
                                            switch (sourceColumnInfo.dataTypeName.ToLower())
                                            {
                                                case "datetime":
                                                case "smalldatetime":
                                                case "date":
                                                    {
                                                        usedColumnCollection.Add(destinationColumnInfo.columnName);
                                                        return destinationColumnInfo;

                                                    }

                                            }
                                        }
                                        break;
                                    case "bit":
                                        {
                                            if (sourceColumnInfo.dataTypeName.Equals("bit", StringComparison.OrdinalIgnoreCase))
                                            {
                                                usedColumnCollection.Add(destinationColumnInfo.columnName);
                                                return destinationColumnInfo;
                                            }
                                        }
                                        break;
                                    case "byte":
                                        {
                                            if (sourceColumnInfo.dataTypeName.Equals("tinyint", StringComparison.OrdinalIgnoreCase))
                                            {
                                                usedColumnCollection.Add(destinationColumnInfo.columnName);
                                                return destinationColumnInfo;
                                            }
                                        }
                                        break;
                                    case "guid":
                                        {
                                            if (sourceColumnInfo.dataTypeName.Equals("uniqueidentifier", StringComparison.OrdinalIgnoreCase))
                                            {
                                                usedColumnCollection.Add(destinationColumnInfo.columnName);
                                                return destinationColumnInfo;
                                            }
                                        }
                                        break;
                                    case "bigbinary":
                                        {
                                            // bigbinary accepts SQL Server binary, varbinary
                                            // accepts varbinary, and longbinary accepts image.
                                            // Lengths are not compared for any of them.
                                            if (sourceColumnInfo.dataTypeName.Equals("binary", StringComparison.OrdinalIgnoreCase))
                                            {
                                                usedColumnCollection.Add(destinationColumnInfo.columnName);
                                                return destinationColumnInfo;
                                            }
                                        }
                                        break;
                                    case "varbinary":
                                        {
                                            if (sourceColumnInfo.dataTypeName.Equals("varbinary", StringComparison.OrdinalIgnoreCase))
                                            {
                                                usedColumnCollection.Add(destinationColumnInfo.columnName);
                                                return destinationColumnInfo;
                                            }
                                        }
                                        break;
                                    case "longbinary":
                                        {
                                            if (sourceColumnInfo.dataTypeName.Equals("image", StringComparison.OrdinalIgnoreCase))
                                            {
                                                usedColumnCollection.Add(destinationColumnInfo.columnName);
                                                return destinationColumnInfo;
                                            }
                                        }
                                        // Destination types not listed in this switch are skipped
                                        // for SQL Server sources.
                                        break;
                                }
                            }
                        }
                    }
                    break;
                case enumDataSource.Access:
                case enumDataSource.Excel:
                    {
                        foreach (structDataTypeInfo destinationColumnInfo in destinationMappedColumnCollection)
                        {
                            // Access or Excel to Access needs identical type names, compared
                            // ignoring case.
                            if ((usedColumnCollection.Contains(destinationColumnInfo.columnName) == false) && (destinationColumnInfo.dataTypeName.Equals(sourceColumnInfo.dataTypeName, StringComparison.OrdinalIgnoreCase)))
                            {
                                // varchar additionally needs equal lengths. For example,
                                // varchar(30) skips a varchar(50) destination and keeps scanning.
                                if (sourceColumnInfo.dataTypeName.Equals("varchar", StringComparison.OrdinalIgnoreCase))
                                {
                                    if (sourceColumnInfo.length == destinationColumnInfo.length)
                                    {
                                        usedColumnCollection.Add(destinationColumnInfo.columnName);
                                        return destinationColumnInfo;
                                    }
                                }
                                else
                                {
                                    // Every other same-named type is claimed at once with no size
                                    // comparison.
                                    usedColumnCollection.Add(destinationColumnInfo.columnName);
                                    return destinationColumnInfo;
                                }
                            }
                        }
                    }
                    break;
                case enumDataSource.FlatFileSource:
                default:
                    // Flat-file and other source kinds get null without a scan.
                    return null;
            }
            return null;
        }
        #endregion



        #region DataType Retrival For Oracle
        internal object GetOracleMappedColumn(structDataTypeInfo sourceColumnInfo,
                                               List<structDataTypeInfo> destinationMappedColumnCollection,
                                               ref  List<string> usedColumnCollection)
        {

            if (usedColumnCollection == null)
            {
                usedColumnCollection = new List<string>();
            }
            switch (globalClass.sourceConnectionInfo.dataSourceType)
            {
                case enumDataSource.Access:
                    {
                    }
                    break;

                case enumDataSource.SqlServer:
                    {
                    }
                    break;

                case enumDataSource.Oracle:
                    {
                    }
                    break;

                case enumDataSource.Excel:
                    {
                    }
                    break;

                case enumDataSource.FlatFileSource:
                    {

                    }
                    break;
            }
            return null;
        }
        #endregion



        #region DataType Retrival For FlatFile
        /// <summary>
        /// Pairs columns by position only. The source column's name and type are not consulted, and
        /// the first destination not yet in the used list is claimed and returned. For example,
        /// with destinations A, B and C and a shared list starting empty, successive calls return
        /// A, then B, then C, then null.
        /// </summary>
        internal object GetFlatFileMappedColumn(structDataTypeInfo sourceColumnInfo,
                                                List<structDataTypeInfo> destinationMappedColumnCollection,
                                                ref  List<string> usedColumnCollection)
        {
            // As in the other methods, a null list is created and handed back through ref so the
            // positional walk continues on the next call.
            if (usedColumnCollection == null)
            {
                usedColumnCollection = new List<string>();
            }
            foreach (structDataTypeInfo destinationColumnInfo in destinationMappedColumnCollection)
            {
                if (usedColumnCollection.Contains(destinationColumnInfo.columnName) == false)
                {
                    usedColumnCollection.Add(destinationColumnInfo.columnName);
                    return destinationColumnInfo;
                }
            }

            // Returned once every destination name is already claimed or the collection is empty.
            // A null collection throws at the foreach instead.
            return null;
        }
        #endregion



    }

}
