/*
 * Edits one table's mapping to a flat file: the row and column separators, the header-row flag,
 * the append or delete mode, and the pairing of source columns with destination columns. The
 * constructor binds the separator lists, shows the table names, enables controls by mode and
 * selects the saved separators. Load then reads source and destination schemas into shared
 * globalClass lists and fills the grid. Each destination drop-down is rebuilt on activation from
 * destination columns missing from globalClass.UsedColumnListCollection, which CellChange keeps
 * current through previousValue. Apply saves only after a change and a confirmation, replacing the
 * entry in globalMappedTableCollection that has the same source table name.
 */
using System;
using System.Windows.Forms;
using ImportExportUtility.Class;
using System.Collections.Generic;
using Infragistics.Win.UltraWinGrid;
using WellaRia.ImportExportWizard.Class;

namespace WellaRia.ImportExportWizard
{
    public partial class frmEditFlatFileMapping : System.Windows.Forms.Form
    {
        #region Global Variabl

        /// <summary>
        /// The mapping being edited. Apply Default replaces it, and it reaches
        /// globalMappedTableCollection only through saveMappedTableInfo.
        /// </summary>
        structMappedTableInfo currentMappedTable;

        bool IsCalledByUltraGrid;
        /// <summary>
        /// Set by every edit and by Apply Default, and reset by Load. btnDone_Click saves only when
        /// it is true.
        /// </summary>
        private bool IsChanged;
        /// <summary>
        /// False during construction and while Apply Default or a declined delete changes the
        /// radios in code, so the radio handlers neither prompt nor mark a change.
        /// </summary>
        private bool IsLoaded;
        /// <summary>
        /// Set by a confirmed Apply Default. saveMappedTableInfo reads it to decide whether
        /// IsDefaultMapped is cleared.
        /// </summary>
        private bool IsDefaultClicked;
        /// <summary>
        /// Set when a destination cell is activated, by BeforeCellListDropDown and after each
        /// change, and read by CellChange.
        /// </summary>
        private string previousValue = string.Empty;
        #endregion

        #region constructor
        /// <summary>
        /// The order matters. Controls must exist before they are bound, the separator lists must
        /// be bound before setDefaultTableConfiguration can select a value, and the field must be
        /// assigned before the two setup calls, which read it. Setting the combos and checkbox here
        /// fires their change handlers, and Load undoes their effects.
        /// </summary>
        internal frmEditFlatFileMapping(structMappedTableInfo currentMappedTable, bool IsCalledByUltraGrid)
        {
            InitializeComponent();
            IsLoaded = false;
            BindEditMappingDropDownList();
            txtSourceTableName.Text = currentMappedTable.sourceTableName;
            txtDestinationTableName.Text = currentMappedTable.destinationTableName;
            this.currentMappedTable = currentMappedTable;
            this.IsCalledByUltraGrid = IsCalledByUltraGrid;
            initilizeDataGridViewSetting();
            setDefaultTableConfiguration();
        }

        /// <summary>
        /// Copies the saved header flag and separators into the controls. A SelectedValue that
        /// matches no SeperatorID in the bound list selects no item.
        /// </summary>
        private void setDefaultTableConfiguration()
        {
            chkFirstRowColName.Checked = currentMappedTable.IsFirstRowColumnName;
            cmbColumnSeperator.SelectedValue = currentMappedTable.ColSeperator;
            cmbRowSeperator.SelectedValue = currentMappedTable.RowSeperator;
        }

        private void initilizeDataGridViewSetting()
        {
            // Only create mode (a new destination file) allows editing the separators and header flag. The other modes
            // lock them and offer append or delete instead.
            if (currentMappedTable.mappedRadio == enumMappedRadio.CreateTable)
            {
                cmbColumnSeperator.Enabled = true;
                cmbRowSeperator.Enabled = true;
                chkFirstRowColName.Enabled = true;
            }
            else
            {
                cmbColumnSeperator.Enabled = false;
                cmbRowSeperator.Enabled = false;
                chkFirstRowColName.Enabled = false;
                rbAppendRows.Enabled = true;
                rbDeleteRows.Enabled = true;

                // Any mode other than CreateTable or AppendRows, including DeleteRows, checks the
                // delete radio.
                if (currentMappedTable.mappedRadio == enumMappedRadio.AppendRows)
                {
                    rbAppendRows.Checked = true;
                }
                else
                {
                    rbDeleteRows.Checked = true;
                }
            }
        }
        #endregion

        #region "Methods"

