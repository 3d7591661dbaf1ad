/*
 * Decides, per provider and data type, which of length, precision and scale a user may edit in a
 * grid row, and the allowed length range. Each method first sets every flag to false and both
 * bounds to -1. A case-insensitive match on the type name then turns on whatever applies. Access
 * and SQL Server allow length edits for character and binary types, each with its own maximum. SQL
 * Server also allows precision and scale edits for decimal and numeric, and the Oracle method
 * leaves everything off.
 */
using System;

namespace WellaRia.ImportExportWizard.CompareDataTypeInfo
{
    internal static class ManageUltraGridRowEditable
    {
        /// <summary>
        /// Access never enables precision or scale; "VarChar" gives an editable length from 1 to
        /// 255, while an unmatched type such as "int" stays non-editable with maxLength -1 and
        /// minLength 1.
        /// </summary>
        internal static void CheckForEditable_Access(string dataTypeToBeChecked, out bool IsLengthEditable, out bool IsPrecesionEditable, out bool IsScaleEditable, out long maxLength, out int minLength)
        {
            IsLengthEditable = false;
            IsPrecesionEditable = false;
            IsScaleEditable = false;
            maxLength = minLength = -1;
            // A null type name throws here, because ToLower is called on it.
            switch (dataTypeToBeChecked.ToLower())
            {
                case "varchar":
                    IsLengthEditable = true;
                    maxLength = 255;
                    minLength = 1;
                    break;
                case "bigbinary":
                    IsLengthEditable = true;
                    maxLength = 4000;
                    minLength = 1;
                    break;
                case "varbinary":
                    IsLengthEditable = true;
                    maxLength = 510;
                    minLength = 1;
                    break;
                default:
                    minLength = 1;
                    break;
            }
        }

        internal static void ChecForEditable_SqlServer(string dataTypeToBeChecked, out bool IsLengthEditable, out bool IsPrecesionEditable, out bool IsScaleEditable, out long maxLength, out int minLength)
        {
            IsLengthEditable = false;
            IsPrecesionEditable = false;
            IsScaleEditable = false;
            maxLength = minLength = -1;
            switch (dataTypeToBeChecked.ToLower())
            {
                case "varchar":
                    // Single-byte character and binary types allow lengths up to 8000, while
                    // nvarchar and nchar allow up to 4000.
                    IsLengthEditable = true; maxLength = 8000; minLength = 1;
                    break;
                case "nvarchar":
                    IsLengthEditable = true; maxLength = 4000; minLength = 1;
                    break;
                case "char":
                    IsLengthEditable = true; maxLength = 8000; minLength = 1;
                    break;
                case "nchar":
                    IsLengthEditable = true; maxLength = 4000; minLength = 1;
                    break;
                case "binary":
                    IsLengthEditable = true; maxLength = 8000; minLength = 1;
                    break;
                case "varbinary":
                    IsLengthEditable = true; maxLength = 8000; minLength = 1;
                    break;
                // Decimal and numeric leave length off and set no bounds, so maxLength and
                // minLength both stay -1 for them.
                case "decimal":
                case "numeric":
                    IsPrecesionEditable = true; IsScaleEditable = true;
                    break;
                // Unmatched types get minLength 0 here, unlike the Access default of 1, and keep
                // maxLength -1.
                default:
                    minLength = 0;
                    break;
            }
        }

        /// <summary>
        /// The type name is not read, so every flag comes back false and both bounds -1.
        /// </summary>
        internal static void CheckForEditable_Oracle(string dataTypeToBeChecked, out bool IsLengthEditable, out bool IsPrecesionEditable, out bool IsScaleEditable, out long maxLength, out int minLength)
        {
            IsLengthEditable = false;
            IsPrecesionEditable = false;
            IsScaleEditable = false;
            maxLength = minLength = -1;
        }
    }
}
