using System.Collections.Generic;

namespace ImportExportUtility.Class
{
    /// <summary>
    /// Structure containing information of source and destination tables.
    /// </summary>
    internal struct structMappedTableInfo
    {
        /// <summary>
        /// Gets or sets the name of the source data table.
        /// </summary>
        /// <value>The name of the source data table.</value>
        public string sourceTableName { get; set; }

        /// <summary>
        /// Gets or sets the name of the destination table.
        /// </summary>
        /// <value>The name of the destination table.</value>
        internal string destinationTableName { get; set; }

        /// <summary>
        /// Gets or sets the File Path for the databse objects like table, view or other functional modules.
        /// </summary>
        /// <value>The file path for database objects.</value>
        internal string FilePath { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is default mapped.
        /// </summary>
        /// <value><c>true</c> if this instance is default mapped; otherwise, <c>false</c>.</value>
        internal bool IsDefaultMapped { get; set; }

        /// <summary>
        /// Gets or sets the source column collection. This holds the column collection of source data table.
        /// </summary>
        /// <value>The source column collection.</value>
        internal List<structDataTypeInfo> sourceColumnCollection { get; set; }

        /// <summary>
        /// Gets or sets the destination column collection. This holds the destination column collection of source data table.
        /// </summary>
        /// <value>The destination column collection.</value>
        internal List<structDataTypeInfo> destinationColumnCollection { get; set; }

        /// <summary>
        /// Gets or sets the type of the mapped radio. {This is for radio value in mapped grid.}
        /// </summary>
        /// <value>The type of the mapped radio.</value>
        internal enumMappedRadio mappedRadio { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance has been completed of data transfer
        /// </summary>
        /// <value><c>true</c> if this instance is complete; otherwise, <c>false</c>.</value>
        internal bool ReCreateDestinationTableStatus { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [enable identity insert].
        /// </summary>
        /// <value><c>true</c> if [enable identity insert]; otherwise, <c>false</c>.</value>
        internal bool EnableIdentityInsert { get; set; }

        /// <summary>
        /// Per-table copy of the first-row setting, so each mapped table can carry its own.
        /// </summary>
        internal bool IsFirstRowColumnName { get; set; }

        internal bool ContainsCompositeKey { get; set; }

        /// <summary>
        /// Names of the key columns; meaningful only when ContainsCompositeKey is true.
        /// </summary>
        internal List<string> lstCompositeKeyNames { get; set; }

        internal enumTextFileSeperator RowSeperator { get; set; }

        internal enumTextFileSeperator ColSeperator { get; set; }

        /// <summary>
        /// Count of records transferred for this table; long so large tables do not overflow.
        /// </summary>
        internal long RecordTransfer { get; set; }

        /// <summary>
        /// Count of errors raised while transferring this table.
        /// </summary>
        internal long ErrorRaised { get; set; }
    }
}