        /// <summary>
        /// This is used to bind all SeperatorID drop down types
        /// </summary>
        private void BindEditMappingDropDownList()
        {
            // ValueMember is set before DataSource, so SelectedValue returns the SeperatorID that
            // saveMappedTableInfo casts to enumTextFileSeperator.
            cmbRowSeperator.ValueMember = "SeperatorID";
            cmbRowSeperator.DisplayMember = "SeperatorText";
            cmbRowSeperator.DataSource = globalClass.getAllSeperator();

            cmbColumnSeperator.ValueMember = "SeperatorID";
            cmbColumnSeperator.DisplayMember = "SeperatorText";
            cmbColumnSeperator.DataSource = globalClass.getAllSeperator();
        }

        /// <summary>
        /// This function is used to save source and destination column's
        /// information and column seperator information
        /// </summary>
        private void saveMappedTableInfo()
        {
            // Any save not preceded by Apply Default in this dialog, or with an edit since it,
            // which enables Apply Default again, marks the mapping as no longer default.
            if (!IsDefaultClicked || btnApplyDefault.Enabled)
            {
                currentMappedTable.IsDefaultMapped = false;
            }

            List<structDataTypeInfo> sourceColl = new List<structDataTypeInfo>();
            List<structDataTypeInfo> destinationColl = new List<structDataTypeInfo>();

            // Builds two lists that pair by index: the entry at k in sourceColl maps to the entry
            // at k in destinationColl. loadDataGridView reads them back in this pairing.
            foreach (UltraGridRow currentRow in ultraGrid1.Rows)
            {
                if (!currentRow.Cells["DestinationColumn"].Text.Trim().Equals("Ignore", StringComparison.OrdinalIgnoreCase))
                {
                    // Each lookup takes the first column whose name equals the trimmed cell text,
                    // ignoring case.
                    structDataTypeInfo sourceDataType = globalClass.lstSourceColumnCollection.Find(m => m.columnName.Equals(currentRow.Cells["SourceColumn"].Text.Trim(), StringComparison.OrdinalIgnoreCase));
                    structDataTypeInfo destinationDataType = globalClass.lstDestinationColumnCollection.Find(m => m.columnName.Equals(currentRow.Cells["DestinationColumn"].Text.Trim(), StringComparison.OrdinalIgnoreCase));
                    // Rows where either lookup finds no column, or one with an empty name, are not
                    // saved.
                    if (sourceDataType != null && destinationDataType != null && !string.IsNullOrEmpty(sourceDataType.columnName) && !string.IsNullOrEmpty(destinationDataType.columnName))
                    {
                        // The match ignores case, so this only gives the stored name the exact
                        // casing shown in the cell.
                        destinationDataType.columnName = currentRow.Cells["DestinationColumn"].Text.Trim();
                        sourceColl.Add(sourceDataType);
                        destinationColl.Add(destinationDataType);
                    }
                }
            }

            // Casts the SeperatorID values bound by BindEditMappingDropDownList back to the enum.
            currentMappedTable.RowSeperator = (enumTextFileSeperator)cmbRowSeperator.SelectedValue;
            currentMappedTable.ColSeperator = (enumTextFileSeperator)cmbColumnSeperator.SelectedValue;
            currentMappedTable.IsFirstRowColumnName = chkFirstRowColName.Checked;
            currentMappedTable.sourceColumnCollection = sourceColl;
            currentMappedTable.destinationColumnCollection = destinationColl;
            currentMappedTable.destinationTableName = txtDestinationTableName.Text.Trim();

            // When neither radio is checked, as in create mode, mappedRadio keeps its earlier
            // value.
            if (rbDeleteRows.Checked)
            {
                currentMappedTable.mappedRadio = enumMappedRadio.DeleteRows;
            }
            else if (rbAppendRows.Checked)
            {
                currentMappedTable.mappedRadio = enumMappedRadio.AppendRows;
            }

            // Entries are keyed by source table name, ignoring case. When no entry matches, Find
            // returns a default value whose empty sourceTableName skips the Remove. Either way the
            // edited mapping is added at the end of the collection.
            structMappedTableInfo existingTable = globalClass.globalMappedTableCollection.Find(m => m.sourceTableName.Equals(currentMappedTable.sourceTableName, StringComparison.OrdinalIgnoreCase));

            if (!string.IsNullOrEmpty(existingTable.sourceTableName)) globalClass.globalMappedTableCollection.Remove(existingTable);

            globalClass.globalMappedTableCollection.Add(currentMappedTable);
        }

