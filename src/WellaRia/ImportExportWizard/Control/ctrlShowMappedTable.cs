using System.Collections.Generic;
using System.Windows.Forms;
using ImportExportUtility.Class;

namespace WellaRia.ImportExportWizard.Control
{
    /// <summary>
    /// Summary of the mapping: one tree node for each entry of
    /// globalClass.globalMappedTableCollection, giving its source and destination, what is done to
    /// the destination, and each source column with the destination column and type it maps to.
    /// The tree is filled when the control is made, so a new control shows the mapping as it
    /// stands then.
    /// </summary>
    public partial class ctrlShowMappedTable : UserControl
    {
        /// <summary>
        /// Default constructor to initialize the controls and fill the summary
        /// </summary>
        public ctrlShowMappedTable()
        {
            InitializeComponent();
            loadMappedTables();
        }

        /// <summary>
        /// Fills the tree from globalClass.globalMappedTableCollection.
        /// </summary>
        private void loadMappedTables()
        {
            tvwMappedTable.BeginUpdate();
            tvwMappedTable.Nodes.Clear();

            List<structMappedTableInfo> mappedTables = globalClass.globalMappedTableCollection;
            if (mappedTables == null || mappedTables.Count == 0)
            {
                tvwMappedTable.Nodes.Add("No table is mapped.");
            }
            else
            {
                foreach (structMappedTableInfo mappedTable in mappedTables)
                {
                    tvwMappedTable.Nodes.Add(getMappedTableNode(mappedTable));
                }
            }

            tvwMappedTable.ExpandAll();
            tvwMappedTable.EndUpdate();
        }

        /// <summary>
        /// Builds the node of one mapping. A flat-file mapping, which has a FilePath, names its
        /// destination file under the table node.
        /// </summary>
        /// <param name="mappedTable">The mapping to show</param>
        /// <returns>The node with the mapping's details as its children</returns>
        private static TreeNode getMappedTableNode(structMappedTableInfo mappedTable)
        {
            TreeNode tableNode = new TreeNode(string.Format("{0} -> {1}", mappedTable.sourceTableName, mappedTable.destinationTableName));

            tableNode.Nodes.Add(string.Format("Source table: {0}", mappedTable.sourceTableName));
            tableNode.Nodes.Add(string.Format("Destination table: {0}", mappedTable.destinationTableName));
            if (!string.IsNullOrEmpty(mappedTable.FilePath))
            {
                tableNode.Nodes.Add(string.Format("Destination file: {0}", mappedTable.FilePath));
            }
            tableNode.Nodes.Add(string.Format("Destination: {0}", getDestinationAction(mappedTable)));

            TreeNode columnsNode = tableNode.Nodes.Add("Columns");
            List<structDataTypeInfo> sourceColumns = mappedTable.sourceColumnCollection ?? new List<structDataTypeInfo>();
            List<structDataTypeInfo> destinationColumns = mappedTable.destinationColumnCollection ?? new List<structDataTypeInfo>();

            // The two collections are parallel by index: the source column at i goes into the
            // destination column at i.
            int columnCount = System.Math.Max(sourceColumns.Count, destinationColumns.Count);
            for (int i = 0; i < columnCount; i++)
            {
                structDataTypeInfo sourceColumn = i < sourceColumns.Count ? sourceColumns[i] : null;
                structDataTypeInfo destinationColumn = i < destinationColumns.Count ? destinationColumns[i] : null;
                columnsNode.Nodes.Add(string.Format("{0} -> {1}", getColumnText(sourceColumn), getColumnText(destinationColumn)));
            }
            if (columnCount == 0)
            {
                columnsNode.Nodes.Add("No column is mapped.");
            }

            return tableNode;
        }

        /// <summary>
        /// Tells what happens to the destination. Re-create (drop and create) overrides the mapped
        /// radio; otherwise the radio says create, append, or delete the rows first.
        /// </summary>
        /// <param name="mappedTable">The mapping</param>
        /// <returns>The text of what is done to the destination</returns>
        private static string getDestinationAction(structMappedTableInfo mappedTable)
        {
            if (mappedTable.ReCreateDestinationTableStatus)
            {
                return "Drop and re-create";
            }

            switch (mappedTable.mappedRadio)
            {
                case enumMappedRadio.CreateTable:
                    return "Create";
                case enumMappedRadio.AppendRows:
                    return "Append rows";
                case enumMappedRadio.DeleteRows:
                    return "Delete rows first, then append";
                default:
                    return mappedTable.mappedRadio.ToString();
            }
        }

        /// <summary>
        /// Gives a column's name with its type in brackets.
        /// </summary>
        /// <param name="column">The column, or null when there is none at that position</param>
        /// <returns>The column's text, or "(none)"</returns>
        private static string getColumnText(structDataTypeInfo column)
        {
            if (column == null)
            {
                return "(none)";
            }
            if (string.IsNullOrEmpty(column.dataTypeName))
            {
                return column.columnName;
            }
            return string.Format("{0} ({1})", column.columnName, column.dataTypeName);
        }
    }
}
