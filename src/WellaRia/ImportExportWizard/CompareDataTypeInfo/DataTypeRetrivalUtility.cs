/*
 * Builds the column-definition fragment of a CREATE TABLE-style statement for one column, with one
 * method for each destination kind: SQL Server, Access and Excel. Each method takes a
 * structDataTypeInfo describing one column and picks the size clause from its type name. The SQL
 * Server and Access versions then add nullability, identity or autoincrement, and key clauses.
 * Every fragment ends with " ,", so a caller can join the fragments of all columns into one column
 * list. The incoming type names are expected to already be in the destination's vocabulary, such
 * as the names produced by ManageDataTypeUtility.
 */
using System;
using System.Linq;
using System.Text;
using ImportExportUtility.Class;

namespace WellaRia.ImportExportWizard.CompareDataTypeInfo
{
    class DataTypeRetrivalUtility
    {
        #region DataType Retrival For SqlServer

        /// <summary>
        /// Renders one column as SQL Server DDL in this order: bracketed name, type with size, null
        /// or not null, optional identity, optional primary key or unique, separator. For example,
        /// column Qty of type decimal with precision 10, scale 2 and allowDBNull false, with no
        /// key, unique or identity flags, becomes "[Qty] decimal(10 , 2) not null ,".
        /// </summary>
        internal string GetSqlServer_ColumnInfo(structDataTypeInfo currentDataTypeInfo, bool containsCompositeKey)
        {
            StringBuilder columnInfoString = new StringBuilder();
            // Lower-casing only affects which case is chosen. Most branches still write
            // dataTypeName with its original casing. A null type name throws here before anything
            // is built.
            switch (currentDataTypeInfo.dataTypeName.ToLower())
            {
                case "char":
                case "nchar":
                    {
                        // Fixed-length character types always carry their length as given. For
                        // example, nchar with length 10 becomes "[Code] nchar(10)".
                        columnInfoString.Append(String.Format("[{0}] {1}({2})", currentDataTypeInfo.columnName, currentDataTypeInfo.dataTypeName, currentDataTypeInfo.length));
                        break;
                    }
                case "varchar":
                case "nvarchar":
                    {
                        // A length of -1 is rendered as max. For example, nvarchar with length -1
                        // becomes "[Notes] nvarchar(max)", and with length 200 it becomes "[Notes]
                        // nvarchar(200)".
                        if (currentDataTypeInfo.length == -1)
                        {
                            columnInfoString.Append(String.Format("[{0}] {1}(max)", currentDataTypeInfo.columnName, currentDataTypeInfo.dataTypeName));
                        }
                        else
                        {
                            columnInfoString.Append(String.Format("[{0}] {1}({2})", currentDataTypeInfo.columnName, currentDataTypeInfo.dataTypeName, currentDataTypeInfo.length));
                        }
                        break;
                    }
                case "binary":
                    {
                        columnInfoString.Append(String.Format("[{0}] {1}({2})", currentDataTypeInfo.columnName, currentDataTypeInfo.dataTypeName, currentDataTypeInfo.length));
                        break;
                    }
                case "varbinary":
                    {
                        // The same -1 rule applies here, but the type is written as literal
                        // lowercase "varbinary" rather than taken from dataTypeName.
                        if (currentDataTypeInfo.length == -1)
                        {
                            columnInfoString.Append(String.Format("[{0}] varbinary(max) ", currentDataTypeInfo.columnName));
                        }
                        else
                        {
                            columnInfoString.Append(String.Format("[{0}] varbinary({1})", currentDataTypeInfo.columnName, currentDataTypeInfo.length));
                        }
                        break;
                    }
                case "decimal":
                case "numeric":
                    {
                        // When precision and scale are both 0, the type is written bare with no
                        // parentheses, as in "[Price] decimal". Any other pair is written in full,
                        // as in "decimal(18 , 4)".
                        if (currentDataTypeInfo.numericPrecesion == 0 && currentDataTypeInfo.numericScale == 0)
                        {
                            columnInfoString.Append(String.Format("[{0}] {1}", currentDataTypeInfo.columnName, currentDataTypeInfo.dataTypeName));
                        }
                        else
                        {
                            columnInfoString.Append(String.Format("[{0}] {1}({2} , {3})", currentDataTypeInfo.columnName, currentDataTypeInfo.dataTypeName, currentDataTypeInfo.numericPrecesion, currentDataTypeInfo.numericScale));
                        }
                    }
                    break;
                default:
                    {
                        // All other types, such as int, datetime or ntext, are written without a
                        // size, even if a length is set on the column.
                        columnInfoString.Append(String.Format("[{0}] {1}", currentDataTypeInfo.columnName, currentDataTypeInfo.dataTypeName));
                    }
                    break;
            }
            // Exactly one of null or not null is always appended, so the fragment states
            // nullability explicitly.
            if (currentDataTypeInfo.allowDBNull)
            {
                columnInfoString.Append(" null");
            }
            else
            {
                columnInfoString.Append(" not null");
            }
            if (currentDataTypeInfo.isIdentity)
            {
                // IdentityInfo must hold at least two entries. Entry 0 becomes the first and entry
                // 1 the second argument, so {1, 1} yields " identity(1 , 1)".
                columnInfoString.Append(String.Format(" identity({0} , {1})", currentDataTypeInfo.IdentityInfo[0], currentDataTypeInfo.IdentityInfo[1]));
            }
            // An inline primary key is written only for a non-nullable key column in a table
            // without a composite key. When containsCompositeKey is true, this method never
            // declares a key. A key column that fails this test can still receive " unique" if
            // isUnique is set.
            if (!containsCompositeKey && currentDataTypeInfo.isPrimaryKey && !currentDataTypeInfo.allowDBNull)
            {
                columnInfoString.Append(" primary key");
            }
            else if (currentDataTypeInfo.isUnique)
            {
                columnInfoString.Append(" unique");
            }
            // The separator is appended to every fragment, including the last column's fragment.
            columnInfoString.Append(" ,");
            return columnInfoString.ToString();
        }
        #endregion


