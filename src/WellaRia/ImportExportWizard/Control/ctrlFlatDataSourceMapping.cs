/*
 * Lets the user map tables from the source connection to flat-file destinations in one of two
 * modes. Single mode pairs one source table picked in a combo box with the destination file path,
 * and multiple mode lists every source table in a grid where checked rows get a destination table
 * name and a file in a chosen folder. Row choices are kept in globalClass.list and built mappings
 * in globalClass.globalMappedTableCollection, both shared through globalClass. On load, a saved
 * project file named by globalClass.Filename restores the mode and the checked rows.
 * getMappedTable builds or reuses one mapping; the edit buttons open frmEditFlatFileMapping on it,
 * and bindAllDestinationTable validates the grid and builds every checked row's mapping, returning
 * false when rows must be fixed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Infragistics.Win.UltraWinGrid;
using System.IO;
using System.Xml;
using ImportExportUtility.Class;

namespace WellaRia.ImportExportWizard.Control
{
    public partial class ctrlFlatDataSourceMapping : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Tooltip built on mouse-enter from a row's Tag message and status, then handed to
        /// ultraToolTipManager1.
        /// </summary>
        Infragistics.Win.UltraWinToolTip.UltraToolTipInfo infoRow;
        /// <summary>
        /// Created here rather than through the designer's components, so Dispose does not reach
        /// it.
        /// </summary>
        Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager();
        /// <summary>
        /// Row element under the mouse, set by MouseEnterElement to read that row's Tag and
        /// checkbox.
        /// </summary>
        RowUIElement currentRow = null;
        /// <summary>
        /// Gates setting globalClass.IsChanged; Load sets it true and clears it only while it
        /// restores the saved mode.
        /// </summary>
        bool changed;
        /// <summary>
        /// Set once the grid has been filled, so addValueInDataGridView adds the table rows only on
        /// its first call.
        /// </summary>
        bool IsLoaded;
        /// <summary>
        /// Set when the single-mode source selection changes and cleared after the edit dialog
        /// closes; while set, the edit button first clears all mappings.
        /// </summary>
        bool IsChanged;

        /// <summary>
        /// Status kept in a row's Tag next to its message: Error colors the row OrangeRed, Warning
        /// LightGoldenrodYellow, Success AliceBlue, and each picks the tooltip icon and title.
        /// </summary>
        enum TableStatus
        {
            Error,
            Warning,
            Success
        }

        public ctrlFlatDataSourceMapping()
        {
            InitializeComponent();
            // Overrides the designer's ActivateOnly so destination cells cannot be edited; a
            // checked row reopens its own cell with IgnoreRowColActivation, which puts cell
            // activation ahead of the column's.
            this.ultraGridMappedTable.DisplayLayout.Bands[0].Columns["DestinationTableColumn"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
        }

        /// <summary>
        /// Attached to both radio buttons, so a switch runs it for each of them; the branch follows
        /// the sender's name, not its Checked value.
        /// </summary>
        private void rdbSingleFileMapping_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdb = sender as RadioButton;

            if (rdb != null)
            {
                if (rdb.Name.Equals(this.rdbSingleFileMapping.Name))
                {
                    this.gpbSingleFileMapping.Enabled = true;
                    this.gpbMultipleFileMapping.Enabled = false;
                }
                else
                {
                    this.gpbSingleFileMapping.Enabled = false;
                    this.gpbMultipleFileMapping.Enabled = true;
                    // The folder defaults to the directory of the destination file path; setting
                    // the text also runs txtFolderLocation_TextChanged, which stores it as
                    // DirectoryLocation.
                    this.txtFolderLocation.Text = Path.GetDirectoryName(ImportExportUtility.Class.globalClass.destinationConnectionInfo.FilePath);
                    // Fills the grid only the first time, because IsLoaded is set afterwards.
                    addValueInDataGridView();
                }
            }

            // Any switch discards every built mapping, since single and multiple mode build them
            // with different file paths.
            if (ImportExportUtility.Class.globalClass.globalMappedTableCollection != null)
            {
                ImportExportUtility.Class.globalClass.globalMappedTableCollection.Clear();
            }

            if (changed)
            {
                ImportExportUtility.Class.globalClass.IsChanged = true;
            }
        }

        private void ctrlFlatDataSourceMapping_Load(object sender, EventArgs e)
        {
            // Single mode always writes to the destination file path, shown read-only here.
            this.txtDestination.Text = ImportExportUtility.Class.globalClass.destinationConnectionInfo.FilePath;
            addValueInComboBox();
            changed = true;

            // An empty or null Filename means no saved project, and the control stays in single
            // mode.
            if (!string.IsNullOrEmpty(ImportExportUtility.Class.globalClass.Filename))
            {
                try
                {
                    XmlDocument document = new XmlDocument();
                    document.Load(ImportExportUtility.Class.globalClass.Filename);
                    // Each child of TableInformation is read by position: ChildNodes[0] holds the
                    // source table, [1] the destination table, and [2] "true" when the table was
                    // selected.
                    XmlNode node = document.SelectSingleNode(".//TableInformation");
                    // More than one saved table means multiple mode; one table keeps single mode,
                    // and then the grid is still empty, so the loop below changes nothing.
                    if (node.ChildNodes.Count > 1)
                    {
                        // Restoring the saved mode is no change of the user's.
                        changed = false;
                        this.rdbMultipleFileMapping.Checked = true;
                        changed = true;
                        // Set explicitly because the radio handler runs once for each button
                        // during the switch.
                        this.gpbSingleFileMapping.Enabled = false;
                        this.gpbMultipleFileMapping.Enabled = true;
                        this.txtFolderLocation.Text = Path.GetDirectoryName(ImportExportUtility.Class.globalClass.destinationConnectionInfo.FilePath);
                        addValueInDataGridView();
                    }
                    for (int row = 0; row < this.ultraGridMappedTable.Rows.Count; row++)
                    {
                        UltraGridRow rw = this.ultraGridMappedTable.Rows[row];
                        for (int i = 0; i < node.ChildNodes.Count; i++)
                        {
                            // Matching ignores case, e.g. a grid row "Orders" matches a saved
                            // "orders" only when its third child reads "true" in any case.
                            if (rw.Cells[1].Text.ToLower() == node.ChildNodes[i].ChildNodes[0].InnerText.ToLower() && node.ChildNodes[i].ChildNodes[2].InnerText.ToLower() == "true")
                            {
                                rw.Appearance.BackColor = Color.AliceBlue;
                                rw.Cells[0].Value = true;
                                rw.Cells[2].Value = node.ChildNodes[i].ChildNodes[1].InnerText;
                                // The cell's own activation is used instead of the column's NoEdit
                                // and Disabled, so the restored destination can be edited and its
                                // Edit Mapping button clicked.
                                rw.Cells[2].IgnoreRowColActivation = true;
                                rw.Cells[2].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                                rw.Cells[3].IgnoreRowColActivation = true;
                                rw.Cells[3].Activation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
                            }
                        }
                    }
                }
                catch
                {
                    return;
                }
            }
        }

        private void addValueInComboBox()
        {
            string errorMessage = string.Empty;
            // The returned error message is not shown.
            List<string> tableCollection = ImportExportUtility.Class.ConnectionFactory.GetTableNameCollection(ImportExportUtility.Class.globalClass.sourceConnectionInfo, out errorMessage);
            // On a null or empty list the combo box keeps its previous data source.
            if (tableCollection != null && tableCollection.Count > 0)
            {
                this.cmbSelectSource.DataSource = tableCollection;
            }
            this.Cursor = Cursors.Default;
            this.Focus();
        }

        private void addValueInDataGridView()
        {
            if (!IsLoaded)
            {
                string errorMessage = string.Empty;

                // The wizard buttons are disabled and the grid hidden while the tables are read
                // and rows added.
                this.Cursor = Cursors.WaitCursor;
                ImportExportUtility.Class.globalClass.globalForm.EnableDisableWizardButton(false);
                this.ultraGridMappedTable.Hide();

                List<string> tableCollection = ImportExportUtility.Class.ConnectionFactory.GetTableNameCollection(ImportExportUtility.Class.globalClass.sourceConnectionInfo, out errorMessage);
                if (tableCollection != null && tableCollection.Count > 0)
                {
                    UltraGridBand band = this.ultraGridMappedTable.DisplayLayout.Bands[0];
                    // MaxRows set to the table count keeps the band at one row per source table.
                    band.MaxRows = tableCollection.Count;

                    UltraGridRow row;
                    foreach (string tableName in tableCollection)
                    {
                        row = band.AddNew();
                        row.Cells[1].Value = tableName;
                        // Button text for the EditMapping column, which the designer styles as a
                        // button.
                        row.Cells[3].Value = "Edit Mapping";
                    }

                    // Moving to another cell and calling UpdateData commits the last added row to
                    // the data source.
                    this.ultraGridMappedTable.PerformAction(UltraGridAction.LastRowFirstCell);
                    this.ultraGridMappedTable.UpdateData();
                    // Later handlers read ActiveRow, so the first row is made active.
                    this.ultraGridMappedTable.ActiveRow = this.ultraGridMappedTable.Rows[0];
                }

                this.ultraGridMappedTable.Show();
                ImportExportUtility.Class.globalClass.globalForm.EnableDisableWizardButton(true);
                this.Cursor = Cursors.Default;
                this.Focus();
                // Set even when no tables came back, so an empty grid is not filled again.
                IsLoaded = true;
            }
        }

        private void btnBrowseLocation_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            if (DialogResult.OK == dialog.ShowDialog())
            {
                this.txtFolderLocation.Text = dialog.SelectedPath;
            }
        }

        /// <summary>
        /// Both branches compare against the active row's cells, so an edit on another row is not
        /// handled.
        /// </summary>
        private void ultraGridMappedTable_CellChange(object sender, CellEventArgs e)
        {
            // The checkbox column: checking fills the destination name, unchecking clears it.
            if (e.Cell == this.ultraGridMappedTable.ActiveRow.Cells["SelectTableColumn"])
            {
                addDestinationTable(e.Cell.Row);
            }

            // The destination column: the typed name is recorded in the list, then validated and
            // colored.
            if (e.Cell == this.ultraGridMappedTable.ActiveRow.Cells["DestinationTableColumn"])
            {
                TableStatus tblstatus = TableStatus.Error;
                string toolTipMessage = string.Empty;
                UltraGridRow row = e.Cell.Row;

                if (ImportExportUtility.Class.globalClass.list.Count > 0)
                {
                    // Looks up the row's entry by source name ignoring case, so each source table
                    // has one entry in the list.
                    clsUltaGrid grd = globalClass.list.Find((item) => { return item.sourceTable.ToLower() == ultraGridMappedTable.ActiveRow.Cells["SourceTableColumn"].Text.ToLower(); });
                    if (grd != null)
                    {
                        grd.destinationTable = ultraGridMappedTable.ActiveRow.Cells["DestinationTableColumn"].Text;
                    }
                    else
                    {
                        globalClass.list.Add(new clsUltaGrid()
                        {
                            sourceTable = ultraGridMappedTable.ActiveRow.Cells["SourceTableColumn"].Text,
                            destinationTable = ultraGridMappedTable.ActiveRow.Cells["DestinationTableColumn"].Text,
                            IsChecked = true
                        });
                    }
                }
                else
                {
                    globalClass.list.Add(new clsUltaGrid()
                    {
                        sourceTable = ultraGridMappedTable.ActiveRow.Cells["SourceTableColumn"].Text,
                        destinationTable = ultraGridMappedTable.ActiveRow.Cells["DestinationTableColumn"].Text,
                        IsChecked = true
                    });
                }


                // The status and message go into the row Tag, where MouseEnterElement reads them
                // for the tooltip.
                validateRowStatus(row, out tblstatus, out toolTipMessage);

                row.Tag = new object[] { toolTipMessage, tblstatus };
                switch (tblstatus)
                {
                    case TableStatus.Error:
                        row.Appearance.BackColor = Color.OrangeRed;
                        break;
                    case TableStatus.Warning:
                        row.Appearance.BackColor = Color.LightGoldenrodYellow;
                        break;
                    case TableStatus.Success:
                        row.Appearance.BackColor = Color.AliceBlue;
                        // A valid row carries no Tag, so no tooltip appears for it.
                        row.Tag = null;
                        break;
                }
                return;
            }
        }

        private void addDestinationTable(UltraGridRow row)
        {
            // Boolean.Parse needs the cell text to read True or False; the data column defaults to
            // false.
            if (Boolean.Parse(row.Cells["SelectTableColumn"].Text))
            {
                // A checked row's destination starts as its trimmed source name, e.g. " Orders"
                // gives "Orders".
                row.Cells["DestinationTableColumn"].Value = row.Cells["SourceTableColumn"].Text.Trim();
                row.Appearance.BackColor = Color.AliceBlue;
                row.Cells["DestinationTableColumn"].IgnoreRowColActivation = true;
                row.Cells["DestinationTableColumn"].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                row.Cells["EditMapping"].IgnoreRowColActivation = true;
                row.Cells["EditMapping"].Activation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;

                clsUltaGrid grd = globalClass.list.Find((item) => { return item.sourceTable.ToLower() == row.Cells["SourceTableColumn"].Text.ToLower(); });
                if (grd == null)
                {
                    globalClass.list.Add(new clsUltaGrid()
                    {
                        sourceTable = row.Cells["SourceTableColumn"].Text.Trim(),
                        destinationTable = row.Cells["DestinationTableColumn"].Text,
                        IsChecked = true
                    });
                }
                else
                {
                    // A row checked again takes its entry back, with the new destination.
                    grd.destinationTable = row.Cells["DestinationTableColumn"].Text;
                    grd.IsChecked = true;
                }
            }
            else
            {
                // Unchecking drops the built mapping. The list entry is kept but marked unchecked,
                // or added as unchecked for a row restored from the project file, which has none.
                removeTableFromMappedCollection(row.Cells["SourceTableColumn"].Text.Trim());
                row.Cells["DestinationTableColumn"].Value = string.Empty;
                row.Appearance.BackColor = Color.White;
                row.ToolTipText = string.Empty;
                row.Cells["DestinationTableColumn"].IgnoreRowColActivation = true;
                row.Cells["DestinationTableColumn"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                row.Cells["EditMapping"].IgnoreRowColActivation = true;
                row.Cells["EditMapping"].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
              
                clsUltaGrid grd = globalClass.list.Find((item) => { return item.sourceTable.ToLower() == row.Cells["SourceTableColumn"].Text.ToLower(); });
                if (grd != null)
                {
                    grd.IsChecked = false;
                }
                else
                {
                    globalClass.list.Add(new clsUltaGrid()
                    {
                        sourceTable = row.Cells["SourceTableColumn"].Text.Trim(),
                        destinationTable = row.Cells["DestinationTableColumn"].Text,
                        IsChecked = false
                    });
                }
            }

            if (changed)
            {
                ImportExportUtility.Class.globalClass.IsChanged = true;
            }
        }

        private void removeTableFromMappedCollection(string sourceTable)
        {
            // A miss is detected by an empty source name in the value Find returns.
            structMappedTableInfo mappedTable = ImportExportUtility.Class.globalClass.globalMappedTableCollection.Find(m => m.sourceTableName.Equals(sourceTable, StringComparison.OrdinalIgnoreCase));
            if (!string.IsNullOrEmpty(mappedTable.sourceTableName))
            {
                ImportExportUtility.Class.globalClass.globalMappedTableCollection.Remove(mappedTable);
            }
        }

        /// <summary>
        /// Starts from Success and only lowers it; when both checks fail, the second message
        /// replaces the first.
        /// </summary>
        private void validateRowStatus(UltraGridRow row, out TableStatus tblStatus, out string toolTipMessage)
        {
            tblStatus = TableStatus.Success;
            toolTipMessage = string.Empty;

            // An empty name passes both checks, so callers test for an empty name themselves.
            string tName = row.Cells["DestinationTableColumn"].Text.Trim();

            // Letters, digits, dots and underscores only, e.g. "Order Items" fails on its space.
            Regex regex = new Regex(@"^[a-zA-Z0-9._]*$");
            if (!regex.IsMatch(tName))
            {
                toolTipMessage = "Table name can not have special characters and spaces.";
                tblStatus = TableStatus.Error;
            }

            // At most one dot: "dbo.Orders" splits into 2 parts and passes, "a.b.c" splits into 3
            // and fails.
            if (tName.Split('.').Length > 2)
            {
                toolTipMessage = "Table name is not valid.";
                tblStatus = TableStatus.Error;
            }
        }

        private void cmbSelectSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.IsChanged = true;
        }

        private void btnEditMapping_Click(object sender, EventArgs e)
        {
            // After a new source was picked, a mapping built for the old selection is cleared
            // before it could be reused.
            if (this.IsChanged)
            {
                ImportExportUtility.Class.globalClass.globalMappedTableCollection.Clear();
            }

            string sourceTableName = this.cmbSelectSource.Text.Trim();
            string destinationTableName = this.txtDestination.Text.Trim();

            structMappedTableInfo mappedTable;
            getMappedTable(sourceTableName, destinationTableName, out mappedTable);

            // The second argument is false here and true from the grid button.
            frmEditFlatFileMapping frmEdit = new frmEditFlatFileMapping(mappedTable, false);
            frmEdit.ShowDialog();
            this.IsChanged = false;
        }

        /// <summary>
        /// Returns the mapping for the pair in mappedTable, reusing a stored one where it still
        /// fits, or builds a new one with default mappings and adds it to the shared collection.
        /// </summary>
        private void getMappedTable(string sourceTableName, string destinationTableName, out structMappedTableInfo mappedTable)
        {
            string destinationPath = string.Empty;
            if (this.rdbSingleFileMapping.Checked)
            {
                destinationPath = ImportExportUtility.Class.globalClass.destinationConnectionInfo.FilePath;
            }
            else
            {
                // Multiple mode writes one file per table in the chosen folder with the
                // destination file's extension, e.g. folder "D:\Export", table "Orders" and ".csv"
                // give "D:\Export\Orders.csv".
                string ext = Path.GetExtension(ImportExportUtility.Class.globalClass.destinationConnectionInfo.FilePath);
                destinationPath = this.txtFolderLocation.Text.Trim() + "\\" + destinationTableName + ext;
            }

            if (this.rdbMultipleFileMapping.Checked)
            {
                // In multiple mode each source table has at most one mapping, found by source name
                // ignoring case.
                mappedTable = ImportExportUtility.Class.globalClass.globalMappedTableCollection.Find(m => m.sourceTableName.Equals(sourceTableName, StringComparison.OrdinalIgnoreCase));

                if (!string.IsNullOrEmpty(mappedTable.sourceTableName))
                {
                    // The collection holds copies, so the stored mapping is found by its old
                    // values and replaced, to take the current folder.
                    int index = ImportExportUtility.Class.globalClass.globalMappedTableCollection.IndexOf(mappedTable);
                    mappedTable.FilePath = destinationPath;
                    if (mappedTable.destinationTableName.Equals(destinationTableName, StringComparison.OrdinalIgnoreCase))
                    {
                        ImportExportUtility.Class.globalClass.globalMappedTableCollection[index] = mappedTable;
                        return;
                    }
                    else
                    {
                        // A new destination name needs a new mapping, so the old entry is dropped
                        // and rebuilt below.
                        ImportExportUtility.Class.globalClass.globalMappedTableCollection.RemoveAt(index);
                    }
                }
            }
            else
            {
                // In single mode the stored mapping is reused only when both source and
                // destination match, ignoring case.
                mappedTable = ImportExportUtility.Class.globalClass.globalMappedTableCollection.Find(m => m.sourceTableName.Equals(sourceTableName, StringComparison.OrdinalIgnoreCase) && m.destinationTableName.Equals(destinationTableName, StringComparison.OrdinalIgnoreCase));
                if (!string.IsNullOrEmpty(mappedTable.sourceTableName) && !string.IsNullOrEmpty(mappedTable.destinationTableName))
                {
                    mappedTable.FilePath = destinationPath;
                    return;
                }
                else
                {
                    // Otherwise every stored mapping is cleared, leaving only the one added below.
                    ImportExportUtility.Class.globalClass.globalMappedTableCollection.Clear();
                }
            }

            mappedTable.FilePath = destinationPath;
            mappedTable.sourceTableName = sourceTableName;
            mappedTable.destinationTableName = destinationTableName;
            // ColumnMappingClassInfo.mappDefaultMapping fills the entry by ref from the
            // destination path before the flat-file options are copied.
            WellaRia.ImportExportWizard.Class.ColumnMappingClassInfo.mappDefaultMapping(ref mappedTable, destinationPath);
            // First-row header flag and both separators are taken from the destination connection
            // settings.
            mappedTable.IsFirstRowColumnName = ImportExportUtility.Class.globalClass.destinationConnectionInfo.IsFirstRowColumnName;
            mappedTable.RowSeperator = ImportExportUtility.Class.globalClass.destinationConnectionInfo.RowSeperator;
            mappedTable.ColSeperator = ImportExportUtility.Class.globalClass.destinationConnectionInfo.ColumnSeperator;
            ImportExportUtility.Class.globalClass.globalMappedTableCollection.Add(mappedTable);
        }

        private void ultraGridMappedTable_ClickCellButton(object sender, CellEventArgs e)
        {
            UltraGridRow row = e.Cell.Row;
            // Only a checked row opens the editor; the designer disables the button for unchecked
            // rows.
            if (Boolean.Parse(row.Cells["SelectTableColumn"].Text))
            {
                TableStatus tblStatus = TableStatus.Error;
                string toolTipMessage = string.Empty;
                validateRowStatus(row, out tblStatus, out toolTipMessage);

                // Validation runs before the empty check, since an empty name passes
                // validateRowStatus.
                if (tblStatus == TableStatus.Error)
                {
                    MessageBox.Show(toolTipMessage, "Message from Import Export Utility", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                string sourceTableName = row.Cells["SourceTableColumn"].Text.Trim();
                string destinationTableName = row.Cells["DestinationTableColumn"].Text.Trim();
                if (string.IsNullOrEmpty(destinationTableName))
                {
                    MessageBox.Show("Please enter destination table name.", "Message from Import Export Utility", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                structMappedTableInfo mappedTable;
                getMappedTable(sourceTableName, destinationTableName, out mappedTable);

                frmEditFlatFileMapping frmEdit = new frmEditFlatFileMapping(mappedTable, true);
                frmEdit.ShowDialog();
            }
        }

        private void txtFolderLocation_TextChanged(object sender, EventArgs e)
        {
            // Runs on every text change, including when code sets the folder, keeping
            // DirectoryLocation equal to the trimmed text.
            ImportExportUtility.Class.globalClass.destinationConnectionInfo.DirectoryLocation = this.txtFolderLocation.Text.Trim();
        }

        /// <summary>
        /// Copies the clicked row's tooltip text into the message box below the grid; a row with no
        /// text leaves the previous message.
        /// </summary>
        private void ultraGridMappedTable_ClickCell(object sender, ClickCellEventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(e.Cell.Row.ToolTipText))
                {
                    this.txtRowMessage.Text = e.Cell.Row.ToolTipText.Trim();
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Runs addDestinationTable for each row the header checkbox changed, so checking all is
        /// the same as checking rows one by one.
        /// </summary>
        private void ultraGridMappedTable_AfterHeaderCheckStateChanged(object sender, AfterHeaderCheckStateChangedEventArgs e)
        {
            foreach (UltraGridRow row in e.Rows)
            {
                addDestinationTable(row);
            }
        }

        /// <summary>
        /// Returns true when no checked row repeats a destination name, or when the user chooses to
        /// continue anyway.
        /// </summary>
        private bool preDestinationTableChecking()
        {
            bool isDuplicating = false;
            List<string> destinationTables = new List<string>();

            foreach (UltraGridRow row in this.ultraGridMappedTable.Rows)
            {
                if (Boolean.Parse(row.Cells["SelectTableColumn"].Text))
                {
                    if (!string.IsNullOrEmpty(row.Cells["DestinationTableColumn"].Text.Trim()))
                    {
                        // Names are compared trimmed and lower-cased, so "Orders" and "orders "
                        // count as the same table; rows with an empty name are skipped.
                        if (destinationTables.Contains(row.Cells["DestinationTableColumn"].Text.Trim().ToLower()))
                        {
                            isDuplicating = true;
                            break;
                        }
                        else
                        {
                            destinationTables.Add(row.Cells["DestinationTableColumn"].Text.Trim().ToLower());
                        }
                    }
                }
            }

            if (isDuplicating)
            {
                if (DialogResult.Yes == MessageBox.Show("Same destination table name is selected more than once.\nDo you want to continue?", "Message from Import Export Utility", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    return true;
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false when the user stops at the duplicate prompt or some checked row is
        /// invalid; mappings for the valid rows are still built.
        /// </summary>
        internal bool bindAllDestinationTable()
        {
            bool processed = true;
            TableStatus tblStatus;
            string tooltipmessage;
            bool rowchecked = true;
            string sourceTableName = string.Empty; string destinationTableName = string.Empty;

            this.Cursor = Cursors.WaitCursor;
            structMappedTableInfo mappedTable;
            if (this.rdbSingleFileMapping.Checked)
            {
                // Single mode builds one mapping from the combo selection and the destination file
                // and always returns true.
                getMappedTable(this.cmbSelectSource.Text.Trim(), this.txtDestination.Text.Trim(), out mappedTable);
            }
            else
            {
                if (!preDestinationTableChecking())
                {
                    this.Cursor = Cursors.Default;
                    return false;
                }

                // Every checked row is visited, so every invalid row is marked red before the
                // single message is shown.
                foreach (UltraGridRow row in ultraGridMappedTable.Rows)
                {
                    if (Boolean.Parse(row.Cells["SelectTableColumn"].Text))
                    {
                        sourceTableName = row.Cells["SourceTableColumn"].Text.Trim();
                        destinationTableName = row.Cells["DestinationTableColumn"].Text.Trim();
                        if (string.IsNullOrEmpty(destinationTableName))
                        {
                            if (string.IsNullOrEmpty(destinationTableName))
                            {
                                row.Tag = new object[] { "Destination table name can not have empty value.", TableStatus.Error };
                                row.Appearance.BackColor = Color.OrangeRed;
                                rowchecked = false;
                            }

                            row.Appearance.BackColor = Color.OrangeRed;
                            rowchecked = false;
                        }
                        else
                        {
                            validateRowStatus(row, out tblStatus, out tooltipmessage);

                            if (tblStatus == TableStatus.Error)
                            {
                                row.Tag = new object[] { tooltipmessage, TableStatus.Error };
                                row.Appearance.BackColor = Color.OrangeRed;
                                rowchecked = false;
                            }
                            else
                            {
                                row.Tag = null;
                                // Each valid row gets or updates its mapping, with the file placed
                                // in the chosen folder.
                                getMappedTable(
                                   sourceTableName,
                                    destinationTableName
                                    , out mappedTable);
                            }
                        }
                    }
                }

                if (!rowchecked)
                {
                    MessageBox.Show("Please check rows which have Red background.", "Message from Import Export Utility", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    processed = false;
                }
            }
            this.Cursor = Cursors.Default;
            return processed;
        }

        /// <summary>
        /// Shows a tooltip only for a checked row whose Tag holds a message and a status; Success
        /// rows have their Tag cleared, so they show none.
        /// </summary>
        private void ultraGridMappedTable_MouseEnterElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            if (e.Element.GetAncestor(typeof(RowUIElement)) != null)
            {
                this.currentRow = (RowUIElement)e.Element.GetAncestor(typeof(RowUIElement));

                if (this.currentRow != null && Boolean.Parse(this.currentRow.Row.Cells["SelectTableColumn"].Text))
                {
                    Object[] rowTag = (Object[])this.currentRow.Row.Tag;
                    string title = string.Empty;
                    if (rowTag != null && rowTag.Length == 2)
                    {
                        Infragistics.Win.ToolTipImage tImg = Infragistics.Win.ToolTipImage.Info;
                        switch ((TableStatus)rowTag[1])
                        {
                            case TableStatus.Error:
                                tImg = Infragistics.Win.ToolTipImage.Error;
                                title = "Error Message";
                                break;
                            // Success keeps the Info icon and an empty title.
                            case TableStatus.Success:
                                tImg = Infragistics.Win.ToolTipImage.Info;
                                break;
                            case TableStatus.Warning:
                                tImg = Infragistics.Win.ToolTipImage.Warning;
                                title = "Warning Message";
                                break;
                        }

                        infoRow = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo(rowTag[0].ToString(), tImg, title, Infragistics.Win.DefaultableBoolean.True);

                        this.ultraToolTipManager1.SetUltraToolTip(this.ultraGridMappedTable, infoRow);
                        this.ultraToolTipManager1.ShowToolTip(this.ultraGridMappedTable);
                    }
                }
            }
        }

        private void ultraGridMappedTable_MouseLeaveElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            // Hides the tooltip and detaches it from the grid, so it does not show again until the
            // mouse enters a row with a Tag.
            this.ultraToolTipManager1.HideToolTip();
            this.ultraToolTipManager1.SetUltraToolTip(this.ultraGridMappedTable, null);
        }
    }
}