        /// <summary>
        /// Resets all three shared globalClass lists on each call, so a reload from Apply Default
        /// starts from empty lists before the grid is refilled.
        /// </summary>
        private void loadDataGridView()
        {
            string ErrorMessage = string.Empty;
            globalClass.lstSourceColumnCollection = new List<structDataTypeInfo>();
            globalClass.lstDestinationColumnCollection = new List<structDataTypeInfo>();
            globalClass.UsedColumnListCollection = new List<string>();
            bool IsExists = false;
            string SourceFilePath = string.Empty;

            // Only a flat-file source passes its file path. Other sources pass null, and
            // SourceFilePath stays empty for the later call.
            if (globalClass.sourceConnectionInfo.dataSourceType == enumDataSource.FlatFileSource)
            {          
                SourceFilePath = globalClass.sourceConnectionInfo.FilePath;
                globalClass.lstSourceColumnCollection = ConnectionFactory.GetSchemaCollection(globalClass.sourceConnectionInfo, currentMappedTable.sourceTableName, out ErrorMessage, SourceFilePath);
            }
            else
            {
                globalClass.lstSourceColumnCollection = ConnectionFactory.GetSchemaCollection(globalClass.sourceConnectionInfo, currentMappedTable.sourceTableName, out ErrorMessage, null);
            }

            // Source failure means a null list, or an empty list with an error message. The
            // message is shown and the dialog closes. An empty list with no message continues and
            // gives an empty grid.
            if (globalClass.lstSourceColumnCollection == null || (globalClass.lstSourceColumnCollection.Count == 0 && !string.IsNullOrEmpty(ErrorMessage)))
            {
                MessageBox.Show(ErrorMessage, "Message from Import Export Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }

            // Picks the destination schema in one of three ways. If the destination table exists,
            // its own schema is read. Otherwise, when both sides have the same data source type,
            // the source table's schema is reused. Otherwise a schema is built from the source
            // columns.
            IsExists = ConnectionFactory.CheckExistenceOfTable(globalClass.destinationConnectionInfo, currentMappedTable.destinationTableName, currentMappedTable.FilePath);

            if (IsExists)
            {
                globalClass.lstDestinationColumnCollection = ConnectionFactory.GetSchemaCollection(globalClass.destinationConnectionInfo, currentMappedTable.destinationTableName, out  ErrorMessage, currentMappedTable.FilePath);
            }
            else
            {
                if (globalClass.sourceConnectionInfo.dataSourceType == globalClass.destinationConnectionInfo.dataSourceType)
                {
                    globalClass.lstDestinationColumnCollection = ConnectionFactory.GetSchemaCollection(globalClass.sourceConnectionInfo, currentMappedTable.sourceTableName, out ErrorMessage, SourceFilePath);
                }
                else
                {
                    globalClass.lstDestinationColumnCollection = ConnectionFactory.GetSchemaCollection_TableNotExists(globalClass.destinationConnectionInfo, currentMappedTable.destinationTableName, globalClass.lstSourceColumnCollection, out ErrorMessage);
                }
            }

            // Unlike a source failure, this leaves the dialog open with no grid rows.
            if (globalClass.lstDestinationColumnCollection == null || (globalClass.lstDestinationColumnCollection.Count == 0 && !string.IsNullOrEmpty(ErrorMessage)))
            {
                MessageBox.Show(ErrorMessage, "Message from Import Export Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (currentMappedTable.mappedRadio == enumMappedRadio.CreateTable || currentMappedTable.ReCreateDestinationTableStatus)
            {
                for (int i = 0; i < globalClass.lstSourceColumnCollection.Count; i++)
                {
                    for (int j = 0; j < currentMappedTable.sourceColumnCollection.Count; j++)
                    {
                        // Relies on the destination list being in the same order as the source
                        // list, and on the saved source and destination collections being
                        // parallel by index. Only a saved name the destination list lacks is put
                        // back, and a shorter list is left alone past its end.
                        if (globalClass.lstSourceColumnCollection[i].columnName.Equals(currentMappedTable.sourceColumnCollection[j].columnName,StringComparison.OrdinalIgnoreCase) && i < globalClass.lstDestinationColumnCollection.Count && !globalClass.lstDestinationColumnCollection.Exists(m => m.columnName.Equals(currentMappedTable.destinationColumnCollection[j].columnName)))
                        {
                            globalClass.lstDestinationColumnCollection[i].columnName = currentMappedTable.destinationColumnCollection[j].columnName;
                            break;
                        }
                    }
                }
            } 

            // Adds one row per source column. A saved pair with the same source name, ignoring
            // case, fills the destination cell and records that column as used. Otherwise the cell
            // reads "Ignore". For example, source columns Id and Name with a saved pair Name to
            // FullName give the rows Id→Ignore and Name→FullName, and a used list of ["FullName"].
            UltraGridBand band = ultraGrid1.DisplayLayout.Bands[0];

            structDataTypeInfo sourceColumn = null;
            structDataTypeInfo destinationColumn = null;

            for (int i = 0; i < globalClass.lstSourceColumnCollection.Count; i++)
            {
                UltraGridRow row = band.AddNew();
                // row.Index matches i only because the grid is empty beforehand: it is empty on
                // Load, and Apply Default deletes every row first.
                sourceColumn = globalClass.lstSourceColumnCollection[row.Index];

                row.Cells["SourceColumn"].Value = sourceColumn.columnName;
                IsExists = false;

                for (int j = 0; j < currentMappedTable.sourceColumnCollection.Count; j++)
                {
                    if (sourceColumn.columnName.Equals(currentMappedTable.sourceColumnCollection[j].columnName,StringComparison.OrdinalIgnoreCase))
                    {
                        destinationColumn = currentMappedTable.destinationColumnCollection[j];
  
                        globalClass.UsedColumnListCollection.Add(destinationColumn.columnName);
                        row.Cells["DestinationColumn"].Value = destinationColumn.columnName;
                        IsExists = true;
                        break;
                    }
                }

                if (!IsExists)
                {
                    row.Cells["DestinationColumn"].Value = "Ignore";
                }
            }
        }
        #endregion

        #region Events

        private void frmEditFlatFileMapping_Load(object sender, EventArgs e)
        {
            // Runs after the constructor, so the change handlers fired during setup have already
            // run. The next lines clear their effects.
            loadDataGridView();
            btnDone.Enabled = false;
            IsChanged = false;
            IsLoaded = true;
            // Apply Default is offered only when the mapping is not already the default mapping.
            btnApplyDefault.Enabled = !currentMappedTable.IsDefaultMapped;
        }

        private void btnApplyDefault_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show("Are you sure, you want to apply default mapping?", "Message from Import Export Utility", MessageBoxButtons.YesNo, MessageBoxIcon.Information))
            {
                IsDefaultClicked = true;

                structMappedTableInfo tmp = currentMappedTable;
                // The default mapping is applied to a local copy passed by ref, and the result
                // becomes the current mapping.
                ColumnMappingClassInfo.mappDefaultMapping(ref tmp, currentMappedTable.FilePath);

                currentMappedTable = tmp;
                this.Cursor = Cursors.WaitCursor;
                // Deletes every row without a prompt, so the reload below starts at row index 0.
                ultraGrid1.Selected.Rows.AddRange((UltraGridRow[])ultraGrid1.Rows.All);
                ultraGrid1.DeleteSelectedRows(false);
                ultraGrid1.Rows.Refresh(RefreshRow.FireInitializeRow);

                // Keeps the radio handlers quiet while initilizeDataGridViewSetting sets the
                // radios.
                IsLoaded = false;
                initilizeDataGridViewSetting();
                setDefaultTableConfiguration();
                loadDataGridView();
                // In create mode the separators and header flag come from the destination
                // connection. They replace the values just loaded from the mapping.
                if (currentMappedTable.mappedRadio == enumMappedRadio.CreateTable)
                {
                    cmbRowSeperator.SelectedValue = globalClass.destinationConnectionInfo.RowSeperator;
                    cmbColumnSeperator.SelectedValue = globalClass.destinationConnectionInfo.ColumnSeperator;
                    chkFirstRowColName.Checked = globalClass.destinationConnectionInfo.IsFirstRowColumnName;
                }

                this.Cursor = Cursors.Default;
                // Marks the dialog changed even if the default equals the current mapping. Apply
                // Default stays disabled until the next edit re-enables it, and
                // saveMappedTableInfo checks that state.
                btnDone.Enabled = IsChanged = true;
                btnApplyDefault.Enabled = false;
                IsLoaded = true;
            }
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
           // With no change, or when the prompt is declined, the dialog closes without saving.
           if (IsChanged)
            if (DialogResult.Yes == MessageBox.Show("Are you sure, you want to save this mapping configuration?", "Message from Import Export Utility", MessageBoxButtons.YesNo, MessageBoxIcon.Information))
                {
                    saveMappedTableInfo();
                }

            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Builds a new list each time a destination cell is activated. The cell's current value
        /// comes first unless it is "Ignore", then every destination column not in the used list,
        /// then "Ignore". For example, with destinations A, B and C, a used list of [A, B] and a
        /// cell showing A, the list is A, C, Ignore.
        /// </summary>
        private void ultraGrid1_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            UltraGridBand band = ultraGrid1.DisplayLayout.Bands[0];

            if (e.Cell.Row.Index > -1)
            {
                if (e.Cell.Column.Index == band.Columns["DestinationColumn"].Index)
                {
                    UltraGridCell cell = e.Cell;
                    previousValue = cell.Text.Trim();

                    Infragistics.Win.ValueList dropDown = new Infragistics.Win.ValueList();
                    if (!cell.Text.Trim().Equals("Ignore", StringComparison.OrdinalIgnoreCase))
                    {
                        dropDown.ValueListItems.Add(cell.Text.Trim());
                    }

                    foreach (structDataTypeInfo tempDataType in globalClass.lstDestinationColumnCollection)
                    {           
                        // Find returns null when no used name matches. Names are compared with
                        // exact case after the candidate is trimmed. The cell's own value is in
                        // the used list, so it is not added twice.
                        if (string.IsNullOrEmpty(globalClass.UsedColumnListCollection.Find(col => col.Equals(tempDataType.columnName.Trim()))))
                        {
                            dropDown.ValueListItems.Add(tempDataType.columnName.Trim());
                        }
                    }

                    dropDown.ValueListItems.Add("Ignore");
                    cell.ValueList = dropDown;
                }
            }
        }

        private void ultraGrid1_CellChange(object sender, CellEventArgs e)
        {
            // Any cell edit counts as a change and makes Apply Default available again.
            IsChanged = true;
            btnDone.Enabled = true;
            btnApplyDefault.Enabled = true;

            UltraGridBand band = ultraGrid1.DisplayLayout.Bands[0];

            if (e.Cell.Row.Index > -1)
            {
                if (e.Cell.Column.Index == band.Columns["DestinationColumn"].Index)
                {
                    // previousValue holds the cell text from before this change. Changing a row
                    // from "Name" to "Title" removes "Name" from the used list and adds "Title",
                    // so "Name" is offered to other rows again. "Ignore" is never stored.
                    int index = globalClass.UsedColumnListCollection.IndexOf(previousValue);

                    if (index != -1)
                    {
                        // Removes only the first occurrence of the previous name.
                        globalClass.UsedColumnListCollection.Remove(previousValue);
                    }

                    if (!e.Cell.Text.Equals("Ignore", StringComparison.OrdinalIgnoreCase))
                    {
                        globalClass.UsedColumnListCollection.Add(e.Cell.Text.Trim());
                    }
                    previousValue = e.Cell.Text.Trim();
                }
            }
        }

        /// <summary>
        /// Stores the cell's value again as its list opens, so CellChange frees the right name.
        /// </summary>
        private void ultraGrid1_BeforeCellListDropDown(object sender, CancelableCellEventArgs e)
        {
            UltraGridBand band = ultraGrid1.DisplayLayout.Bands[0];

            if (e.Cell.Row.Index > -1)
            {
                if (e.Cell.Column.Index == band.Columns["DestinationColumn"].Index)
                {
                    previousValue = e.Cell.Text.Trim();
                }
            }
        }
        
        /// <summary>
        /// Both separator combos are wired to this handler, and any selection change counts as an
        /// edit.
        /// </summary>
        private void cmbRowSeperator_SelectedValueChanged(object sender, EventArgs e)
        {
            IsChanged = true;
            btnDone.Enabled = true;
            btnApplyDefault.Enabled = true;
        }

        /// <summary>
        /// Toggling the header-row flag counts as an edit.
        /// </summary>
        private void chkFirstRowColName_CheckedChanged(object sender, EventArgs e)
        {
            IsChanged = true;
            btnDone.Enabled = true;
            btnApplyDefault.Enabled = true;
        }

        /// <summary>
        /// Also fires when delete is unchecked, but only a check prompts. A confirmed delete counts
        /// as a change. A declined one switches back to append with IsLoaded false, so the append
        /// handler marks no change and this handler does not prompt again.
        /// </summary>
        private void rbDeleteRows_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoaded)
            {
                if (rbDeleteRows.Checked)
                {
                    if (DialogResult.Yes == MessageBox.Show("Are you sure you want to delete records from destination file?", "Message from Import Export Utility", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        btnApplyDefault.Enabled = btnDone.Enabled = IsChanged = true;
                    }
                    else
                    {
                        IsLoaded = false;
                        rbAppendRows.Checked = true;
                        rbDeleteRows.Checked = false;
                        IsLoaded = true;
                    }
                }
            }
        }

        /// <summary>
        /// Runs for both checking and unchecking once the dialog has loaded, so switching to delete
        /// marks a change here before the delete prompt.
        /// </summary>
        private void rbAppendRows_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoaded)
            {
                IsChanged = true;
                btnDone.Enabled = true;
                btnApplyDefault.Enabled = true;
            }
        }

        #endregion
    }
}
