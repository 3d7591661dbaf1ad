/*
 * Rates whether a column of one database type can be copied into a column of another, setting an
 * out value of Success, Warning or Error from the type names, lengths, precisions and scales in
 * two structDataTypeInfo values. Separate methods cover SQL Server to SQL Server, Jet OLE DB to
 * Jet OLE DB, SQL Server to Jet OLE DB and Jet OLE DB to SQL Server. Each pair that involves
 * Oracle reports Success without reading its arguments. The worked methods assign a starting
 * result, switch on the source type name and, inside that, on the destination type name, returning
 * as soon as a case decides. A path that returns without assigning keeps the starting result,
 * which is Success everywhere but the Jet OLE DB to SQL Server method, where it is Error. The
 * class keeps no state, so calls may come in any order on any instance.
 */
#region NAMESPACES

using System;
using System.Data.SqlClient;
using System.Windows.Forms;

using ImportExportUtility.Class;


#endregion

namespace WellaRia.ImportExportWizard.CompareDataTypeInfo
{
    /// <summary>
    /// Has no fields, so an instance carries nothing from one call to the next. Each method reads
    /// only its two arguments and writes only its out parameter, and callers pick the method that
    /// matches the provider on each side.
    /// </summary>
    internal class CompareDataTypeUtility
    {
        #region SQL - SQL

        /// <summary>
        /// Rates a SQL Server source column against a SQL Server destination column. Pairs with
        /// identical type names are settled first by comparing sizes. Other pairs go through the
        /// per-source switch, where the destination type picks the result. A source name that no
        /// case matches leaves the Success assigned on entry. A null source name throws
        /// NullReferenceException at the first comparison, because Equals is called on it.
        /// </summary>
        internal void compareSqlToSql(structDataTypeInfo sourceDataType, structDataTypeInfo destinationDataType, out enumMessageType MessageType)
        {
            // An out parameter must be assigned before the method returns. Any path below that
            // returns without assigning, such as a bare default or an unlisted source type,
            // reports this Success.
            MessageType = enumMessageType.Success;

            // String.Equals with no comparison argument is ordinal and case-sensitive, so "INT"
            // and "int" are not the same name here. Such a pair goes on to the different-type
            // switch, where both sides are lowercased and then matched case by case.
            if (sourceDataType.dataTypeName.Equals(destinationDataType.dataTypeName))
            {
                // Each path inside this block ends in a return, either directly or through the
                // Warning after the switch, so pairs with the same name never reach the per-source
                // switch further down.
                switch (destinationDataType.dataTypeName.ToLower())
                {
                    case "char":
                        // A destination at least as long as the source keeps every value: char(10)
                        // into char(10) or char(12) is Success, while char(10) into char(8) breaks
                        // out of the switch and ends as Warning.
                        if (destinationDataType.length >= sourceDataType.length)
                        {
                            MessageType = enumMessageType.Success;
                            return;
                        }
                        break;
                    case "varchar":
                        // The same length rule as char. varchar(50) into varchar(50) is Success,
                        // and varchar(50) into varchar(40) breaks out and ends as Warning.
                        if (destinationDataType.length >= sourceDataType.length)
                        {
                            MessageType = enumMessageType.Success;
                            return;
                        }
                        break;
                    case "nchar":
                        // Lengths are compared as stored for the two columns, with no conversion
                        // between units: nchar(20) into nchar(20) passes and nchar(20) into
                        // nchar(19) breaks out to Warning.
                        if (destinationDataType.length >= sourceDataType.length)
                        {
                            MessageType = enumMessageType.Success;
                            return;
                        }
                        break;
                    case "nvarchar":
                        // nvarchar(100) into nvarchar(100) or longer is Success; nvarchar(100)
                        // into nvarchar(80) breaks out and ends as Warning.
                        if (destinationDataType.length >= sourceDataType.length)
                        {
                            MessageType = enumMessageType.Success;
                            return;
                        }
                        break;
                    case "binary":
                        // binary follows the length rule of the character types: binary(16) into
                        // binary(16) passes, binary(16) into binary(8) breaks out to Warning.
                        if (destinationDataType.length >= sourceDataType.length)
                        {
                            MessageType = enumMessageType.Success;
                            return;
                        }
                        break;
                    case "varbinary":
                        // varbinary(200) into varbinary(100) breaks out to Warning; into
                        // varbinary(200) or more it is Success.
                        if (destinationDataType.length >= sourceDataType.length)
                        {
                            MessageType = enumMessageType.Success;
                            return;
                        }
                        break;
                    case "numeric":
                        // Numeric and decimal need a destination with at least as many digits
                        // before and after the point. Example: numeric(10,2) to numeric(18,4)
                        // passes. numeric(10,2) to numeric(10,4) breaks out and ends as Warning.
                        if (sourceDataType.numericPrecesion - sourceDataType.numericScale <= destinationDataType.numericPrecesion - destinationDataType.numericScale && sourceDataType.numericScale <= destinationDataType.numericScale)
                        {
                            MessageType = enumMessageType.Success;
                            return;
                        }
                        break;
                    case "decimal":
                        // Decimal uses the same two checks as numeric. Example: decimal(5,0) into
                        // decimal(6,2) leaves 4 digits before the point against 5 needed, so it
                        // breaks out and ends as Warning even though the precision grew.
                        if (sourceDataType.numericPrecesion - sourceDataType.numericScale <= destinationDataType.numericPrecesion - destinationDataType.numericScale && sourceDataType.numericScale <= destinationDataType.numericScale)
                        {
                            MessageType = enumMessageType.Success;
                            return;
                        }
                        break;
                    // Any other same-name pair, for example int into int, datetime into datetime
                    // or xml into xml, is Success without looking at length, precision or scale.
                    default:
                        MessageType = enumMessageType.Success;
                        return;
                }

                // Reached only through a break above: a shorter character or binary destination,
                // or a numeric or decimal destination with fewer digits before or after the point.
                MessageType = enumMessageType.Warning;
                return;
            }

            #region DIFFERENT DATA TYPES

            // Reached only when the two names differ. The lowercased source name selects a block;
            // a source name matched by no case leaves MessageType at the Success set on entry.
            switch (sourceDataType.dataTypeName.ToLower())
            {
                #region ------------------------ Source DataType is [CHAR] / [VARCHAR] / [NCHAR] / [NVARCHAR] -----------------------------

                // Character sources. Another character type is judged by length alone, text and
                // ntext take any length, numeric destinations warn, and date, time, identifier,
                // xml and spatial destinations are Errors.
                case "char":
                case "varchar":
                case "nchar":
                case "nvarchar":

                    // The destination name is lowercased as well, so within this block "VarChar"
                    // and "varchar" pick the same case.
                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "char":
                        case "nchar":
                        case "varchar":
                        case "nvarchar":
                            // Lengths of the four character types are compared as stored,
                            // whichever of them is on each side: nvarchar(20) into char(20) is
                            // Success, nvarchar(20) into varchar(19) is Warning.
                            if (destinationDataType.length >= sourceDataType.length)
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }

                        // text and ntext are Success whatever the source length, so no length is
                        // read here.
                        case "text":
                        case "ntext":
                            MessageType = enumMessageType.Success;
                            return;

                        // Every numeric destination gives Warning without looking at precision,
                        // scale or the source length.
                        case "tinyint":
                        case "smallint":
                        case "int":
                        case "bigint":
                        case "decimal":
                        case "numeric":
                        case "smallmoney":
                        case "money":
                        case "float":
                        case "real":
                            MessageType = enumMessageType.Warning;
                            return;

                        // Each date and time destination, and timestamp, is an Error for a
                        // character source.
                        case "datetime":
                        case "datetime2":
                        case "smalldatetime":
                        case "date":
                        case "time":
                        case "datetimeoffset":
                        case "timestamp":
                            MessageType = enumMessageType.Error;
                            return;

                        case "sql_variant":
                            // Only the source length is read; the destination's own length plays
                            // no part. A source of length 8000 is Success, and one of length 8001
                            // is Warning.
                            if (sourceDataType.length <= 8000)
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }

                        // Identifier, xml and spatial destinations are Errors for a character
                        // source.
                        case "uniqueidentifier":
                        case "xml":
                        case "geography":
                        case "geometry":
                        case "hierarchyid":
                            MessageType = enumMessageType.Error;
                            return;

                        // Destinations not listed above, among them bit, binary, varbinary and
                        // image, are Errors.
                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion

                #region ------------------------ Source DataType is [TEXT] / [NTEXT] -----------------------------

                // text and ntext sources. Any character destination warns regardless of its
                // length, text and ntext are Success, and the default makes every other
                // destination an Error, including sql_variant and xml.
                case "text":
                case "ntext":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        // No length is compared: a text source into nvarchar(4000) is Warning, the
                        // same as into nvarchar(1).
                        case "char":
                        case "nchar":
                        case "varchar":
                        case "nvarchar":
                            MessageType = enumMessageType.Warning;
                            return;

                        case "text":
                        case "ntext":
                            MessageType = enumMessageType.Success;
                            return;

                        // Covers every numeric, binary, date, identifier and sql_variant
                        // destination.
                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion

                #region ------------------------ Source DataType is [BIT] -----------------------------

                // bit source. The listed binary, date, identifier, xml and spatial destinations
                // are Errors; the default makes every other destination Success.
                case "bit":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        // timestamp is in this list, so bit into timestamp is an Error.
                        case "binary":
                        case "varbinary":
                        case "image":
                        case "datetime":
                        case "datetime2":
                        case "smalldatetime":
                        case "date":
                        case "time":
                        case "datetimeoffset":
                        case "timestamp":
                        case "uniqueidentifier":
                        case "xml":
                        case "geography":
                        case "geometry":
                        case "hierarchyid":
                            MessageType = enumMessageType.Error;
                            return;

                        // Character types of any length, text, every numeric type and sql_variant
                        // all land here and are Success; no length or precision is read.
                        default:
                            MessageType = enumMessageType.Success;
                            return;
                    }
                #endregion

                #region ------------------------ Source DataType is [BINARY] / [VARBINARY] -----------------------------

