/*
 * Translates one column description from the source database's type vocabulary into a
 * destination's vocabulary, such as SQL Server or Access/OLE DB names, or a fixed string
 * description for flat files. The source kind is not passed in but read from
 * globalClass.sourceConnectionInfo.dataSourceType, so that global must be set before any call.
 * Each method builds a new structDataTypeInfo, chooses only the type name by source kind, then
 * copies the remaining column attributes from the source. An exception is the flat-file method,
 * which writes fixed values. The results are in the form the DataTypeRetrivalUtility renderers and
 * the MappedColumnRetrivalUtility matchers compare against.
 */
using System;
using ImportExportUtility.Class;

namespace WellaRia.ImportExportWizard.CompareDataTypeInfo
{
    class ManageDataTypeUtility
    {
        #region DataType Retrival For SqlServer
        /// <summary>
        /// Produces a SQL Server column description for a column read from the current source. For
        /// example, an Access column Total of type Currency, not nullable, becomes type money with
        /// the same name and flags.
        /// </summary>
        internal structDataTypeInfo getSqlServerCompatiableDataType(structDataTypeInfo sourceDataTypeInfo)
        {

            structDataTypeInfo destinationDataTypeInfo = new structDataTypeInfo();
            // Only Access, Excel and flat-file sources assign a type name here. For any other
            // source kind, no dataTypeName is set on the result.
            switch (globalClass.sourceConnectionInfo.dataSourceType)
            {
                case enumDataSource.Access:
                case enumDataSource.Excel:
                    {
                        // Access and Excel type names are matched case-insensitively. For example,
                        // "Long" becomes int and "Single" becomes real.
                        switch (sourceDataTypeInfo.dataTypeName.ToLower())
                        {
                            case "varchar":
                                // The length is copied below unchanged, so an Access varchar of
                                // length 50 ends up as nvarchar(50) once rendered by
                                // GetSqlServer_ColumnInfo.
                                destinationDataTypeInfo.dataTypeName = "nvarchar";
                                break;
                            case "longtext":
                                destinationDataTypeInfo.dataTypeName = "ntext";
                                break;
                            case "byte":
                                destinationDataTypeInfo.dataTypeName = "tinyint";
                                break;
                            case "short":
                                destinationDataTypeInfo.dataTypeName = "smallint";
                                break;
                            case "long":
                                destinationDataTypeInfo.dataTypeName = "int";
                                break;
                            case "single":
                                destinationDataTypeInfo.dataTypeName = "real";
                                break;
                            case "double":
                                destinationDataTypeInfo.dataTypeName = "float";
                                break;
                            case "decimal":
                                destinationDataTypeInfo.dataTypeName = "decimal";
                                break;
                            case "currency":
                                destinationDataTypeInfo.dataTypeName = "money";
                                break;
                            case "datetime":
                                destinationDataTypeInfo.dataTypeName = "datetime";
                                break;
                            case "bit":
                                destinationDataTypeInfo.dataTypeName = "bit";
                                break;
                            case "guid":
                                destinationDataTypeInfo.dataTypeName = "uniqueidentifier";
                                break;
                            // bigbinary maps to fixed-length binary, and longbinary further down
                            // maps to image.
                            case "bigbinary":
                                destinationDataTypeInfo.dataTypeName = "binary";
                                break;
                            case "varbinary":
                                destinationDataTypeInfo.dataTypeName = "varbinary";
                                break;
                            case "longbinary":
                                destinationDataTypeInfo.dataTypeName = "image";
                                break;
                            default:
                                // Any Access or Excel type not listed, including a null-free but
                                // unknown name, falls back to sql_variant.
                                destinationDataTypeInfo.dataTypeName = "sql_variant";
                                break;
                        }
                    }
                    break;
                case enumDataSource.FlatFileSource:
                    {
                        // Every flat-file column becomes text, whatever type the source
                        // description carries.
                        destinationDataTypeInfo.dataTypeName = "text";
                    }
                    break;
            }
            // Everything except the type name is carried over as is. The length, precision, scale,
            // identity and key settings of the source therefore drive the rendered DDL, even when
            // the type changed, for example from longtext to ntext.
            destinationDataTypeInfo.columnName = sourceDataTypeInfo.columnName;
            destinationDataTypeInfo.allowDBNull = sourceDataTypeInfo.allowDBNull;
            destinationDataTypeInfo.length = sourceDataTypeInfo.length;
            destinationDataTypeInfo.IdentityInfo = sourceDataTypeInfo.IdentityInfo;
            destinationDataTypeInfo.isIdentity = sourceDataTypeInfo.isIdentity;
            destinationDataTypeInfo.isPrimaryKey = sourceDataTypeInfo.isPrimaryKey;
            destinationDataTypeInfo.isUnique = sourceDataTypeInfo.isUnique;
            destinationDataTypeInfo.numericPrecesion = sourceDataTypeInfo.numericPrecesion;
            destinationDataTypeInfo.numericScale = sourceDataTypeInfo.numericScale;

            return destinationDataTypeInfo;
        }
        #endregion


