using System.Data.OracleClient;
using System.Data.Common;
using System.Data.OleDb;

namespace ImportExportUtility.Class
{
    /// <summary>
    /// A value type, so a copy edited elsewhere does not change the original; reassign it after
    /// changing properties.
    /// </summary>
    internal struct structConnectionInfo
    {
        internal string providerName { get; set; }

        internal string FilePath { get; set; }

        internal bool IsNewFile { get; set; }

        internal bool IsDsnEnabled { get; set; }

        internal bool IsCustomConnectionString { get; set; }

        internal string DirectoryLocation { get; set; }

        /// <summary>
        /// Only the reference is copied with the struct, so copies share one open connection.
        /// </summary>
        internal DbConnection connectionObject { get; set; }

        internal enumDataSource dataSourceType { get; set; }

        /// <summary>
        /// Gets or sets the Excel version ID
        /// </summary>
        /// <value>The ID of the Excel version.</value>
        internal enumExcelVersion excelVersion { get; set; }

        /// <summary>
        /// Gets or sets value if the first row consists of column names for source flat file.
        /// </summary>
        /// <value>The bool.</value>
        internal bool IsFirstRowColumnName { get; set; }

        /// <summary>
        /// Gets or sets the type of the file seperators.
        /// </summary>
        /// <value>The type of the seperators in a flat file.</value>
        internal enumFileType fileType { get; set; }

        internal enumTextFileSeperator RowSeperator { get; set; }

        internal enumTextFileSeperator ColumnSeperator { get; set; }

        /// <summary>
        /// Number of leading rows in a flat file to pass over before reading data.
        /// </summary>
        internal int RowsToSkip { get; set; }
    }
}
