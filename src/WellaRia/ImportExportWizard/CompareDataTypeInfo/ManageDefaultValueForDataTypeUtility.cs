/*
 * Gives default length, precision and scale for a column data type, per database provider. A value
 * of -1 means that field has no default. The type name is matched without regard to case. SQL
 * Server sets defaults for character, binary and exact-numeric types, OleDb for three types, and
 * Oracle for none.
 */
using System;

namespace WellaRia.ImportExportWizard.CompareDataTypeInfo
{
    internal static class ManageDefaultValueForDataTypeUtility
    {
        internal static void getSqlServer_DefaultValue(string dataType, out int length, out int precision, out int scale)
        {
            // Every out value starts at -1, so an unknown type, or a field the matched type does
            // not use, comes back as -1; for example "int" returns (-1, -1, -1) and "varchar"
            // returns (50, -1, -1).
            length = precision = scale = -1;
            // dataType must not be null, since ToLower is called on it and would throw.
            switch (dataType.ToLower())
            {
                case "char":
                    length = 10;
                    break;
                case "nchar":
                    length = 10;
                    break;
                case "varchar":
                    length = 50;
                    break;
                case "nvarchar":
                    length = 50;
                    break;
                case "binary":
                    length = 50;
                    break;
                case "varbinary":
                    length = 50;
                    break;
                // Decimal and numeric get precision 18 and scale 0 while length stays -1, so
                // "DECIMAL" yields (-1, 18, 0).
                case "decimal":
                    precision = 18;
                    scale = 0;
                    break;
                case "numeric":
                    precision = 18;
                    scale = 0;
                    break;
                default:
                    break;
            }

        }

        internal static void getOleDb_DefaultValue(string dataType, out int length, out int precision, out int scale)
        {
            length = precision = scale = -1;
            switch (dataType.ToLower())
            {
                case "varchar":
                    length = 50;
                    break;
                case "bigbinary":
                    length = 50;
                    break;
                case "varbinary":
                    length = 50;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// dataType is not read here, so every Oracle type, and even null, returns -1 for all three
        /// values.
        /// </summary>
        internal static void getOracle_DefaultValue(string dataType, out int length, out int precision, out int scale)
        {
            length = precision = scale = -1;
        }
    }
}