        #region DataType Retrival For Access
        /// <summary>
        /// Renders one column as Access DDL. It follows the same order as the SQL Server version,
        /// except that identity replaces the type with AUTOINCREMENT instead of being appended
        /// after it.
        /// </summary>
        internal string GetAccess_ColumnInfo(structDataTypeInfo currentDataTypeInfo, bool containsCompositeKey)
        {
            StringBuilder columnInfoString = new StringBuilder();
            switch (currentDataTypeInfo.dataTypeName.ToLower())
            {
                // Access varchar always carries its length, with no max form. A length of -1 would
                // be written as "(-1)".
                case "varchar":
                    {
                        columnInfoString.Append(String.Format("[{0}] {1}({2})", currentDataTypeInfo.columnName, currentDataTypeInfo.dataTypeName, currentDataTypeInfo.length));
                    }
                    break;
                case "varbinary":
                    {
                        // A length of -1 drops the size clause entirely, as in "[Blob] varbinary",
                        // where the SQL Server version writes max.
                        if (currentDataTypeInfo.length == -1)
                        {
                            columnInfoString.Append(String.Format("[{0}] {1}", currentDataTypeInfo.columnName, currentDataTypeInfo.dataTypeName));

                        }
                        else
                        {
                            columnInfoString.Append(String.Format("[{0}] {1}({2})", currentDataTypeInfo.columnName, currentDataTypeInfo.dataTypeName, currentDataTypeInfo.length));
                        }
                    }
                    break;
                // bigbinary follows the same rule as varbinary: size in parentheses, or no size
                // when the length is -1.
                case "bigbinary":
                    {
                        if (currentDataTypeInfo.length == -1)
                        {
                            columnInfoString.Append(String.Format("[{0}] {1}", currentDataTypeInfo.columnName, currentDataTypeInfo.dataTypeName));

                        }
                        else
                        {
                            columnInfoString.Append(String.Format("[{0}] {1}({2})", currentDataTypeInfo.columnName, currentDataTypeInfo.dataTypeName, currentDataTypeInfo.length));
                        }
                    }
                    break;
                default:
                    {
                        // Identity is only honoured for types not caught by the cases above. For
                        // example, column ID with IdentityInfo {1, 1} and allowDBNull false
                        // becomes "[ID] AUTOINCREMENT(1 , 1) not null", and the original type name
                        // is dropped.
                        if (currentDataTypeInfo.isIdentity)
                        {
                            columnInfoString.Append(String.Format("[{0}] AUTOINCREMENT({1} , {2})", currentDataTypeInfo.columnName, currentDataTypeInfo.IdentityInfo[0], currentDataTypeInfo.IdentityInfo[1]));
                        }
                        else
                        {
                            columnInfoString.Append(String.Format("[{0}] {1}", currentDataTypeInfo.columnName, currentDataTypeInfo.dataTypeName));
                        }
                    }
                    break;
            }
            if (currentDataTypeInfo.allowDBNull)
            {
                columnInfoString.Append(" null");
            }
            else
            {
                columnInfoString.Append(" not null");
            }
            // Uses the same key rule as the SQL Server version: inline primary key only without a
            // composite key and only for non-nullable columns, otherwise unique if flagged.
            if (!containsCompositeKey && currentDataTypeInfo.isPrimaryKey && !currentDataTypeInfo.allowDBNull)
            {
                columnInfoString.Append(" primary key");
            }
            else if (currentDataTypeInfo.isUnique)
            {
                columnInfoString.Append(" unique");
            }
            columnInfoString.Append(" ,");
            return columnInfoString.ToString();
        }
        #endregion