                // binary and varbinary sources. Another binary type is judged by length, image
                // takes any length, and every other destination is an Error.
                case "binary":
                case "varbinary":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "binary":
                        case "varbinary":
                            // binary(16) into varbinary(16) or longer is Success; binary(16) into
                            // varbinary(8) is Warning.
                            if (destinationDataType.length >= sourceDataType.length)
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }

                        // image has no length compared, so any binary or varbinary source is
                        // Success into it.
                        case "image":
                            MessageType = enumMessageType.Success;
                            return;

                        // Character, text, numeric, date and sql_variant destinations all fall
                        // here and are Errors.
                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion

                #region ------------------------ Source DataType is [IMAGE] -----------------------------

                // image source. binary and varbinary warn whatever their length, image is Success,
                // and anything else is an Error.
                case "image":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        // No length is read for either side, so image into varbinary(8000) warns
                        // the same as into binary(1).
                        case "binary":
                        case "varbinary":
                            MessageType = enumMessageType.Warning;
                            return;

                        case "image":
                            MessageType = enumMessageType.Success;
                            return;

                        // Covers character and text destinations too, so image into nvarchar is an
                        // Error.
                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion

                #region ------------------------ Source DataType is [TINYINT] -----------------------------

                // tinyint source. Character destinations depend on length, text and all numeric
                // types are Success, and binary, bit, date, identifier, xml and spatial
                // destinations are Errors.
                case "tinyint":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "char":
                        case "varchar":
                        case "nchar":
                        case "nvarchar":
                            // A length of 3 or more is Success and 2 or less is Warning; the Jet
                            // byte blocks split at the same length.
                            if (destinationDataType.length >= 3)
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }

                        case "text":
                        case "ntext":
                            MessageType = enumMessageType.Success;
                            return;

                        // bit is listed with the binary types here, so tinyint into bit is an
                        // Error rather than a Warning.
                        case "bit":
                        case "binary":
                        case "varbinary":
                        case "image":
                            MessageType = enumMessageType.Error;
                            return;

                        // Every numeric destination is Success, with no check of decimal precision
                        // or scale.
                        case "tinyint":
                        case "smallint":
                        case "int":
                        case "bigint":
                        case "decimal":
                        case "numeric":
                        case "smallmoney":
                        case "money":
                        case "float":
                        case "real":
                            MessageType = enumMessageType.Success;
                            return;

                        case "datetime":
                        case "datetime2":
                        case "smalldatetime":
                        case "date":
                        case "time":
                        case "datetimeoffset":
                        case "timestamp":
                            MessageType = enumMessageType.Error;
                            return;

                        // sql_variant takes a tinyint with no further check.
                        case "sql_variant":
                            MessageType = enumMessageType.Success;
                            return;

                        case "uniqueidentifier":
                        case "xml":
                        case "geography":
                        case "geometry":
                        case "hierarchyid":
                            MessageType = enumMessageType.Error;
                            return;

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion

                #region ------------------------ Source DataType is [SMALLINT] -----------------------------

                // smallint source. Character destinations depend on length, tinyint warns, wider
                // integers and the money and approximate types are Success, and decimal and
                // numeric depend on the digits the destination keeps before the point.
                case "smallint":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "char":
                        case "varchar":
                        case "nchar":
                        case "nvarchar":
                            // Strictly greater than 5: a length of 6, enough for -32768, is
                            // Success and a length of 5 is Warning, as in the Jet short blocks.
                            if (destinationDataType.length > 5)
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }

                        case "text":
                        case "ntext":
                            MessageType = enumMessageType.Success;
                            return;

                        case "bit":
                        case "binary":
                        case "varbinary":
                        case "image":
                            MessageType = enumMessageType.Error;
                            return;

                        // tinyint is the only integer destination that warns for a smallint
                        // source.
                        case "tinyint":
                            MessageType = enumMessageType.Warning;
                            return;

                        // smallint, int and bigint are Success with no check.
                        case "smallint":
                        case "int":
                        case "bigint":
                            MessageType = enumMessageType.Success;
                            return;

                        case "decimal":
                        case "numeric":
                            // The source precision must fit in the digits the destination keeps
                            // before the point. The result depends on the precision stored for
                            // the smallint source. Example: source precision 5 into decimal(5,0)
                            // is Success and into decimal(5,2) is Warning.
                            if (sourceDataType.numericPrecesion <= destinationDataType.numericPrecesion - destinationDataType.numericScale)
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }

                        // smallmoney, money, float and real are Success with no precision check.
                        case "smallmoney":
                        case "money":
                        case "float":
                        case "real":
                            MessageType = enumMessageType.Success;
                            return;

                        case "datetime":
                        case "datetime2":
                        case "smalldatetime":
                        case "date":
                        case "time":
                        case "datetimeoffset":
                        case "timestamp":
                            MessageType = enumMessageType.Error;
                            return;

                        case "sql_variant":
                            MessageType = enumMessageType.Success;
                            return;

                        case "uniqueidentifier":
                        case "xml":
                        case "geography":
                        case "geometry":
                        case "hierarchyid":
                            MessageType = enumMessageType.Error;
                            return;

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion

                #region ------------------------ Source DataType is [INT] -----------------------------

                // int source. Character destinations depend on length, smaller integers warn,
                // decimal and numeric depend on precision, and the money and approximate types are
                // split case by case.
                case "int":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "char":
                        case "varchar":
                        case "nchar":
                        case "nvarchar":
                            // Strictly greater than 10: a length of 11 is Success and 10 is
                            // Warning, the same split as the Jet long blocks, which warn below 11.
                            if (destinationDataType.length > 10)
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }

                        case "text":
                        case "ntext":
                            MessageType = enumMessageType.Success;
                            return;

                        case "bit":
                        case "binary":
                        case "varbinary":
                        case "image":
                            MessageType = enumMessageType.Error;
                            return;

                        // tinyint and smallint warn without any range check on the values.
                        case "tinyint":
                        case "smallint":
                            MessageType = enumMessageType.Warning;
                            return;

                        // int and bigint take an int source with no check.
                        case "int":
                        case "bigint":
                            MessageType = enumMessageType.Success;
                            return;

                        case "decimal":
                        case "numeric":
                            // The same rule as the smallint block. Example: source precision 10
                            // into numeric(12,2) is Success, and into numeric(10,2) is Warning.
                            if (sourceDataType.numericPrecesion <= destinationDataType.numericPrecesion - destinationDataType.numericScale)
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }

                        // smallmoney warns for an int source while money, the next case, is
                        // Success.
                        case "smallmoney":
                            MessageType = enumMessageType.Warning;
                            return;

                        case "money":
                            MessageType = enumMessageType.Success;
                            return;

                        // float warns for an int source while real, two cases below, is Success;
                        // each is decided by its own case.
                        case "float":
                            MessageType = enumMessageType.Warning;
                            return;

                        case "real":
                            MessageType = enumMessageType.Success;
                            return;

                        case "datetime":
                        case "datetime2":
                        case "smalldatetime":
                        case "date":
                        case "time":
                        case "datetimeoffset":
                        case "timestamp":
                            MessageType = enumMessageType.Error;
                            return;

                        case "sql_variant":
                            MessageType = enumMessageType.Success;
                            return;

                        case "uniqueidentifier":
                        case "xml":
                        case "geography":
                        case "geometry":
                        case "hierarchyid":
                            MessageType = enumMessageType.Error;
                            return;

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion

                #region ------------------------ Source DataType is [BIGINT] -----------------------------

                // bigint source. Character destinations depend on length, every narrower integer
                // warns, decimal and numeric depend on precision, and all four money and
                // approximate types warn.
                case "bigint":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "char":
                        case "varchar":
                        case "nchar":
                        case "nvarchar":
                            // Strictly greater than 19: a length of 20 is Success and 19 is
                            // Warning, matching the SQL Server to Jet bigint block, which warns
                            // below 20.
                            if (destinationDataType.length > 19)
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }

                        case "text":
                        case "ntext":
                            MessageType = enumMessageType.Success;
                            return;

                        case "bit":
                        case "binary":
                        case "varbinary":
                        case "image":
                            MessageType = enumMessageType.Error;
                            return;

                        // tinyint, smallint and int all warn; only bigint, the next case, is
                        // Success.
                        case "tinyint":
                        case "smallint":
                        case "int":
                            MessageType = enumMessageType.Warning;
                            return;

                        case "bigint":
                            MessageType = enumMessageType.Success;
                            return;

                        case "decimal":
                        case "numeric":
                            // Written destination-first but the same as the smallint and int
                            // blocks: the destination's digits before the point must reach the
                            // source precision.
                            if (destinationDataType.numericPrecesion - destinationDataType.numericScale >= sourceDataType.numericPrecesion)
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }

                        // Unlike the int block, none of these four is Success for a bigint source.
                        case "smallmoney":
                        case "money":
                        case "float":
                        case "real":
                            MessageType = enumMessageType.Warning;
                            return;

                        case "datetime":
                        case "datetime2":
                        case "smalldatetime":
                        case "date":
                        case "time":
                        case "datetimeoffset":
                        case "timestamp":
                            MessageType = enumMessageType.Error;
                            return;

                        case "sql_variant":
                            MessageType = enumMessageType.Success;
                            return;

                        case "uniqueidentifier":
                        case "xml":
                        case "geography":
                        case "geometry":
                        case "hierarchyid":
                            MessageType = enumMessageType.Error;
                            return;

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion

                #region ------------------------ Source DataType is [DECIMAL] / [NUMERIC] -----------------------------

                // decimal and numeric sources whose names differ, for example decimal into
                // numeric. Character destinations compare precision with length, integer and
                // approximate destinations warn, and decimal and numeric compare digits before the
                // point and scale.
                case "decimal":
                case "numeric":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "char":
                        case "varchar":
                        case "nchar":
                        case "nvarchar":
                            // The source precision is compared with the destination length and the
                            // scale is ignored: decimal(10,2) into varchar(10) is Success, into
                            // varchar(9) it is Warning.
                            if (sourceDataType.numericPrecesion <= destinationDataType.length)
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }

                        case "text":
                        case "ntext":
                            MessageType = enumMessageType.Success;
                            return;

                        case "bit":
                        case "binary":
                        case "varbinary":
                        case "image":
                            MessageType = enumMessageType.Error;
                            return;

                        // Every integer destination warns, even when the source scale is 0 and the
                        // precision would fit.
                        case "tinyint":
                        case "smallint":
                        case "int":
                        case "bigint":
                            MessageType = enumMessageType.Warning;
                            return;

                        case "decimal":
                        case "numeric":
                            // The digits before the point and the scale must both fit. Example:
                            // decimal(10,2) into decimal(12,2) is Success. decimal(10,2) into
                            // decimal(12,1) is Warning because the scale shrinks, and into
                            // decimal(10,4) it is Warning because fewer digits stay before the
                            // point.
                            if (sourceDataType.numericPrecesion - sourceDataType.numericScale <= destinationDataType.numericPrecesion - destinationDataType.numericScale && sourceDataType.numericScale <= destinationDataType.numericScale)
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }

                        // The money and approximate types warn with no precision check.
                        case "smallmoney":
                        case "money":
                        case "float":
                        case "real":
                            MessageType = enumMessageType.Warning;
                            return;

                        case "datetime":
                        case "datetime2":
                        case "smalldatetime":
                        case "date":
                        case "time":
                        case "datetimeoffset":
                        case "timestamp":
                            MessageType = enumMessageType.Error;
                            return;

                        case "sql_variant":
                            MessageType = enumMessageType.Success;
                            return;

                        case "uniqueidentifier":
                        case "xml":
                        case "geography":
                        case "geometry":
                        case "hierarchyid":
                            MessageType = enumMessageType.Error;
                            return;

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion

                #region ------------------------ Source DataType is [SMALLMONEY] -----------------------------

                // smallmoney source. Character destinations depend on length, every integer and
                // binary destination is an Error, decimal and numeric depend on the stored
                // precision and scale, and money types are Success.
                case "smallmoney":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "char":
                        case "varchar":
                        case "nchar":
                        case "nvarchar":
                            // Strictly greater than 12: a length of 13 is Success and 12 is
                            // Warning.
                            if (destinationDataType.length > 12)
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }

                        case "text":
                        case "ntext":
                            MessageType = enumMessageType.Success;
                            return;

                        // Integer destinations are Errors here, where an int or bigint source only
                        // warns into smaller integers.
                        case "bit":
                        case "binary":
                        case "varbinary":
                        case "image":
                        case "tinyint":
                        case "smallint":
                        case "int":
                        case "bigint":
                            MessageType = enumMessageType.Error;
                            return;

                        case "decimal":
                        case "numeric":
                            // The same test as the decimal block, using whatever precision and
                            // scale are stored for the smallmoney source.
                            if (sourceDataType.numericPrecesion - sourceDataType.numericScale <= destinationDataType.numericPrecesion - destinationDataType.numericScale && sourceDataType.numericScale <= destinationDataType.numericScale)
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }

                        // smallmoney and money both take a smallmoney source with no check.
                        case "smallmoney":
                        case "money":
                            MessageType = enumMessageType.Success;
                            return;

                        // float and real warn for a smallmoney source.
                        case "float":
                        case "real":
                            MessageType = enumMessageType.Warning;
                            return;

                        case "datetime":
                        case "datetime2":
                        case "smalldatetime":
                        case "date":
                        case "time":
                        case "datetimeoffset":
                        case "timestamp":
                            MessageType = enumMessageType.Error;
                            return;

                        case "sql_variant":
                            MessageType = enumMessageType.Success;
                            return;

                        case "uniqueidentifier":
                        case "xml":
                        case "geography":
                        case "geometry":
                        case "hierarchyid":
                            MessageType = enumMessageType.Error;
                            return;

                        // Returns without assigning, so a destination name not listed in this
                        // block reports the Success assigned on entry rather than an Error.
                        default:
                            return;
                    }
                #endregion

                #region ------------------------ Source DataType is [MONEY] -----------------------------

                // money source. Character destinations depend on length, integer and binary
                // destinations are Errors, decimal and numeric depend on stored precision and
                // scale, smallmoney warns and money is Success.
                case "money":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "char":
                        case "varchar":
                        case "nchar":
                        case "nvarchar":
                            // Strictly greater than 21: a length of 22 is Success and 21 is
                            // Warning.
                            if (destinationDataType.length > 21)
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }

                        case "text":
                        case "ntext":
                            MessageType = enumMessageType.Success;
                            return;

                        // bit and every integer destination are Errors for a money source.
                        case "bit":
                        case "binary":
                        case "varbinary":
                        case "image":
                        case "tinyint":
                        case "smallint":
                        case "int":
                        case "bigint":
                            MessageType = enumMessageType.Error;
                            return;

                        case "decimal":
                        case "numeric":
                            // The same test as the decimal block, applied to the stored values
                            // for the money source.
                            if (sourceDataType.numericPrecesion - sourceDataType.numericScale <= destinationDataType.numericPrecesion - destinationDataType.numericScale && sourceDataType.numericScale <= destinationDataType.numericScale)
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }

                        // smallmoney warns for a money source; money into money is settled by the
                        // same-name block unless the two names differ in case.
                        case "smallmoney":
                            MessageType = enumMessageType.Warning;
                            return;

                        case "money":
                            MessageType = enumMessageType.Success;
                            return;

                        case "float":
                        case "real":
                            MessageType = enumMessageType.Warning;
                            return;

                        case "datetime":
                        case "datetime2":
                        case "smalldatetime":
                        case "date":
                        case "time":
                        case "datetimeoffset":
                        case "timestamp":
                            MessageType = enumMessageType.Error;
                            return;

                        case "sql_variant":
                            MessageType = enumMessageType.Success;
                            return;

                        case "uniqueidentifier":
                        case "xml":
                        case "geography":
                        case "geometry":
                        case "hierarchyid":
                            MessageType = enumMessageType.Error;
                            return;

                        // Returns without assigning, so a destination name not listed here keeps
                        // the Success set on entry.
                        default:
                            return;
                    }
                #endregion

                #region ------------------------ Source DataType is [REAL] -----------------------------

                // real source. Character destinations depend on length, integer and binary
                // destinations are Errors, decimal and numeric compare stored precision and scale,
                // and money and approximate destinations are Success.
                case "real":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "char":
                        case "varchar":
                        case "nchar":
                        case "nvarchar":
                            // Strictly greater than 15: a length of 16 is Success and 15 is
                            // Warning.
                            if (destinationDataType.length > 15)
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }

                        case "text":
                        case "ntext":
                            MessageType = enumMessageType.Success;
                            return;

                        // Integer destinations are Errors for a real source, not Warnings.
                        case "bit":
                        case "binary":
                        case "varbinary":
                        case "image":
                        case "tinyint":
                        case "smallint":
                        case "int":
                        case "bigint":
                            MessageType = enumMessageType.Error;
                            return;

                        case "decimal":
                        case "numeric":
                            // The stored precision and scale are each compared with the
                            // destination's.
                            if (sourceDataType.numericPrecesion <= destinationDataType.numericPrecesion && sourceDataType.numericScale <= destinationDataType.numericScale)
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }

                        // smallmoney, money, float and real are each Success with no precision
                        // check.
                        case "smallmoney":
                        case "money":
                        case "float":
                        case "real":
                            MessageType = enumMessageType.Success;
                            return;

                        case "datetime":
                        case "datetime2":
                        case "smalldatetime":
                        case "date":
                        case "time":
                        case "datetimeoffset":
                        case "timestamp":
                            MessageType = enumMessageType.Error;
                            return;

                        case "sql_variant":
                            MessageType = enumMessageType.Success;
                            return;

                        case "uniqueidentifier":
                        case "xml":
                        case "geography":
                        case "geometry":
                        case "hierarchyid":
                            MessageType = enumMessageType.Error;
                            return;

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion

                #region ------------------------ Source DataType is [FLOAT] -----------------------------

                // float source. The length needed in a character destination depends on the stored
                // source precision; integer and binary destinations are Errors, and real,
                // smallmoney and money warn.
                case "float":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "char":
                        case "varchar":
                        case "nchar":
                        case "nvarchar":
                            // The stored precision chooses the length needed. Below 24 the
                            // destination must be longer than 15; from 24 up it must be longer
                            // than 24. Example: precision 53 into varchar(24) is Warning and into
                            // varchar(25) Success; precision 10 into varchar(16) is Success.
                            if (sourceDataType.numericPrecesion < 24)
                            {
                                if (destinationDataType.length > 15)
                                {
                                    MessageType = enumMessageType.Success;
                                    return;
                                }
                                else
                                {
                                    MessageType = enumMessageType.Warning;
                                    return;
                                }
                            }
                            else
                            {
                                // Precision 24 itself takes this branch, so it needs a length of
                                // 25 or more.
                                if (destinationDataType.length > 24)
                                {
                                    MessageType = enumMessageType.Success;
                                    return;
                                }
                                else
                                {
                                    MessageType = enumMessageType.Warning;
                                    return;
                                }
                            }

                        case "text":
                        case "ntext":
                            MessageType = enumMessageType.Success;
                            return;

                        case "bit":
                        case "binary":
                        case "varbinary":
                        case "image":
                        case "tinyint":
                        case "smallint":
                        case "int":
                        case "bigint":
                            MessageType = enumMessageType.Error;
                            return;

                        case "decimal":
                        case "numeric":
                            // Precision and scale are each compared with the destination's. If the
                            // stored precision is 53, any decimal destination with a precision
                            // below 53 gives Warning, whatever the scales.
                            if (sourceDataType.numericPrecesion <= destinationDataType.numericPrecesion && sourceDataType.numericScale <= destinationDataType.numericScale)
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }

                        // smallmoney and money warn for a float source.
                        case "smallmoney":
                        case "money":
                            MessageType = enumMessageType.Warning;
                            return;

                        // float is Success here; it is reached when the names differ only in case,
                        // since same-name pairs are settled earlier.
                        case "float":
                            MessageType = enumMessageType.Success;
                            return;

                        // real warns for a float source, while real into float is Success in the
                        // real block above.
                        case "real":
                            MessageType = enumMessageType.Warning;
                            return;

                        case "datetime":
                        case "datetime2":
                        case "smalldatetime":
                        case "date":
                        case "time":
                        case "datetimeoffset":
                        case "timestamp":
                            MessageType = enumMessageType.Error;
                            return;

                        case "sql_variant":
                            MessageType = enumMessageType.Success;
                            return;

                        case "uniqueidentifier":
                        case "xml":
                        case "geography":
                        case "geometry":
                        case "hierarchyid":
                            MessageType = enumMessageType.Error;
                            return;

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion

                #region ------------------------ Source DataType is [DATETIME] -----------------------------

                // datetime source. Character destinations depend on length, numeric and binary
                // destinations are Errors, and date and time destinations are split by what each
                // can hold.
                case "datetime":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "char":
                        case "varchar":
                        case "nchar":
                        case "nvarchar":
                            // Strictly greater than 23: a length of 24 is Success and 23 is
                            // Warning.
                            if (destinationDataType.length > 23)
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }

                        case "text":
                        case "ntext":
                            MessageType = enumMessageType.Success;
                            return;

                        // Every numeric, bit and binary destination is an Error for a datetime
                        // source.
                        case "bit":
                        case "binary":
                        case "varbinary":
                        case "image":
                        case "tinyint":
                        case "smallint":
                        case "int":
                        case "bigint":
                        case "decimal":
                        case "numeric":
                        case "smallmoney":
                        case "money":
                        case "float":
                        case "real":
                            MessageType = enumMessageType.Error;
                            return;

                        // datetime2 is Success along with datetime.
                        case "datetime":
                        case "datetime2":
                            MessageType = enumMessageType.Success;
                            return;

                        // smalldatetime, date and time warn for a datetime source.
                        case "smalldatetime":
                        case "date":
                        case "time":
                            MessageType = enumMessageType.Warning;
                            return;

                        // datetimeoffset is Success for a datetime source.
                        case "datetimeoffset":
                            MessageType = enumMessageType.Success;
                            return;

                        case "timestamp":
                            MessageType = enumMessageType.Error;
                            return;

                        case "sql_variant":
                            MessageType = enumMessageType.Success;
                            return;

                        case "uniqueidentifier":
                        case "xml":
                        case "geography":
                        case "geometry":
                        case "hierarchyid":
                            MessageType = enumMessageType.Error;
                            return;

                        // Returns without assigning, so an unlisted destination keeps the Success
                        // set on entry.
                        default:
                            return;
                    }
                #endregion

                #region ------------------------ Source DataType is [DATETIME2] -----------------------------

                // datetime2 source. The same layout as the datetime block with a longer character
                // threshold and datetime itself moved to Warning.
                case "datetime2":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "char":
                        case "varchar":
                        case "nchar":
                        case "nvarchar":
                            // Strictly greater than 27: a length of 28 is Success and 27 is
                            // Warning.
                            if (destinationDataType.length > 27)
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }

                        case "text":
                        case "ntext":
                            MessageType = enumMessageType.Success;
                            return;

                        case "bit":
                        case "binary":
                        case "varbinary":
                        case "image":
                        case "tinyint":
                        case "smallint":
                        case "int":
                        case "bigint":
                        case "decimal":
                        case "numeric":
                        case "smallmoney":
                        case "money":
                        case "float":
                        case "real":
                            MessageType = enumMessageType.Error;
                            return;

                        // datetime warns for a datetime2 source, while datetime into datetime2 is
                        // Success in the block above.
                        case "datetime":
                            MessageType = enumMessageType.Warning;
                            return;

                        case "datetime2":
                            MessageType = enumMessageType.Success;
                            return;

                        // smalldatetime, date and time warn as in the datetime block.
                        case "smalldatetime":
                        case "date":
                        case "time":
                            MessageType = enumMessageType.Warning;
                            return;

                        case "datetimeoffset":
                            MessageType = enumMessageType.Success;
                            return;

                        case "timestamp":
                            MessageType = enumMessageType.Error;
                            return;

                        case "sql_variant":
                            MessageType = enumMessageType.Success;
                            return;

                        case "uniqueidentifier":
                        case "xml":
                        case "geography":
                        case "geometry":
                        case "hierarchyid":
                            MessageType = enumMessageType.Error;
                            return;

                        // Returns without assigning; an unlisted destination keeps the Success set
                        // on entry.
                        default:
                            return;
                    }
                #endregion

                #region ------------------------ Source DataType is [SMALLDATETIME] -----------------------------

                // smalldatetime source. Character destinations need more than 19 characters,
                // numeric and binary destinations are Errors, wider date types are Success, and
                // date and time warn.
                case "smalldatetime":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "char":
                        case "varchar":
                        case "nchar":
                        case "nvarchar":
                            // A length of 20 is Success and 19 is Warning; the bigint block splits
                            // at the same length.
                            if (destinationDataType.length > 19)
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }

                        case "text":
                        case "ntext":
                            MessageType = enumMessageType.Success;
                            return;

                        case "bit":
                        case "binary":
                        case "varbinary":
                        case "image":
                        case "tinyint":
                        case "smallint":
                        case "int":
                        case "bigint":
                        case "decimal":
                        case "numeric":
                        case "smallmoney":
                        case "money":
                        case "float":
                        case "real":
                            MessageType = enumMessageType.Error;
                            return;

                        // datetime, datetime2 and smalldatetime are Success for a smalldatetime
                        // source.
                        case "datetime":
                        case "datetime2":
                        case "smalldatetime":
                            MessageType = enumMessageType.Success;
                            return;

                        // date and time warn for a smalldatetime source.
                        case "date":
                        case "time":
                            MessageType = enumMessageType.Warning;
                            return;

                        case "datetimeoffset":
                            MessageType = enumMessageType.Success;
                            return;

                        case "timestamp":
                            MessageType = enumMessageType.Error;
                            return;

                        case "sql_variant":
                            MessageType = enumMessageType.Success;
                            return;

                        case "uniqueidentifier":
                        case "xml":
                        case "geography":
                        case "geometry":
                        case "hierarchyid":
                            MessageType = enumMessageType.Error;
                            return;

                        // Returns without assigning; an unlisted destination keeps the Success set
                        // on entry.
                        default:
                            return;
                    }
                #endregion

                #region ------------------------ Source DataType is [DATE] -----------------------------

                // date source. Character destinations need more than 10 characters, numeric and
                // binary destinations are Errors, every date-bearing destination is Success, and
                // time warns.
                case "date":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "char":
                        case "varchar":
                        case "nchar":
                        case "nvarchar":
                            // A length of 11 is Success and 10 is Warning.
                            if (destinationDataType.length > 10)
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }

                        case "text":
                        case "ntext":
                            MessageType = enumMessageType.Success;
                            return;

                        case "bit":
                        case "binary":
                        case "varbinary":
                        case "image":
                        case "tinyint":
                        case "smallint":
                        case "int":
                        case "bigint":
                        case "decimal":
                        case "numeric":
                        case "smallmoney":
                        case "money":
                        case "float":
                        case "real":
                            MessageType = enumMessageType.Error;
                            return;

                        // Each destination that holds a date is Success, from smalldatetime up to
                        // datetime2.
                        case "datetime":
                        case "datetime2":
                        case "smalldatetime":
                        case "date":
                            MessageType = enumMessageType.Success;
                            return;

                        // time warns for a date source.
                        case "time":
                            MessageType = enumMessageType.Warning;
                            return;

                        case "datetimeoffset":
                            MessageType = enumMessageType.Success;
                            return;

                        case "timestamp":
                            MessageType = enumMessageType.Error;
                            return;

                        case "sql_variant":
                            MessageType = enumMessageType.Success;
                            return;

                        case "uniqueidentifier":
                        case "xml":
                        case "geography":
                        case "geometry":
                        case "hierarchyid":
                            MessageType = enumMessageType.Error;
                            return;

                        // Returns without assigning; an unlisted destination keeps the Success set
                        // on entry.
                        default:
                            return;
                    }
                #endregion

                #region ------------------------ Source DataType is [TIME] -----------------------------

                // time source. Character destinations need more than 16 characters, numeric and
                // binary destinations are Errors, date-and-time destinations warn, and date is an
                // Error.
                case "time":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "char":
                        case "varchar":
                        case "nchar":
                        case "nvarchar":
                            // A length of 17 is Success and 16 is Warning.
                            if (destinationDataType.length > 16)
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }

                        case "text":
                        case "ntext":
                            MessageType = enumMessageType.Success;
                            return;

                        case "bit":
                        case "binary":
                        case "varbinary":
                        case "image":
                        case "tinyint":
                        case "smallint":
                        case "int":
                        case "bigint":
                        case "decimal":
                        case "numeric":
                        case "smallmoney":
                        case "money":
                        case "float":
                        case "real":
                            MessageType = enumMessageType.Error;
                            return;

                        // datetime, datetime2 and smalldatetime warn for a time source.
                        case "datetime":
                        case "datetime2":
                        case "smalldatetime":
                            MessageType = enumMessageType.Warning;
                            return;

                        // date is an Error for a time source, while date into time is a Warning in
                        // the date block.
                        case "date":
                            MessageType = enumMessageType.Error;
                            return;

                        // time appears here only when the two names differ in case, since
                        // identical names are settled by the same-name block at the top.
                        case "time":
                        case "datetimeoffset":
                            MessageType = enumMessageType.Warning;
                            return;

                        case "timestamp":
                            MessageType = enumMessageType.Error;
                            return;

                        case "sql_variant":
                            MessageType = enumMessageType.Success;
                            return;

                        case "uniqueidentifier":
                        case "xml":
                        case "geography":
                        case "geometry":
                        case "hierarchyid":
                            MessageType = enumMessageType.Error;
                            return;

                        // Returns without assigning; an unlisted destination keeps the Success set
                        // on entry.
                        default:
                            return;
                    }
                #endregion

                #region ------------------------ Source DataType is [DATETIMEOFFSET] -----------------------------

                // datetimeoffset source. Character destinations need more than 23 characters,
                // numeric, binary, datetime and smalldatetime destinations are Errors, and
                // datetime2, date and time warn.
                case "datetimeoffset":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "char":
                        case "varchar":
                        case "nchar":
                        case "nvarchar":
                            // A length of 24 is Success and 23 is Warning, the same split as the
                            // datetime block.
                            if (destinationDataType.length > 23)
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }

                        case "text":
                        case "ntext":
                            MessageType = enumMessageType.Success;
                            return;

                        case "bit":
                        case "binary":
                        case "varbinary":
                        case "image":
                        case "tinyint":
                        case "smallint":
                        case "int":
                        case "bigint":
                        case "decimal":
                        case "numeric":
                        case "smallmoney":
                        case "money":
                        case "float":
                        case "real":
                        // datetime is listed with the Errors here, unlike the datetime2
                        // destination just below, which warns.
                        case "datetime":
                            MessageType = enumMessageType.Error;
                            return;

                        // datetime2 warns for a datetimeoffset source.
                        case "datetime2":
                            MessageType = enumMessageType.Warning;
                            return;

                        // smalldatetime is an Error for a datetimeoffset source.
                        case "smalldatetime":
                            MessageType = enumMessageType.Error;
                            return;

                        // date and time warn for a datetimeoffset source.
                        case "date":
                        case "time":
                            MessageType = enumMessageType.Warning;
                            return;

                        case "datetimeoffset":
                            MessageType = enumMessageType.Success;
                            return;

                        case "timestamp":
                            MessageType = enumMessageType.Error;
                            return;

                        case "sql_variant":
                            MessageType = enumMessageType.Success;
                            return;

                        case "uniqueidentifier":
                        case "xml":
                        case "geography":
                        case "geometry":
                        case "hierarchyid":
                            MessageType = enumMessageType.Error;
                            return;

                        // Returns without assigning; an unlisted destination keeps the Success set
                        // on entry.
                        default:
                            return;
                    }
                #endregion

                #region ------------------------ Source DataType is [TIMESTAMP] -----------------------------

                // timestamp source. Character destinations need more than 18 characters, text,
                // ntext and image are Success, and anything else is an Error.
                case "timestamp":

                    // The destination name is switched on as given, without ToLower, so only
                    // lowercase names match these cases; a name such as "VARCHAR" takes the
                    // default and is an Error.
                    switch (destinationDataType.dataTypeName)
                    {
                        case "char":
                        case "nchar":
                        case "varchar":
                        case "nvarchar":
                            // A length of 19 is Success and 18 is Warning.
                            if (destinationDataType.length > 18)
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }

                        // text, ntext and image take a timestamp source with no length check.
                        case "text":
                        case "ntext":
                        case "image":
                            MessageType = enumMessageType.Success;
                            return;

                        // Includes binary and varbinary, which are Errors for a timestamp source.
                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion

                #region ------------------------ Source DataType is [SQL_VARIANT] -----------------------------

                // sql_variant source. sql_variant is Success, text, ntext and timestamp are
                // Errors, and the default makes every other destination a Warning.
                case "sql_variant":

                    // Matches the destination name as given, without ToLower, so an uppercase name
                    // such as "SQL_VARIANT" takes the default and warns.
                    switch (destinationDataType.dataTypeName)
                    {
                        case "sql_variant":
                            MessageType = enumMessageType.Success;
                            return;

                        // text, ntext and timestamp are the only destinations that are Errors for
                        // a sql_variant source.
                        case "text":
                        case "ntext":
                        case "timestamp":
                            MessageType = enumMessageType.Error;
                            return;

                        // Every other destination warns, whether a character, numeric, date,
                        // binary or spatial type, or a name not known elsewhere in this method.
                        default:
                            MessageType = enumMessageType.Warning;
                            return;
                    }
                #endregion

                #region ------------------------ Source DataType is [UNIQUEIDENTIFIER] -----------------------------

                // uniqueidentifier source. Character destinations are judged on a three-way length
                // split, text, ntext and sql_variant are Success, and anything else is an Error.
                case "uniqueidentifier":

                    // Matches the destination name as given, without ToLower, so only lowercase
                    // names reach the character and text cases.
                    switch (destinationDataType.dataTypeName)
                    {
                        case "char":
                        case "nchar":
                        case "varchar":
                        case "nvarchar":
                            // Three tiers: longer than 38 is Success, 29 to 38 is Warning, and 28
                            // or less is an Error. Example: 39 is Success, 36 is Warning, 28 is
                            // Error.
                            if (destinationDataType.length > 38)
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }
                            else if (destinationDataType.length > 28)
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Error;
                                return;
                            }

                        // text, ntext and sql_variant are Success with no length check.
                        case "text":
                        case "ntext":
                        case "sql_variant":
                            MessageType = enumMessageType.Success;
                            return;

                        // Includes binary, so uniqueidentifier into binary(16) is an Error.
                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion

                #region ------------------------ Source DataType is [XML] -----------------------------

                // xml source. Character destinations warn whatever their length, text, ntext, xml
                // and sql_variant are Success, and anything else is an Error.
                case "xml":

                    // Matches the destination name as given, without ToLower, so an uppercase name
                    // takes the default and is an Error.
                    switch (destinationDataType.dataTypeName)
                    {
                        case "char":
                        case "varchar":
                        case "nchar":
                        case "nvarchar":
                            // No length is read, so nvarchar(1) and nvarchar(4000) both warn.
                            MessageType = enumMessageType.Warning;
                            return;

                        // xml appears here only when the names differ, for example "xml" against
                        // "XML", which the case-sensitive same-name test treats as different.
                        case "text":
                        case "ntext":
                        case "xml":
                        case "sql_variant":
                            MessageType = enumMessageType.Success;
                            return;

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion

                #region ------------------------ Source DataType is [HIERARCHYID] -----------------------------

                // hierarchyid source. Character destinations warn, text, ntext, sql_variant,
                // hierarchyid and image are Success, and anything else is an Error.
                case "hierarchyid":

                    switch (destinationDataType.dataTypeName)
                    {
                        case "char":
                        case "varchar":
                        case "nchar":
                        case "nvarchar":
                            MessageType = enumMessageType.Warning;
                            return;

                        case "text":
                        case "ntext":
                        case "sql_variant":
                        case "hierarchyid":
                        // image takes a hierarchyid source with no length check, while binary and
                        // varbinary fall to the default and are Errors.
                        case "image":
                            MessageType = enumMessageType.Success;
                            return;

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion

                #region ------------------------ Source DataType is [GEOMETRY] -----------------------------

                // geometry source. Character destinations warn, text, ntext, sql_variant, geometry
                // and image are Success, and anything else, including geography, is an Error.
                case "geometry":

                    switch (destinationDataType.dataTypeName)
                    {
                        case "char":
                        case "varchar":
                        case "nchar":
                        case "nvarchar":
                            MessageType = enumMessageType.Warning;
                            return;

                        case "text":
                        case "ntext":
                        case "sql_variant":
                        case "geometry":
                        // image is Success for a geometry source; binary and varbinary are Errors
                        // through the default.
                        case "image":
                            MessageType = enumMessageType.Success;
                            return;

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion

                #region ------------------------ Source DataType is [GEOGRAPHY] -----------------------------

                // geography source. Character destinations warn, text, ntext, sql_variant,
                // geography and image are Success, and anything else, including geometry, is an
                // Error.
                case "geography":

                    switch (destinationDataType.dataTypeName)
                    {
                        case "char":
                        case "varchar":
                        case "nchar":
                        case "nvarchar":
                            MessageType = enumMessageType.Warning;
                            return;

                        case "text":
                        case "ntext":
                        case "sql_variant":
                        case "geography":
                        // image is Success; the destination name is matched without ToLower, so
                        // "IMAGE" takes the default and is an Error.
                        case "image":
                            MessageType = enumMessageType.Success;
                            return;

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
            }
            #endregion
        }

        #endregion

        #region JetOleDb - JetOleDb

        /// <summary>
        /// Rates a Jet OLE DB source column against a Jet OLE DB destination, using the Jet type
        /// names such as longtext, short, long, single, double, currency, guid and the binary
        /// kinds. Same-name pairs are settled first, case-insensitively; other pairs go through a
        /// switch on the lowercased source name. A source name no case matches leaves the Success
        /// set on entry.
        /// </summary>
        internal void compareJetToJetDataType(structDataTypeInfo sourceDataType, structDataTypeInfo destinationDataType, out enumMessageType MessageType)
        {
            // Any path that returns without assigning, and any unlisted source type, reports this
            // Success.
            MessageType = enumMessageType.Success;

            // OrdinalIgnoreCase makes "LongText" and "longtext" the same name. Every path in this
            // block returns, so the per-source switch below decides only pairs whose names differ.
            if (sourceDataType.dataTypeName.Equals(destinationDataType.dataTypeName, StringComparison.OrdinalIgnoreCase))
            {
                // Only varchar, bigbinary and varbinary compare lengths; every other same-name
                // pair is Success.
                switch (destinationDataType.dataTypeName.ToLower())
                {
                    case "varchar":
                    case "bigbinary":
                    case "varbinary":
                        // A destination at least as long as the source is Success: varchar(100)
                        // into varchar(255) passes, varchar(255) into varchar(100) is Warning.
                        if (sourceDataType.length <= destinationDataType.length)
                        {
                            MessageType = enumMessageType.Success;
                            return;
                        }
                        else
                        {
                            MessageType = enumMessageType.Warning;
                            return;
                        }
                    // For example long into long, currency into currency or guid into guid is
                    // Success with no size check.
                    default:
                        MessageType = enumMessageType.Success;
                        return;
                }
            }

            // Both names are lowercased before matching, so the cases below need only lowercase
            // spellings.
            switch (sourceDataType.dataTypeName.ToLower())
            {
                #region ------------------------ Source DataType is [VARCHAR] -----------------------------
                // varchar source. longtext is Success, every number type warns whatever its size,
                // and the default makes datetime, bit, guid and the binary kinds Errors.
                case "varchar":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "longtext":
                            MessageType = enumMessageType.Success;
                            return;

                        // No length or precision is read; a varchar of any length into byte warns
                        // the same as into double.
                        case "byte":
                        case "short":
                        case "long":
                        case "single":
                        case "double":
                        case "decimal":
                        case "currency":
                            MessageType = enumMessageType.Warning;
                            return;

                        // Covers datetime, bit, guid and the binary kinds, and any name not
                        // listed.
                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [LONGTEXT] -----------------------------
                // longtext source. varchar warns whatever its length, the number types other than
                // byte warn, and everything else is an Error.
                case "longtext":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "varchar":
                            MessageType = enumMessageType.Warning;
                            return;

                        case "longtext":
                            MessageType = enumMessageType.Success;
                            return;

                        // byte is not in this list, so longtext into byte falls to the default and
                        // is an Error.
                        case "short":
                        case "long":
                        case "single":
                        case "double":
                        case "decimal":
                        case "currency":
                            MessageType = enumMessageType.Warning;
                            return;

                        // Includes byte, datetime, bit, guid and the binary kinds.
                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [SHORT] -----------------------------
                // short source. varchar depends on length, longtext and the other number types are
                // Success, and the default makes byte, bit, datetime, guid and binary destinations
                // Errors.
                case "short":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "varchar":
                            // Less than 6 warns, so a length of 6 is Success and 5 is Warning, the
                            // same split as the SQL Server smallint blocks.
                            if (destinationDataType.length < 6)
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }

                        // byte is not listed, so short into byte falls to the default and is an
                        // Error.
                        case "longtext":
                        case "short":
                        case "long":
                        case "single":
                        case "double":
                        case "decimal":
                        case "currency":
                            MessageType = enumMessageType.Success;
                            return;

                        // Covers byte, bit, datetime, guid and the binary kinds.
                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [LONG] -----------------------------
                // long source. varchar depends on length, longtext and long are Success, short and
                // the fractional and currency types warn, and the rest are Errors.
                case "long":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "varchar":
                            // Less than 11 warns, so a length of 11 is Success and 10 is Warning.
                            if (destinationDataType.length < 11)
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }

                        case "longtext":
                            MessageType = enumMessageType.Success;
                            return;

                        // short warns for a long source; byte falls to the default and is an
                        // Error.
                        case "short":
                            MessageType = enumMessageType.Warning;
                            return;

                        case "long":
                            MessageType = enumMessageType.Success;
                            return;

                        // single, double, decimal and currency all warn for a long source.
                        case "single":
                        case "double":
                        case "decimal":
                        case "currency":
                            MessageType = enumMessageType.Warning;
                            return;

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [SINGLE] -----------------------------
                // single source. varchar depends on length, longtext, single, decimal and double
                // are Success, short, long and currency warn, and the rest are Errors.
                case "single":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "varchar":
                            // Less than 15 warns, so a length of 15 is Success and 14 is Warning.
                            if (destinationDataType.length < 15)
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }

                        case "longtext":
                            MessageType = enumMessageType.Success;
                            return;

                        // short and long warn for a single source; byte falls to the default and
                        // is an Error.
                        case "short":
                        case "long":
                            MessageType = enumMessageType.Warning;
                            return;

                        // single reaches this case only when the names differ in case, since the
                        // case-insensitive same-name test settles the rest.
                        case "single":
                        case "decimal":
                        case "double":
                            MessageType = enumMessageType.Success;
                            return;

                        // currency warns for a single source.
                        case "currency":
                            MessageType = enumMessageType.Warning;
                            return;

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [DOUBLE] -----------------------------
                // double source. varchar depends on length, longtext, decimal and double are
                // Success, and short, long, single and currency warn.
                case "double":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "varchar":
                            // Less than 24 warns, so a length of 24 is Success and 23 is Warning.
                            if (destinationDataType.length < 24)
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }

                        case "longtext":
                            MessageType = enumMessageType.Success;
                            return;

                        // short, long and single warn for a double source; byte falls to the
                        // default and is an Error.
                        case "short":
                        case "long":
                        case "single":
                            MessageType = enumMessageType.Warning;
                            return;

                        // decimal is Success for a double source with no precision or scale check.
                        case "decimal":
                        case "double":
                            MessageType = enumMessageType.Success;
                            return;

                        case "currency":
                            MessageType = enumMessageType.Warning;
                            return;

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [DECIMAL] -----------------------------
                // decimal source. varchar depends on length, longtext is Success, the other number
                // types except byte warn, and the rest are Errors.
                case "decimal":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "varchar":
                            // Less than 38 warns, so a length of 38 is Success and 37 is Warning;
                            // precision and scale are not read.
                            if (destinationDataType.length < 38)
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }

                        case "longtext":
                            MessageType = enumMessageType.Success;
                            return;

                        // short, long, single and double all warn for a decimal source; byte is an
                        // Error through the default.
                        case "short":
                        case "long":
                        case "single":
                        case "double":
                            MessageType = enumMessageType.Warning;
                            return;

                        case "decimal":
                            MessageType = enumMessageType.Success;
                            return;

                        case "currency":
                            MessageType = enumMessageType.Warning;
                            return;

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [CURRENCY] -----------------------------
                // currency source. varchar depends on length, longtext is Success, the other
                // number types except byte warn, and the rest are Errors.
                case "currency":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "varchar":
                            // Less than 20 warns, so a length of 20 is Success and 19 is Warning.
                            if (destinationDataType.length < 20)
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }

                        case "longtext":
                            MessageType = enumMessageType.Success;
                            return;

                        // short, long, single, double and decimal all warn for a currency source.
                        case "short":
                        case "long":
                        case "single":
                        case "double":
                        case "decimal":
                            MessageType = enumMessageType.Warning;
                            return;

                        case "currency":
                            MessageType = enumMessageType.Success;
                            return;

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [DATETIME] -----------------------------
                // datetime source. varchar depends on length, longtext is Success, and any other
                // destination, including every number type, is an Error.
                case "datetime":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "varchar":
                            // Less than 23 warns, so a length of 23 is Success and 22 is Warning.
                            if (destinationDataType.length < 23)
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }

                        // datetime is reached only when the names differ in case; the
                        // case-insensitive same-name test settles the rest.
                        case "longtext":
                        case "datetime":
                            MessageType = enumMessageType.Success;
                            return;

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [BIT] -----------------------------
                // bit source. A too-short varchar is an Error rather than a Warning, longtext and
                // the number types other than byte are Success, and the rest are Errors.
                case "bit":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "varchar":
                            // Strictly greater than 1: a length of 2 is Success, and a length of 1
                            // or less is an Error.
                            if (destinationDataType.length > 1)
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Error;
                                return;
                            }

                        // byte is not listed, so bit into byte falls to the default and is an
                        // Error.
                        case "longtext":
                        case "short":
                        case "long":
                        case "single":
                        case "double":
                        case "decimal":
                        case "currency":
                        case "bit":
                            MessageType = enumMessageType.Success;
                            return;

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [BYTE] -----------------------------
                // byte source. varchar depends on length, longtext is Success, and the default
                // makes every other destination an Error, including short, long and the other
                // number types.
                case "byte":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "varchar":
                            // Less than 3 warns, so a length of 3 is Success and 2 is Warning.
                            if (destinationDataType.length < 3)
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }

                        case "longtext":
                            MessageType = enumMessageType.Success;
                            return;

                        // Every number type lands here, so byte into short or long is an Error in
                        // this method.
                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [GUID] -----------------------------
                // guid source. varchar is judged on a three-way length split, longtext is Success,
                // and anything else is an Error.
                case "guid":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "varchar":
                            // Longer than 38 is Success, 29 to 38 is Warning, and 28 or less is an
                            // Error. Example: 39 is Success, 36 is Warning, 28 is Error.
                            if (destinationDataType.length > 38)
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }
                            else if (destinationDataType.length > 28)
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Error;
                                return;
                            }

                        // guid is reached only when the names differ in case; other guid pairs are
                        // settled at the top.
                        case "longtext":
                        case "guid":
                            MessageType = enumMessageType.Success;
                            return;

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [VARBINARY] -----------------------------
                // varbinary source whose destination name differs from it. Every binary kind is
                // Success, with no length check, and anything else is an Error.
                case "varbinary":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        // Lengths are not compared here: varbinary(510) into bigbinary(10) is
                        // Success. The length check runs only in the same-name block at the top.
                        case "varbinary":
                        case "bigbinary":
                        case "longbinary":
                            MessageType = enumMessageType.Success;
                            return;

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [BIGBINARY] -----------------------------
                // bigbinary source. varbinary warns, bigbinary and longbinary are Success, and
                // anything else is an Error.
                case "bigbinary":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        // No length is read, so a bigbinary of any size into varbinary warns.
                        case "varbinary":
                            MessageType = enumMessageType.Warning;
                            return;

                        case "bigbinary":
                        case "longbinary":
                            MessageType = enumMessageType.Success;
                            return;

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [LONGBINARY] -----------------------------
                // longbinary source. varbinary and bigbinary warn, longbinary is Success, and
                // anything else is an Error.
                case "longbinary":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        // Both shorter binary kinds warn whatever their length.
                        case "varbinary":
                        case "bigbinary":
                            MessageType = enumMessageType.Warning;
                            return;

                        case "longbinary":
                            MessageType = enumMessageType.Success;
                            return;

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
            }
        }

        #endregion

        #region Oracle - Oracle

        /// <summary>
        /// Reports Success for every pair; neither structDataTypeInfo argument is read.
        /// </summary>
        internal void compareOracleToOracleDataType(structDataTypeInfo sourceDataType, structDataTypeInfo destinationDataType, out enumMessageType MessageType)
        {
            MessageType = enumMessageType.Success;
        }

        #endregion

        #region SQL - JetOleDb

        /// <summary>
        /// Rates a SQL Server source type against a Jet OLE DB destination type. There is no
        /// same-name step, so every pair goes through the switch on the lowercased source name, and
        /// inside it on the lowercased Jet destination name. A source name no case matches leaves
        /// the Success assigned on entry.
        /// </summary>
        internal void compareSqlToJetOleDb(structDataTypeInfo sourceDataType, structDataTypeInfo destinationDataType, out enumMessageType MessageType)
        {
            // Any unlisted source type, such as sql_variant spelled another way, returns with this
            // Success.
            MessageType = enumMessageType.Success;

            // SQL Server names on this side and Jet names on the other, so a shared spelling like
            // varchar or decimal is resolved by the source block, not by comparing the two names.
            switch (sourceDataType.dataTypeName.ToLower())
            {
                #region ------------------------ Source DataType is [CHAR] / [NCHAR] / [VARCHAR] / [NVARCHAR] -----------------------------
                // Character sources. varchar depends on length, longtext is Success, every number
                // type warns, datetime, bit, guid and the binary kinds are Errors, and the default
                // warns.
                case "char":
                case "nchar":
                case "varchar":
                case "nvarchar":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "varchar":
                            // The source length must not exceed the destination's: nvarchar(100)
                            // into varchar(255) is Success, into varchar(50) it is Warning.
                            if (sourceDataType.length <= destinationDataType.length)
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }

                        case "longtext":
                            MessageType = enumMessageType.Success;
                            return;

                        // No length or precision is read; any character source into any Jet number
                        // type warns.
                        case "byte":
                        case "short":
                        case "long":
                        case "single":
                        case "double":
                        case "decimal":
                        case "currency":
                            MessageType = enumMessageType.Warning;
                            return;

                        // These six Jet types are Errors for a character source.
                        case "datetime":
                        case "bit":
                        case "guid":
                        case "bigbinary":
                        case "varbinary":
                        case "longbinary":
                            MessageType = enumMessageType.Error;
                            return;

                        // Any destination name not listed above, including names Jet does not use,
                        // gives Warning rather than an Error.
                        default:
                            MessageType = enumMessageType.Warning;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [TEXT] / [NTEXT] -----------------------------
                // text and ntext sources. longtext is Success, the listed date, bit, guid and
                // binary types are Errors, and the default makes every other destination a
                // Warning.
                case "text":
                case "ntext":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "longtext":
                            MessageType = enumMessageType.Success;
                            return;

                        case "datetime":
                        case "bit":
                        case "guid":
                        case "bigbinary":
                        case "varbinary":
                        case "longbinary":
                            MessageType = enumMessageType.Error;
                            return;

                        // Covers varchar of any length and every number type, which warn for a
                        // text source.
                        default:
                            MessageType = enumMessageType.Warning;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [BIT] -----------------------------
                // bit source. varchar depends on length, longtext and every number type are
                // Success, the listed date, guid and binary types are Errors, and the default
                // warns.
                case "bit":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "varchar":
                            // Less than 1 is an Error, so a varchar of length 1 or more is
                            // Success; only 0 or a negative value gives the Error.
                            if (destinationDataType.length < 1)
                            {
                                MessageType = enumMessageType.Error;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }

                        case "longtext":
                        case "byte":
                        case "short":
                        case "long":
                        case "single":
                        case "double":
                        case "decimal":
                        case "currency":
                        case "bit":
                            MessageType = enumMessageType.Success;
                            return;

                        case "datetime":
                        case "guid":
                        case "bigbinary":
                        case "varbinary":
                        case "longbinary":
                            MessageType = enumMessageType.Error;
                            return;

                        // Any unlisted destination name warns for a bit source.
                        default:
                            MessageType = enumMessageType.Warning;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [BINARY] / [VARBINARY] -----------------------------
                // binary and varbinary sources. No length is compared: bigbinary and varbinary
                // warn, longbinary is Success, and anything else is an Error.
                case "binary":
                case "varbinary":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        // A binary(4) source into varbinary(255) still warns, since lengths are
                        // not read.
                        case "bigbinary":
                        case "varbinary":
                            MessageType = enumMessageType.Warning;
                            return;

                        case "longbinary":
                            MessageType = enumMessageType.Success;
                            return;

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [IMAGE] -----------------------------
                // image source. Each Jet binary kind warns, longbinary included, and anything else
                // is an Error.
                case "image":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "bigbinary":
                        case "varbinary":
                        case "longbinary":
                            MessageType = enumMessageType.Warning;
                            return;

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [TINYINT] -----------------------------
                // tinyint source. varchar depends on length, longtext and every number type
                // including byte are Success, and the default makes every other destination an
                // Error.
                case "tinyint":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "varchar":
                            // Less than 3 warns, so a length of 3 is Success and 2 is Warning, as
                            // in the SQL Server tinyint block.
                            if (destinationDataType.length < 3)
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }

                        // byte is listed with the Successes here, so tinyint into byte passes.
                        case "longtext":
                        case "byte":
                        case "short":
                        case "long":
                        case "single":
                        case "double":
                        case "decimal":
                        case "currency":
                            MessageType = enumMessageType.Success;
                            return;

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [SMALLINT] -----------------------------
                // smallint source. varchar depends on length, longtext and the wider number types
                // are Success, byte warns, and anything else is an Error.
                case "smallint":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "varchar":
                            // Less than 6 warns, so length 6 is Success and 5 is Warning, as in
                            // the SQL Server to SQL Server smallint block.
                            if (destinationDataType.length < 6)
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }

                        case "longtext":
                            MessageType = enumMessageType.Success;
                            return;

                        // byte warns for a smallint source.
                        case "byte":
                            MessageType = enumMessageType.Warning;
                            return;

                        case "short":
                        case "long":
                        case "single":
                        case "double":
                        case "decimal":
                        case "currency":
                            MessageType = enumMessageType.Success;
                            return;

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [INT] -----------------------------
                // int source. varchar depends on length, longtext and long and wider types are
                // Success, byte and short warn, and anything else is an Error.
                case "int":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "varchar":
                            // Less than 11 warns, so a length of 11 is Success and 10 is Warning,
                            // the same split as the SQL Server int block.
                            if (destinationDataType.length < 11)
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }

                        case "longtext":
                            MessageType = enumMessageType.Success;
                            return;

                        // byte and short warn for an int source.
                        case "byte":
                        case "short":
                            MessageType = enumMessageType.Warning;
                            return;

                        case "long":
                        case "single":
                        case "double":
                        case "decimal":
                        case "currency":
                            MessageType = enumMessageType.Success;
                            return;

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [BIGINT] -----------------------------
                // bigint source. varchar depends on length, longtext is Success, every Jet number
                // type warns, and anything else is an Error.
                case "bigint":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "varchar":
                            // Less than 20 warns, so a length of 20 is Success and 19 is Warning.
                            if (destinationDataType.length < 20)
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }

                        case "longtext":
                            MessageType = enumMessageType.Success;
                            return;

                        // No Jet number type is Success for a bigint source; each of the seven
                        // warns.
                        case "byte":
                        case "short":
                        case "long":
                        case "single":
                        case "double":
                        case "decimal":
                        case "currency":
                            MessageType = enumMessageType.Warning;
                            return;

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [DECIMAL] -----------------------------
                // decimal source. varchar depends on length only, longtext is Success, byte, short
                // and long are Errors, and the fractional and currency types warn.
                case "decimal":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "varchar":
                            // Less than 38 warns, so a length of 38 is Success and 37 is Warning;
                            // the source precision and scale are not read.
                            if (destinationDataType.length < 38)
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }

                        case "longtext":
                            MessageType = enumMessageType.Success;
                            return;

                        // byte, short and long are Errors for a decimal source.
                        case "byte":
                        case "short":
                        case "long":
                            MessageType = enumMessageType.Error;
                            return;

                        // single, double, decimal and currency warn, with no precision or scale
                        // check.
                        case "single":
                        case "double":
                        case "decimal":
                        case "currency":
                            MessageType = enumMessageType.Warning;
                            return;

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [NUMERIC] -----------------------------
                // numeric source, handled apart from decimal: byte, short and long warn here
                // instead of being Errors.
                case "numeric":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "varchar":
                            // Less than 38 warns, so a length of 38 is Success and 37 is Warning.
                            if (destinationDataType.length < 38)
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }

                        case "longtext":
                            MessageType = enumMessageType.Success;
                            return;

                        // Every Jet number type warns for a numeric source.
                        case "byte":
                        case "short":
                        case "long":
                        case "single":
                        case "double":
                        case "decimal":
                        case "currency":
                            MessageType = enumMessageType.Warning;
                            return;

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [SMALLMONEY] -----------------------------
                // smallmoney source. varchar depends on length, longtext and the fractional and
                // currency types are Success, byte, short and long warn, and the rest are Errors.
                case "smallmoney":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "varchar":
                            // Less than 12 warns, so a length of 12 is Success and 11 is Warning.
                            if (destinationDataType.length < 12)
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }

                        case "longtext":
                            MessageType = enumMessageType.Success;
                            return;

                        // byte, short and long warn for a smallmoney source.
                        case "byte":
                        case "short":
                        case "long":
                            MessageType = enumMessageType.Warning;
                            return;

                        case "single":
                        case "double":
                        case "decimal":
                        case "currency":
                            MessageType = enumMessageType.Success;
                            return;

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [MONEY] -----------------------------
                // money source. varchar depends on length, longtext and currency are Success,
                // every other Jet number type warns, and the rest are Errors.
                case "money":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "varchar":
                            // Less than 21 warns, so a length of 21 is Success and 20 is Warning.
                            if (destinationDataType.length < 21)
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }

                        case "longtext":
                            MessageType = enumMessageType.Success;
                            return;

                        case "byte":
                        case "short":
                        case "long":
                        case "single":
                        case "double":
                        case "decimal":
                            MessageType = enumMessageType.Warning;
                            return;

                        // currency is the only number type that is Success for a money source.
                        case "currency":
                            MessageType = enumMessageType.Success;
                            return;

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [FLOAT] / [REAL] -----------------------------
                // float and real sources share one block. varchar depends on length, longtext is
                // Success, byte, short and long are Errors, and the fractional and currency types
                // warn.
                case "float":
                case "real":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "varchar":
                            // Less than 38 warns, so a length of 38 is Success and 37 is Warning,
                            // for float and real alike.
                            if (destinationDataType.length < 38)
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }

                        case "longtext":
                            MessageType = enumMessageType.Success;
                            return;

                        // byte, short and long are Errors for a float or real source.
                        case "byte":
                        case "short":
                        case "long":
                            MessageType = enumMessageType.Error;
                            return;

                        case "single":
                        case "double":
                        case "decimal":
                        case "currency":
                            MessageType = enumMessageType.Warning;
                            return;

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [DATETIME] / [DATETIME2] / [SMALLDATETIME] / [DATE] -----------------------------
                // datetime, datetime2, smalldatetime and date share one block. varchar depends on
                // length, longtext and datetime are Success, and anything else is an Error.
                case "datetime":
                case "datetime2":
                case "smalldatetime":
                case "date":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "varchar":
                            // Less than 27 warns, so a length of 27 is Success and 26 is Warning,
                            // whichever of the four source types it is.
                            if (destinationDataType.length < 27)
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }

                        case "longtext":
                        case "datetime":
                            MessageType = enumMessageType.Success;
                            return;

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [TIME] -----------------------------
                // time source. varchar depends on length, longtext is Success, datetime warns, and
                // anything else is an Error.
                case "time":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "varchar":
                            // Less than 15 warns, so a length of 15 is Success and 14 is Warning.
                            if (destinationDataType.length < 15)
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }

                        case "longtext":
                            MessageType = enumMessageType.Success;
                            return;

                        // datetime warns for a time source.
                        case "datetime":
                            MessageType = enumMessageType.Warning;
                            return;

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [DATETIMEOFFSET] -----------------------------
                // datetimeoffset source. varchar depends on length, longtext is Success, datetime
                // warns, and anything else is an Error.
                case "datetimeoffset":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "varchar":
                            // Less than 34 warns, so a length of 34 is Success and 33 is Warning.
                            if (destinationDataType.length < 34)
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }

                        case "longtext":
                            MessageType = enumMessageType.Success;
                            return;

                        case "datetime":
                            MessageType = enumMessageType.Warning;
                            return;

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [TIMESTAMP] -----------------------------
                // Every destination is an Error for a timestamp source; the destination name is
                // not read.
                case "timestamp":
                    MessageType = enumMessageType.Error;
                    return;
                #endregion
                #region ------------------------ Source DataType is [SQL_VARIANT] -----------------------------
                // sql_variant source. varchar and longtext warn, and every other destination is an
                // Error.
                case "sql_variant":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "varchar":
                        case "longtext":
                            MessageType = enumMessageType.Warning;
                            return;

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [UNIQUEIDENTIFIER] -----------------------------
                // uniqueidentifier source. varchar is judged on a three-way length split, longtext
                // and guid are Success, and anything else is an Error.
                case "uniqueidentifier":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "varchar":
                            // Longer than 38 is Success, 29 to 38 is Warning, and 28 or less is an
                            // Error, the same tiers as the guid and uniqueidentifier blocks
                            // elsewhere.
                            if (destinationDataType.length > 38)
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }
                            else if (destinationDataType.length > 28)
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Error;
                                return;
                            }

                        case "longtext":
                        case "guid":
                            MessageType = enumMessageType.Success;
                            return;

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [XML] -----------------------------
                // xml source. varchar warns whatever its length, longtext is Success, and anything
                // else is an Error.
                case "xml":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "varchar":
                            MessageType = enumMessageType.Warning;
                            return;

                        case "longtext":
                            MessageType = enumMessageType.Success;
                            return;

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [HIERARCHYID] / [GEOMETRY] / [GEOGRAPHY] -----------------------------
                // Each of these three source types is an Error for every destination; the
                // destination name is not read.
                case "hierarchyid":
                case "geometry":
                case "geography":
                    MessageType = enumMessageType.Error;
                    return;
                #endregion
            }
        }

        #endregion

        #region SQL - Oracle

        /// <summary>
        /// Reports Success for every pair; neither argument is read.
        /// </summary>
        internal void compareSqlToOracle(structDataTypeInfo sourceDataType, structDataTypeInfo destinationDataType, out enumMessageType MessageType)
        {
            MessageType = enumMessageType.Success;
        }

        /// <summary>
        /// Reports Success for every pair; neither argument is read.
        /// </summary>
        internal void compareOracleToSql(structDataTypeInfo sourceDataType, structDataTypeInfo destinationDataType, out enumMessageType MessageType)
        {
            MessageType = enumMessageType.Success;
        }

        #endregion

        #region JetOleDb - Oracle

        /// <summary>
        /// Reports Success for every pair; neither argument is read.
        /// </summary>
        internal void compareJetOleDbToOracle(structDataTypeInfo sourceDataType, structDataTypeInfo destinationDataType, out enumMessageType MessageType)
        {
            MessageType = enumMessageType.Success;
        }

        /// <summary>
        /// Reports Success for every pair; neither argument is read.
        /// </summary>
        internal void compareOracleToJetOleDb(structDataTypeInfo sourceDataType, structDataTypeInfo destinationDataType, out enumMessageType MessageType)
        {
            MessageType = enumMessageType.Success;
        }

        #endregion

        #region JetOleDb - SQL

        /// <summary>
        /// Rates a Jet OLE DB source type against a SQL Server destination type. It has no
        /// same-name step; every pair goes through the switch on the lowercased source name. It
        /// starts from Error, so a source name no case matches reports Error.
        /// </summary>
        internal void compareJetOleDbToSqlServer(structDataTypeInfo sourceDataType, structDataTypeInfo destinationDataType, out enumMessageType MessageType)
        {
            // Error, not Success: an unlisted source type returns with this value.
            MessageType = enumMessageType.Error;

            switch (sourceDataType.dataTypeName.ToLower())
            {
                #region ------------------------ Source DataType is [VARCHAR] -----------------------------
                // varchar source. text, ntext and sql_variant are Success, character destinations
                // depend on length, the listed binary, date, identifier and xml types are Errors,
                // and the default warns.
                case "varchar":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "text":
                        case "ntext":
                            MessageType = enumMessageType.Success;
                            return;

                        case "varchar":
                        case "nvarchar":
                        case "char":
                        case "nchar":
                            // Strictly greater: equal lengths warn. varchar(50) into nvarchar(50)
                            // is Warning, into nvarchar(51) it is Success.
                            if (destinationDataType.length > sourceDataType.length)
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }

                        // sql_variant takes a varchar source with no length check.
                        case "sql_variant":
                            MessageType = enumMessageType.Success;
                            return;

                        case "bit":
                        case "binary":
                        case "varbinary":
                        case "image":
                        case "datetime":
                        case "datetime2":
                        case "smalldatetime":
                        case "date":
                        case "time":
                        case "datetimeoffset":
                        case "timestamp":
                        case "uniqueidentifier":
                        case "xml":
                            MessageType = enumMessageType.Error;
                            return;

                        // Every numeric destination lands here and warns, as do names not listed,
                        // such as geography or hierarchyid.
                        default:
                            MessageType = enumMessageType.Warning;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [LONGTEXT] -----------------------------
                // longtext source. text, ntext and sql_variant are Success, the listed binary,
                // date, identifier and xml types are Errors, and the default warns.
                case "longtext":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "text":
                        case "ntext":
                        case "sql_variant":
                            MessageType = enumMessageType.Success;
                            return;

                        case "bit":
                        case "binary":
                        case "varbinary":
                        case "image":
                        case "datetime":
                        case "datetime2":
                        case "smalldatetime":
                        case "date":
                        case "time":
                        case "datetimeoffset":
                        case "timestamp":
                        case "uniqueidentifier":
                        case "xml":
                            MessageType = enumMessageType.Error;
                            return;

                        // Character destinations of any length land here and warn, as do all
                        // numeric destinations.
                        default:
                            MessageType = enumMessageType.Warning;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [BYTE] -----------------------------
                // byte source. text, ntext, sql_variant and every numeric destination are Success,
                // character destinations depend on length, and anything else is an Error.
                case "byte":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        // tinyint is listed, so byte into tinyint is Success, as is every wider
                        // numeric type.
                        case "text":
                        case "ntext":
                        case "sql_variant":
                        case "tinyint":
                        case "smallint":
                        case "int":
                        case "bigint":
                        case "decimal":
                        case "numeric":
                        case "smallmoney":
                        case "money":
                        case "float":
                        case "real":
                            MessageType = enumMessageType.Success;
                            return;

                        case "char":
                        case "nchar":
                        case "varchar":
                        case "nvarchar":
                            // Less than 3 warns, so a length of 3 is Success and 2 is Warning.
                            if (destinationDataType.length < 3)
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }

                        // bit, binary, date, identifier and xml destinations are Errors for a byte
                        // source.
                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [SHORT] -----------------------------
                // short source. text, ntext, sql_variant and the numeric types from smallint up
                // are Success, tinyint warns, character destinations depend on length, and the
                // rest are Errors.
                case "short":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "text":
                        case "ntext":
                        case "sql_variant":
                        case "smallint":
                        case "int":
                        case "bigint":
                        case "decimal":
                        case "numeric":
                        case "smallmoney":
                        case "money":
                        case "float":
                        case "real":
                            MessageType = enumMessageType.Success;
                            return;

                        // tinyint warns for a short source.
                        case "tinyint":
                            MessageType = enumMessageType.Warning;
                            return;

                        case "char":
                        case "nchar":
                        case "varchar":
                        case "nvarchar":
                            // Less than 6 warns, so a length of 6 is Success and 5 is Warning.
                            if (destinationDataType.length < 6)
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [LONG] -----------------------------
                // long source. int, bigint, money and the text types are Success, narrower and
                // fractional types warn, character destinations depend on length, and the rest are
                // Errors.
                case "long":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        // money is Success for a long source while smallmoney, below, warns.
                        case "text":
                        case "ntext":
                        case "sql_variant":
                        case "int":
                        case "bigint":
                        case "money":
                            MessageType = enumMessageType.Success;
                            return;

                        // float, real, decimal, numeric, smallmoney, smallint and tinyint all warn
                        // for a long source.
                        case "float":
                        case "real":
                        case "decimal":
                        case "numeric":
                        case "smallmoney":
                        case "smallint":
                        case "tinyint":
                            MessageType = enumMessageType.Warning;
                            return;

                        case "char":
                        case "nchar":
                        case "varchar":
                        case "nvarchar":
                            // Less than 11 warns, so a length of 11 is Success and 10 is Warning.
                            if (destinationDataType.length < 11)
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [SINGLE] -----------------------------
                // single source. The text types, sql_variant, float and real are Success,
                // character destinations depend on length, decimal and the money types warn, and
                // the rest are Errors.
                case "single":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "text":
                        case "ntext":
                        case "sql_variant":
                            MessageType = enumMessageType.Success;
                            return;

                        case "char":
                        case "nchar":
                        case "varchar":
                        case "nvarchar":
                            // At least 15: a length of 15 is Success and 14 is Warning.
                            if (destinationDataType.length >= 15)
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }

                        // float and real both take a single source with no precision check.
                        case "float":
                        case "real":
                            MessageType = enumMessageType.Success;
                            return;

                        case "decimal":
                        case "numeric":
                        case "money":
                        case "smallmoney":
                            MessageType = enumMessageType.Warning;
                            return;

                        // Integer destinations fall here and are Errors for a single source.
                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [DECIMAL] -----------------------------
                // decimal source. The text types and sql_variant are Success, character
                // destinations compare precision with length, decimal and numeric compare
                // precision and scale, and the money and approximate types warn.
                case "decimal":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "text":
                        case "ntext":
                        case "sql_variant":
                            MessageType = enumMessageType.Success;
                            return;

                        case "char":
                        case "nchar":
                        case "varchar":
                        case "nvarchar":
                            // Strictly less: a precision of 10 into a length of 10 warns, into a
                            // length of 11 it is Success. The scale is not read.
                            if (sourceDataType.numericPrecesion < destinationDataType.length)
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }

                        case "decimal":
                        case "numeric":
                            // The digits before the point and the scale must both fit, as in
                            // the SQL Server decimal block. Example: precision 10, scale 2 into
                            // decimal(12,2) is Success.
                            if (sourceDataType.numericPrecesion - sourceDataType.numericScale <= destinationDataType.numericPrecesion - destinationDataType.numericScale && sourceDataType.numericScale <= destinationDataType.numericScale)
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }

                        // smallmoney, money, float and real warn for a decimal source.
                        case "smallmoney":
                        case "money":
                        case "float":
                        case "real":
                            MessageType = enumMessageType.Warning;
                            return;

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [DOUBLE] -----------------------------
                // double source. The text types and sql_variant are Success, character
                // destinations depend on length, every non-integer numeric destination warns, and
                // the rest are Errors.
                case "double":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "text":
                        case "ntext":
                        case "sql_variant":
                            MessageType = enumMessageType.Success;
                            return;

                        case "char":
                        case "nchar":
                        case "varchar":
                        case "nvarchar":
                            // Strictly greater than 24: a length of 25 is Success and 24 is
                            // Warning.
                            if (destinationDataType.length > 24)
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }

                        // float warns here with the rest, so no numeric destination is Success for
                        // a double source.
                        case "decimal":
                        case "numeric":
                        case "smallmoney":
                        case "money":
                        case "float":
                        case "real":
                            MessageType = enumMessageType.Warning;
                            return;

                        // Integer destinations fall here and are Errors for a double source.
                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [CURRENCY] -----------------------------
                // currency source. text, ntext, money and sql_variant are Success, character
                // destinations depend on length, the other numeric types warn, and the rest are
                // Errors.
                case "currency":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "text":
                        case "ntext":
                        case "money":
                        case "sql_variant":
                            MessageType = enumMessageType.Success;
                            return;

                        case "varchar":
                        case "nvarchar":
                        case "char":
                        case "nchar":
                            // Strictly greater than 15: a length of 16 is Success and 15 is
                            // Warning.
                            if (destinationDataType.length > 15)
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }

                        // Every integer and every other fractional type warns for a currency
                        // source.
                        case "smallmoney":
                        case "real":
                        case "float":
                        case "numeric":
                        case "decimal":
                        case "bigint":
                        case "smallint":
                        case "int":
                        case "tinyint":
                            MessageType = enumMessageType.Warning;
                            return;

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [DATETIME] -----------------------------
                // datetime source. The text types, sql_variant and the datetime, datetime2,
                // smalldatetime and datetimeoffset types are Success, character destinations
                // depend on length, and the rest are Errors.
                case "datetime":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        // date and time are not listed, so datetime into date or time falls to the
                        // default and is an Error.
                        case "text":
                        case "ntext":
                        case "datetime":
                        case "datetime2":
                        case "smalldatetime":
                        case "datetimeoffset":
                        case "sql_variant":
                            MessageType = enumMessageType.Success;
                            return;

                        case "char":
                        case "nchar":
                        case "varchar":
                        case "nvarchar":
                            // Strictly greater than 27: a length of 28 is Success and 27 is
                            // Warning.
                            if (destinationDataType.length > 27)
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }

                        // Covers date, time, every numeric type and the binary types.
                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [BIT] -----------------------------
                // bit source. The listed identifier and date types are Errors, and the default
                // makes every other destination Success.
                case "bit":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "uniqueidentifier":
                        case "datetime":
                        case "datetime2":
                        case "smalldatetime":
                        case "date":
                        case "time":
                        case "datetimeoffset":
                        case "timestamp":
                            MessageType = enumMessageType.Error;
                            return;

                        // Character types of any length, numeric, binary, xml and spatial
                        // destinations, and names not listed, all land here and are Success.
                        default:
                            MessageType = enumMessageType.Success;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [BIGBINARY] -----------------------------
                // bigbinary source. varbinary, bigbinary and image are Success with no length
                // check, and anything else, binary included, is an Error.
                case "bigbinary":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "varbinary":
                        case "bigbinary":
                        case "image":
                            MessageType = enumMessageType.Success;
                            return;

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [VARBINARY] -----------------------------
                // varbinary source. binary, varbinary and image are Success with no length check,
                // and anything else is an Error.
                case "varbinary":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "binary":
                        case "varbinary":
                        case "image":
                            MessageType = enumMessageType.Success;
                            return;

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [LONGBINARY] -----------------------------
                // longbinary source. binary and varbinary warn whatever their length, image is
                // Success, and anything else is an Error.
                case "longbinary":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "binary":
                        case "varbinary":
                            MessageType = enumMessageType.Warning;
                            return;

                        case "image":
                            MessageType = enumMessageType.Success;
                            return;

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
                #region ------------------------ Source DataType is [GUID] -----------------------------
                // guid source. text, ntext, uniqueidentifier and sql_variant are Success,
                // character destinations are judged on a three-way length split, and anything else
                // is an Error.
                case "guid":

                    switch (destinationDataType.dataTypeName.ToLower())
                    {
                        case "text":
                        case "ntext":
                        case "uniqueidentifier":
                        case "sql_variant":
                            MessageType = enumMessageType.Success;
                            return;

                        case "varchar":
                        case "nvarchar":
                        case "char":
                        case "nchar":
                            // Longer than 38 is Success, 29 to 38 is Warning, and 28 or less is an
                            // Error. Example: nchar(39) is Success, nvarchar(36) is Warning,
                            // char(28) is Error.
                            if (destinationDataType.length > 38)
                            {
                                MessageType = enumMessageType.Success;
                                return;
                            }
                            else if (destinationDataType.length > 28)
                            {
                                MessageType = enumMessageType.Warning;
                                return;
                            }
                            else
                            {
                                MessageType = enumMessageType.Error;
                                return;
                            }

                        default:
                            MessageType = enumMessageType.Error;
                            return;
                    }
                #endregion
            }
        }

        #endregion

    }
}
