/*
 * Builds Infragistics ValueList objects holding data type names for SQL Server and Jet OLE DB
 * targets, and maps a .NET type name to a Jet column type name. Each item uses the same string as
 * both its data value and its display text, so a selected item reads back as the type name itself.
 * Every call creates a new list, so callers never share an instance. Every non-empty result of
 * ConvertADOToJetDataType is also an item in the list from GetJetOleDbDataType.
 */
using System;
using Infragistics.Win;

namespace WellaRia.ImportExportWizard.CompareDataTypeInfo
{
    internal static class DataTypeCollectionUtility
    {
        /// <summary>
        /// Adds 33 SQL Server type names in a fixed order, which is the order the items appear in
        /// the list.
        /// </summary>
        internal static ValueList GetSqlServerDataTypes()
        {
            ValueList valueList = new ValueList();
            valueList.ValueListItems.Add(new ValueListItem("char", "char"));
            valueList.ValueListItems.Add(new ValueListItem("nchar", "nchar"));
            valueList.ValueListItems.Add(new ValueListItem("varchar", "varchar"));
            valueList.ValueListItems.Add(new ValueListItem("nvarchar", "nvarchar"));
            valueList.ValueListItems.Add(new ValueListItem("text", "text"));
            valueList.ValueListItems.Add(new ValueListItem("ntext", "ntext"));
            valueList.ValueListItems.Add(new ValueListItem("bit", "bit"));
            valueList.ValueListItems.Add(new ValueListItem("binary", "binary"));
            valueList.ValueListItems.Add(new ValueListItem("varbinary", "varbinary"));
            valueList.ValueListItems.Add(new ValueListItem("image", "image"));
            valueList.ValueListItems.Add(new ValueListItem("tinyint", "tinyint"));
            valueList.ValueListItems.Add(new ValueListItem("smallint", "smallint"));
            valueList.ValueListItems.Add(new ValueListItem("int", "int"));
            valueList.ValueListItems.Add(new ValueListItem("bigint", "bigint"));
            valueList.ValueListItems.Add(new ValueListItem("decimal", "decimal"));
            valueList.ValueListItems.Add(new ValueListItem("numeric", "numeric"));
            valueList.ValueListItems.Add(new ValueListItem("smallmoney", "smallmoney"));
            valueList.ValueListItems.Add(new ValueListItem("money", "money"));
            valueList.ValueListItems.Add(new ValueListItem("float", "float"));
            valueList.ValueListItems.Add(new ValueListItem("real", "real"));
            valueList.ValueListItems.Add(new ValueListItem("datetime", "datetime"));
            valueList.ValueListItems.Add(new ValueListItem("datetime2", "datetime2"));
            valueList.ValueListItems.Add(new ValueListItem("smalldatetime", "smalldatetime"));
            valueList.ValueListItems.Add(new ValueListItem("date", "date"));
            valueList.ValueListItems.Add(new ValueListItem("time", "time"));
            valueList.ValueListItems.Add(new ValueListItem("datetimeoffset", "datetimeoffset"));
            valueList.ValueListItems.Add(new ValueListItem("timestamp", "timestamp"));
            valueList.ValueListItems.Add(new ValueListItem("sql_variant", "sql_variant"));
            valueList.ValueListItems.Add(new ValueListItem("uniqueidentifier", "uniqueidentifier"));
            valueList.ValueListItems.Add(new ValueListItem("xml", "xml"));
            valueList.ValueListItems.Add(new ValueListItem("hierarchyid", "hierarchyid"));
            valueList.ValueListItems.Add(new ValueListItem("geometry", "geometry"));
            valueList.ValueListItems.Add(new ValueListItem("geography", "geography"));

            return valueList;
        }

        /// <summary>
        /// Adds 15 Jet type names; these are the names ConvertADOToJetDataType can return.
        /// </summary>
        internal static ValueList GetJetOleDbDataType()
        {
            ValueList valueList = new ValueList();

            valueList.ValueListItems.Add(new ValueListItem("short", "short"));
            valueList.ValueListItems.Add(new ValueListItem("long", "long"));
            valueList.ValueListItems.Add(new ValueListItem("single", "single"));
            valueList.ValueListItems.Add(new ValueListItem("double", "double"));
            valueList.ValueListItems.Add(new ValueListItem("decimal", "decimal"));
            valueList.ValueListItems.Add(new ValueListItem("currency", "currency"));
            valueList.ValueListItems.Add(new ValueListItem("datetime", "datetime"));
            valueList.ValueListItems.Add(new ValueListItem("bit", "bit"));
            valueList.ValueListItems.Add(new ValueListItem("byte", "byte"));
            valueList.ValueListItems.Add(new ValueListItem("guid", "guid"));
            valueList.ValueListItems.Add(new ValueListItem("bigbinary", "bigbinary"));
            valueList.ValueListItems.Add(new ValueListItem("varbinary", "varbinary"));
            valueList.ValueListItems.Add(new ValueListItem("longbinary", "longbinary"));
            valueList.ValueListItems.Add(new ValueListItem("longtext", "longtext"));
            valueList.ValueListItems.Add(new ValueListItem("varchar", "varchar"));

            return valueList;
        }

        /// <summary>
        /// dataTypeName must be a name that Type.GetType can resolve, such as "System.Int32"; if it
        /// cannot be resolved, GetType returns null and reading Name throws. For a string type,
        /// columnSize chooses between varchar and longtext, and for every other type it is ignored.
        /// </summary>
        internal static string ConvertADOToJetDataType(string dataTypeName,int columnSize)
        {
            string dataType = string.Empty;
            Type type = Type.GetType(dataTypeName);

            // The switch uses the short type name in lower case, so the namespace is dropped:
            // "System.Int16" becomes "int16" and maps to "short".
            switch (type.Name.ToLower())
            {
                case "string":
                    // Strings longer than 255 become longtext; at 255 or below, the break leads to
                    // the varchar return after the switch. For example, size 300 gives longtext,
                    // while 255 and 50 both give varchar.
                    if (columnSize > 255)
                    {
                        return "longtext";
                    }
                    break;
                case "byte":
                    return "byte";
                case "int16":
                    return "short";
                case "int32":
                    return "long";
                // Int64 maps to the same Jet name as Int32.
                case "int64":
                    return "long";
                case "single":
                    return "single";
                case "double":
                    return "double";
                case "guid":
                    return "guid";
                // Decimal values map to currency rather than to the decimal item in the Jet list.
                case "decimal":
                    return "currency";
                case "datetime":
                    return "datetime";
                case "boolean":
                    return "bit";
                // The short name of a byte array type is "Byte[]", which becomes "byte[]" in lower
                // case.
                case "byte[]":
                    return "longbinary";
                default:
                   // dataType is still empty at this point, so unmatched types such as System.Char
                   // or System.TimeSpan return an empty string.
                   return dataType;
            }
            // Only the string case reaches this line, and only when columnSize is 255 or less.
            return "varchar";
        }

        /// <summary>
        /// Returns a new list that has no items.
        /// </summary>
        internal static ValueList GetOracleDataType()
        {
            ValueList valueList = new ValueList();


            return valueList;
        }
    }
}