        #region DataType Retrival For Excel
        /// <summary>
        /// Renders one column for an Excel destination using only the name, the type and, for three
        /// types, a size. No null, identity, key or unique clause is appended, so every fragment is
        /// just type and size plus " ,".
        /// </summary>
        internal string GetExcel_ColumnInfo(structDataTypeInfo currentDataTypeInfo, bool containsCompositeKey)
        {
            StringBuilder columnInfoString = new StringBuilder();
            switch (currentDataTypeInfo.dataTypeName.ToLower())
            {
                case "varchar":
                    {
                        columnInfoString.Append(String.Format("[{0}] {1}({2})", currentDataTypeInfo.columnName, currentDataTypeInfo.dataTypeName, currentDataTypeInfo.length));
                    }
                    break;
                case "varbinary":
                    {
                        // A length of -1 gives no size clause, matching the Access rules for
                        // varbinary and bigbinary.
                        if (currentDataTypeInfo.length == -1)
                        {
                            columnInfoString.Append(String.Format("[{0}] {1}", currentDataTypeInfo.columnName, currentDataTypeInfo.dataTypeName));

                        }
                        else
                        {
                            columnInfoString.Append(String.Format("[{0}] {1}({2})", currentDataTypeInfo.columnName, currentDataTypeInfo.dataTypeName, currentDataTypeInfo.length));
                        }
                    }
                    break;
                case "bigbinary":
                    {
                        if (currentDataTypeInfo.length == -1)
                        {
                            columnInfoString.Append(String.Format("[{0}] {1}", currentDataTypeInfo.columnName, currentDataTypeInfo.dataTypeName));

                        }
                        else
                        {
                            columnInfoString.Append(String.Format("[{0}] {1}({2})", currentDataTypeInfo.columnName, currentDataTypeInfo.dataTypeName, currentDataTypeInfo.length));
                        }
                    }
                    break;
                default:
                    {

                        // Every other type is written as bracketed name and type name only.
                        columnInfoString.Append(String.Format("[{0}] {1}", currentDataTypeInfo.columnName, currentDataTypeInfo.dataTypeName));

                    }
                    break;
            }
            columnInfoString.Append(" ,");
            return columnInfoString.ToString();
        }
        #endregion


        #region DataType Retrival For Oracle
        internal string GetOracle_ColumnInfo(structDataTypeInfo currentDataTypeInfo, bool containsCompositeKey)
        {
            StringBuilder columnInfoString = new StringBuilder();
            return columnInfoString.ToString();
        }
        #endregion


    }
}