        #region DataType Retrival For OleDB
        /// <summary>
        /// Produces an Access/OLE DB column description for a column read from the current source.
        /// The type names it yields, such as longtext, long, currency and longbinary, are those
        /// GetAccess_ColumnInfo and GetOleDbMappedColumn work with.
        /// </summary>
        internal structDataTypeInfo getOleDbCompatiableDataType(structDataTypeInfo sourceDataTypeInfo)
        {

            structDataTypeInfo destinationDataTypeInfo = new structDataTypeInfo();
            // Only SQL Server and flat-file sources assign a type name here. Access, Excel and
            // other sources leave dataTypeName unset on the result.
            switch (globalClass.sourceConnectionInfo.dataSourceType)
            {
                case enumDataSource.SqlServer:
                    {
                        switch (sourceDataTypeInfo.dataTypeName.ToLower())
                        {
                            case "char":
                            case "nchar":
                            case "varchar":
                            case "nvarchar":
                                // 255 is used as the largest varchar length here. For example,
                                // nvarchar(300) and nvarchar(max) (length -1) become longtext,
                                // while nvarchar(255) stays varchar. The length is still copied
                                // below unchanged.
                                if (sourceDataTypeInfo.length > 255 || sourceDataTypeInfo.length < 0)
                                {
                                    destinationDataTypeInfo.dataTypeName = "longtext";
                                    break;
                                }
                                else
                                {
                                    destinationDataTypeInfo.dataTypeName = "varchar";
                                    break;
                                }

                            // Unbounded SQL Server text types always become longtext, with no
                            // length test.
                            case "text":
                            case "ntext":
                                destinationDataTypeInfo.dataTypeName = "longtext";
                                break;
                            case "bit":
                                destinationDataTypeInfo.dataTypeName = "bit";
                                break;
                            // All binary kinds collapse to longbinary regardless of length. For
                            // example, binary(16) and varbinary(max) both become longbinary.
                            case "binary":
                            case "varbinary":
                            case "image":
                                destinationDataTypeInfo.dataTypeName = "longbinary";
                                break;
                            case "tinyint":
                                destinationDataTypeInfo.dataTypeName = "byte";
                                break;
                            case "smallint":
                                destinationDataTypeInfo.dataTypeName = "short";
                                break;
                            // int and bigint both map to long, so a bigint source lands in the
                            // same Access type as int.
                            case "int":
                                destinationDataTypeInfo.dataTypeName = "long";
                                break;
                            case "bigint":
                                destinationDataTypeInfo.dataTypeName = "long";
                                break;
                            case "decimal":
                                destinationDataTypeInfo.dataTypeName = "decimal";
                                break;
                            case "numeric":
                                destinationDataTypeInfo.dataTypeName = "decimal";
                                break;
                            // Both money sizes map to currency.
                            case "smallmoney":
                                destinationDataTypeInfo.dataTypeName = "currency";
                                break;
                            case "money":
                                destinationDataTypeInfo.dataTypeName = "currency";
                                break;
                            case "float":
                                destinationDataTypeInfo.dataTypeName = "double";
                                break;
                            case "real":
                                destinationDataTypeInfo.dataTypeName = "single";
                                break;
                            // Every SQL Server date and time type, including time-only and offset
                            // types, becomes datetime.
                            case "datetime":
                            case "datetime2":
                            case "smalldatetime":
                            case "date":
                            case "time":
                            case "datetimeoffset":
                                destinationDataTypeInfo.dataTypeName = "datetime";
                                break;
                            // timestamp, and in the default case below any unlisted type such as
                            // xml, become longtext.
                            case "timestamp":
                                destinationDataTypeInfo.dataTypeName = "longtext";
                                break;
                            case "uniqueidentifier":
                                destinationDataTypeInfo.dataTypeName = "guid";
                                break;
                            default:
                                destinationDataTypeInfo.dataTypeName = "longtext";
                                break;
                        }
                    }
                    break;
                case enumDataSource.FlatFileSource:
                    {
                        // Flat-file sources give longtext for every column.
                        destinationDataTypeInfo.dataTypeName = "longtext";
                    }
                    break;
            }
            // As in the SQL Server method, all attributes other than the type name are copied from
            // the source unchanged.
            destinationDataTypeInfo.columnName = sourceDataTypeInfo.columnName;
            destinationDataTypeInfo.allowDBNull = sourceDataTypeInfo.allowDBNull;
            destinationDataTypeInfo.length = sourceDataTypeInfo.length;
            destinationDataTypeInfo.IdentityInfo = sourceDataTypeInfo.IdentityInfo;
            destinationDataTypeInfo.isIdentity = sourceDataTypeInfo.isIdentity;
            destinationDataTypeInfo.isPrimaryKey = sourceDataTypeInfo.isPrimaryKey;
            destinationDataTypeInfo.isUnique = sourceDataTypeInfo.isUnique;
            destinationDataTypeInfo.numericPrecesion = sourceDataTypeInfo.numericPrecesion;
            destinationDataTypeInfo.numericScale = sourceDataTypeInfo.numericScale;

            return destinationDataTypeInfo;
        }
        #endregion


