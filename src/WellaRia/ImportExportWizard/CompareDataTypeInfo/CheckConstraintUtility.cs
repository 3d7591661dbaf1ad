#region NameSpaces

using System;
using System.Resources;

#endregion NameSpaces

namespace WellaRia.ImportExportWizard.CompareDataTypeInfo
{
    /// <summary>
    /// Methods of this class are used to apply current datatype, length, precision and scale constraints.
    /// For example identity field can only be created on tinyint, smallint, int, bigint, decimal and numeric datatype.
    /// </summary>
    internal static class CheckConstraintUtility
    {
        /// <summary>
        /// This method check whether identity property can be set on given datatype in current version of SQL-Server
        /// </summary>
        /// <param name="currentDataType">Current DataType</param>
        /// <returns>True if identity property of a column can be set on given</returns>
        internal static bool IsValidIdentityDataType_SqlServer(string currentDataType)
        {
            // The type name is lowercased so the match ignores case; a null name throws before any
            // check is made.
            switch (currentDataType.ToLower())
            {
                case "tinyint":
                case "smallint":
                case "int":
                case "bigint":
                case "decimal":
                case "numeric":
                    // Decimal and numeric are accepted here regardless of scale, since no
                    // precision or scale is passed in.
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// This method validate that whether new key can be created on Current DataType.
        /// </summary>
        /// <param name="currentDataType">Current DataType</param>
        /// <param name="length">length for given datatype</param>
        /// <param name="message">If we did not allow to create new key on given datatype the message specify the reason of that</param>
        /// <returns>True if new key (Primary-Key or Unique-Key) can be created on given datatype and length, else false</returns>
        internal static bool IsValidUniqueDataType_SqlServer(string currentDataType, int length, out string message)
        {
            // The out parameter must be set on every path, and an empty string means no reason was
            // given.
            message = string.Empty;

            switch (currentDataType.ToLower())
            {
                case "image":
                case "text":
                case "ntext":
                case "sql_variant":
                case "xml":
                    // These types return false with the message left empty, so callers cannot rely
                    // on a message being present when the result is false.
                    return false;

                case "char":
                case "nchar":
                case "binary":
                    // A length of exactly 900 is accepted; only a greater one is refused.
                    if (length > 900)
                    {
                        message = string.Format("You can not create primary key or unique key on {0} datatype as length is greater than 900.", currentDataType);
                        return false;
                    }
                    break;

                case "varchar":
                case "nvarchar":
                case "varbinary":
                    //Someone via presses VAR(MAX) in above datatype then length would be -1. 
                    if (length == -1)
                    {
                        message = string.Format("You can not create primary key or unique key on {0} datatype as length is -1.", currentDataType);
                        return false;
                    }
                    else if (length > 900)
                    {
                        message = string.Format("You can not create primary key or unique key on {0} datatype as length is greater than 900.", currentDataType);
                        return false;
                    }
                    break;
            }

            // Any type not listed, including an unknown name, is accepted here, so a wrong
            // spelling lets a key through.
            return true;
        }

        /// <summary>
        /// This method check whether identity property can be set on given datatype in current version of MS-Access
        /// </summary>
        /// <param name="currentDataType">Current DataType</param>
        /// <returns>True if identity property of a column can be set on given</returns>
        internal static bool IsValidIdentityDataType_OleDb(string currentDataType)
        {
            switch (currentDataType.ToLower())
            {
                case "short":
                case "long":
                    // Only these two type names are accepted; all others, including unknown names,
                    // return false.
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// This method validate that whether new key can be created on Current DataType.
        /// </summary>
        /// <param name="currentDataType">Current DataType</param>
        /// <returns>True if new key (Primary-Key or Unique-Key) can be created on given datatype</returns>
        internal static bool IsValidUniqueDataType_OleDb(string currentDataType)
        {
            switch (currentDataType.ToLower())
            {
                case "longtext":
                case "longbinary":
                case "bigbinary":
                case "bit":
                    // These types return false without a reason, because this overload has no
                    // message parameter.
                    return false;
            }

            // As in the SQL Server version, any type not listed is accepted.
            return true;
        }
    }
}
