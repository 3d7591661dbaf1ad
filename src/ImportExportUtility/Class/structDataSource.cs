using System.Xml.Serialization;
namespace ImportExportUtility.Class
{
    /// <summary>
    /// Pairs a data source type with its display text, presumably for a selection list.
    /// </summary>
    public struct structDataSource
    {
        /// <summary>
        /// Gets or sets the Data Source Type.
        /// </summary>
        /// <value>The ID of the Data Source.</value>
        public enumDataSource DataSourceTypeID { get; set; }

        /// <summary>
        /// Gets or sets the Data Source Type text.
        /// </summary>
        /// <value>The Text of the Data Source.</value>
        public string DataSourceText { get; set; }
    }
}