        #region DataType Retrival For FlatFile
        /// <summary>
        /// Describes the flat-file form of a column without looking at the source type or the
        /// global source kind. Only the column name is kept. Every column becomes a nullable string
        /// of length 255 with no identity, key or unique flag, and precision and scale are both set
        /// to -1.
        /// </summary>
        internal structDataTypeInfo getFlatFileSourceCompatiableDataType(structDataTypeInfo sourceDataTypeInfo)
        {

            structDataTypeInfo destinationDataTypeInfo = new structDataTypeInfo();
            destinationDataTypeInfo.columnName = sourceDataTypeInfo.columnName;
            destinationDataTypeInfo.dataTypeName = "string";
            destinationDataTypeInfo.allowDBNull = true;
            destinationDataTypeInfo.length = 255;
            destinationDataTypeInfo.isIdentity = false;
            destinationDataTypeInfo.isUnique = false;
            destinationDataTypeInfo.isPrimaryKey = false;
            destinationDataTypeInfo.numericPrecesion = -1;
            destinationDataTypeInfo.numericScale = -1;
            return destinationDataTypeInfo;
        }
        #endregion


        #region DataType Retrival For Oracle
        internal structDataTypeInfo getOracleCompatiableDataType(structDataTypeInfo sourceDataTypeInfo)
        {

            structDataTypeInfo destinationDataTypeInfo = new structDataTypeInfo();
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
            }
            return destinationDataTypeInfo;
        }
        #endregion


    }
}
