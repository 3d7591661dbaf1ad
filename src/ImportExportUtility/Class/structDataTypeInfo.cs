namespace ImportExportUtility.Class
{
    /// <summary>
    /// Declared as a class despite its name, so list entries are shared references and edits
    /// through one reference are seen by every holder.
    /// </summary>
    internal class structDataTypeInfo
    {
        /// <summary>
        /// Gets or sets the column name of the source table.
        /// </summary>
        /// <value>The name of the column.</value>
        internal string columnName { get; set; }

        /// <summary>
        /// Gets or sets the object of Datatype.
        /// </summary>
        /// <value>The data type.</value>
        internal string dataTypeName { get; set; }

        /// <summary>
        /// Gets or sets the length of the column in the source table.
        /// </summary>
        /// <value>The length.</value>
        internal int length { get; set; }

        /// <summary>
        /// Gets or sets the length of Numeric Precesion.
        /// </summary>
        /// <value>The length.</value>
        internal int numericPrecesion { get; set; }

        /// <summary>
        /// Gets or sets the length of numeric Scale.
        /// </summary>
        /// <value>The length.</value>
        internal int numericScale { get; set; }

        /// <summary>
        /// Constraint flags read for the source column, used when building the destination column.
        /// </summary>
        internal bool isUnique { get; set; }

        internal bool allowDBNull { get; set; }

        internal bool isIdentity { get; set; }

        internal bool isPrimaryKey { get; set; }

        /// <summary>
        /// Holds identity settings as integers; its layout is set by the code that fills it.
        /// </summary>
        internal int[] IdentityInfo { get; set; }
    }
}
