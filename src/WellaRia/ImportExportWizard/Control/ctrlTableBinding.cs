/*
 * Lets the user pick source tables to carry over and give each a destination table name, in a grid
 * whose rows hold a tick, the source name, an editable destination name and an Edit Mapping
 * button. On load the grid is filled from the source connection's table list, the destination
 * dropdown from the destination connection's list, and ticks and names from a saved settings file
 * when globalClass.Filename is set. Ticking, editing and the header check box keep three shared
 * stores in step: the grid rows, globalClass.list and globalClass.globalMappedTableCollection.
 * Each row's check result is kept in its Tag as a message and status pair, which sets the row
 * colour and feeds the hover tooltip. The internal bindAllDestinationTable checks every ticked row
 * at once and builds the mappings for those that pass.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using ImportExportUtility.Class;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolTip;
using WellaRia.ImportExportWizard.Class;


namespace WellaRia.ImportExportWizard.Control
{
    public partial class ctrlTableBinding : UserControl
    {
        /// <summary>
        /// Tooltip content built for the row under the mouse, rebuilt on each MouseEnterElement
        /// from that row's Tag.
        /// </summary>
        UltraToolTipInfo infoRow;
        /// <summary>
        /// Created here rather than in InitializeComponent; it shows one tooltip for the whole
        /// grid, which is set and cleared as the mouse moves between rows.
        /// </summary>
        Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager();
        /// <summary>
        /// Row element last entered by the mouse, set in MouseEnterElement and read only there.
        /// </summary>
        RowUIElement currentRow;
        /// <summary>
        /// False until ctrlTableBinding_Load finishes, so cell changes and clicks made while the
        /// grid is being filled do not set globalClass.IsChanged.
        /// </summary>
        bool changed { get; set; }
        /// <summary>
        /// Set true at the end of Load and cleared by the first visible change that sees it, so the
        /// saved settings are reapplied at most once after each Load.
        /// </summary>
        private bool IsVisible { get; set; }

        #region Constructors

        public ctrlTableBinding()
        {
            InitializeComponent();
            changed = false;
            IsVisible = false;
            // The destination column starts disabled for every row; ticking a row or restoring it
            // from the settings file re-enables that one cell by setting IgnoreRowColActivation,
            // so the per-cell Activation wins over this column setting.
            ultraGridMappedTable.DisplayLayout.Bands[0].Columns["DestinationTableColumn"].CellActivation = Activation.Disabled;
        }

        #endregion
        #region ultraGridMappedTable events

        private void ctrlTableBinding_Load(object sender, EventArgs e)
        {
            string errorMessage = string.Empty;
            //******************************************************
            this.Cursor = Cursors.WaitCursor;
            // Wizard buttons stay disabled and the grid hidden while tables are read and rows
            // added, and both are restored only after the grid is filled.
            globalClass.globalForm.EnableDisableWizardButton(false);
            ultraGridMappedTable.Hide();

            //Get Table Names List from Source.And add to grid
            List<string> tableNames = ConnectionFactory.GetTableNameCollection(globalClass.sourceConnectionInfo, out errorMessage);
            // With no list the grid stays empty, and the reason, when there is one, is shown.
            if (tableNames == null)
            {
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    MessageBox.Show(errorMessage, "Message from Import Export Utility", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                tableNames = new List<string>();
            }
            UltraGridBand gridBand = ultraGridMappedTable.DisplayLayout.Bands[0];
            // Caps the band at exactly the number of source tables, so the grid holds one row per
            // table and no more can be added later.
            gridBand.MaxRows = tableNames.Count;
            UltraGridRow row;
            foreach (string tableName in tableNames)
            {
                row = gridBand.AddNew();
                // Cell indices follow the band's column order: 0 is the tick, 1 the source name, 2
                // the destination name, 3 the Edit Mapping button.
                row.Cells[1].Value = tableName;
                // Caption shown on the row's button; the button itself stays inert until the row
                // is ticked.
                row.Cells[3].Value = "Edit Mapping";
            }

            //Get Table Names List from Destination..and bind in a combobox
            BindDestinationTable();
            //******************************************************

            ultraGridMappedTable.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.PrevRow);
            // Commits the rows added through AddNew to the bound data source before the grid is
            // shown.
            ultraGridMappedTable.UpdateData();

            //******************************************************
            //if grid contains any row then set it as active row.
            if (ultraGridMappedTable.Rows.Count > 0)
            {
                // Gives the grid an active row so CellChange, which compares against ActiveRow's
                // cells, has one to read.
                ultraGridMappedTable.ActiveRow = ultraGridMappedTable.Rows[0];
            }

            ultraGridMappedTable.Show();
            globalClass.globalForm.EnableDisableWizardButton(true);

            // A saved settings file, when present, ticks and names the rows it lists; a row with
            // no match keeps its unticked state.
            if (!string.IsNullOrEmpty(globalClass.Filename))
            {
                try
                {
                    XmlDocument document = new XmlDocument();
                    document.Load(globalClass.Filename);

                    // Each child of TableInformation is read by position: child 0 is the source
                    // table name, child 1 the destination name and child 2 a flag that must read
                    // "true" for the row to be restored.
                    XmlNode settings = document.SelectSingleNode(".//TableInformation");

                    for (int i = 0; i < ultraGridMappedTable.Rows.Count; i++)
                    {
                        var gridRow = ultraGridMappedTable.Rows[i];
                        for (int j = 0; j < settings.ChildNodes.Count; j++)
                        {
                            // Names are matched case-insensitively, so a saved "ORDERS" restores a
                            // grid row showing "Orders".
                            if (gridRow.Cells[1].Text.ToLower() == settings.ChildNodes[j].ChildNodes[0].InnerText.ToLower() && settings.ChildNodes[j].ChildNodes[2].InnerText.ToLower() == "true")
                            {
                                // Restored rows get the same look and cell access as a row ticked
                                // by hand, but only the grid cells change here; globalClass.list
                                // and the mapped collection are not updated in this loop.
                                gridRow.Appearance.BackColor = Color.AliceBlue;                                
                                gridRow.Cells[0].Value = true;
                                gridRow.Cells[2].Value = settings.ChildNodes[j].ChildNodes[1].InnerText;
                                gridRow.Cells[2].IgnoreRowColActivation = true;
                                gridRow.Cells[2].Activation = Activation.AllowEdit;
                                gridRow.Cells[3].IgnoreRowColActivation = true;
                                gridRow.Cells[3].Activation = Activation.NoEdit;
                            }
                        }
                    }
                }
                catch { }
            }
            
            this.Cursor = Cursors.Default;
            this.Focus();
            // From here on, user edits in the grid mark the wizard as changed.
            changed = true;
            IsVisible = true;
        }
        private void BindDestinationTable()
        {
            // Fills the destination column's dropdown with the destination connection's table
            // names; when that list cannot be read the column keeps no dropdown list and names are
            // typed by hand.
            UltraGridBand band = ultraGridMappedTable.DisplayLayout.Bands[0];

            string errorMessage = string.Empty;
            List<string> tableNames = ConnectionFactory.GetTableNameCollection(globalClass.destinationConnectionInfo, out errorMessage);
            if (tableNames != null)
            {
                ValueList vl = new ValueList();
                foreach (string tableName in tableNames)
                {
                    vl.ValueListItems.Add(tableName);
                }
                band.Columns["DestinationTableColumn"].ValueList = vl;
            }
        }
        /// <summary>
        /// Returns the mapping entry for a source table, creating or replacing it in
        /// globalClass.globalMappedTableCollection as needed; both the Edit Mapping button and
        /// bindAllDestinationTable go through here.
        /// </summary>
        private void getMappedTable(string sourceTableName, string destinationTableName, out structMappedTableInfo mappedTable)
        {
            // Lookup ignores case; when nothing matches, Find gives a default value whose
            // sourceTableName is empty, which the next test uses to tell found from not found.
            mappedTable = globalClass.globalMappedTableCollection.Find(m => m.sourceTableName.Equals(sourceTableName, StringComparison.OrdinalIgnoreCase));

            //if user is checking the same row again and again.
            if (!string.IsNullOrEmpty(mappedTable.sourceTableName))
            {
                //if destination table is same then do nothing.
                if (mappedTable.destinationTableName.Equals(destinationTableName, StringComparison.OrdinalIgnoreCase))
                {
                    // Same destination, ignoring case, keeps the existing entry and any mapping
                    // edits in it; for example "Orders" to "ORDERS" called again with "orders"
                    // returns the stored entry untouched.
                    return;
                }

                // if destination table name has been changed then remove that row and apply new row.
                globalClass.globalMappedTableCollection.Remove(mappedTable);
            }
            //if row is first time checked or already removed.
            mappedTable.sourceTableName = sourceTableName;
            // A new entry, or one whose destination changed from, say, "ORDERS" to "ORD2", is
            // rebuilt here and given the default column mapping before being added, so earlier
            // mapping edits for that source are dropped.
            mappedTable.destinationTableName = destinationTableName;
            ColumnMappingClassInfo.mappDefaultMapping(ref mappedTable, null);
            globalClass.globalMappedTableCollection.Add(mappedTable);
        }
        /// <summary>
        /// Handles the Edit Mapping button: only ticked rows react, and the row must pass
        /// validation and have a destination name before the mapping dialog opens.
        /// </summary>
        private void ultraGridMappedTable_ClickCellButton(object sender, CellEventArgs e)
        {
            var row = e.Cell.Row;
            if (bool.Parse(row.Cells["SelectTableColumn"].Text))
            {
                TableStatus tStatus = TableStatus.Error;
                string tooltipMessage = string.Empty;
                validateRowStatus(row, out tStatus, out tooltipMessage);
                if (tStatus == TableStatus.Error)
                {
                    MessageBox.Show(tooltipMessage, "Message from Import Export Utility", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                string sourceTableName = row.Cells["SourceTableColumn"].Text.Trim();
                string destinationTableName = row.Cells["DestinationTableColumn"].Text.Trim();
                // Checked separately because validateRowStatus accepts an empty name; its pattern
                // allows zero characters.
                if (string.IsNullOrEmpty(destinationTableName))
                {
                    MessageBox.Show("Please enter destination table name.", "Message from Import Export Utility", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                structMappedTableInfo mappedTable;
                getMappedTable(sourceTableName, destinationTableName, out mappedTable);

                //Show mapping dialog box
                frmEditTableMapping f = new frmEditTableMapping(mappedTable, globalClass.list);
                // The open dialog is kept in globalClass.mappedTable before ShowDialog blocks
                // until the user closes it.
                globalClass.mappedTable = f;
                f.ShowDialog();
            }
        }
        /// <summary>
        /// Builds the default destination name for a source table name; the result depends first on
        /// the source type and then on the destination type.
        /// </summary>
        private string getDestinationTableName(string tableName)
        {
            // Flat-file sources keep the part before the first dot, so "sales.csv" becomes
            // "sales"; this return comes before the destination switch, so such names never get an
            // Oracle schema prefix.
            if (globalClass.sourceConnectionInfo.dataSourceType == enumDataSource.FlatFileSource)
            {
                if (tableName.Contains('.'))
                {
                    tableName = tableName.Substring(0, tableName.IndexOf('.'));
                }
                return tableName.Trim();
            }

            switch (globalClass.destinationConnectionInfo.dataSourceType)
            {
                case enumDataSource.Access:
                case enumDataSource.Excel:
                    if (tableName.Contains('.'))
                    {
                        // Access and Excel keep the part after the first dot, so "dbo.Orders"
                        // becomes "Orders".
                        tableName = tableName.Substring(tableName.IndexOf('.') + 1);
                    }
                    break;

                case enumDataSource.Oracle:
                    if (tableName.Contains('.'))
                    {
                        tableName = tableName.Substring(tableName.IndexOf('.') + 1);
                    }
                    // Oracle drops any prefix and adds the connection's default schema, so
                    // "dbo.Orders" with default schema "HR" becomes "HR.Orders"; with no default
                    // schema it stays "Orders".
                    string schemaName = ConnectionFactory.GetDefaultSchemaNameForOracle(globalClass.destinationConnectionInfo.connectionObject);
                    if (!string.IsNullOrEmpty(schemaName))
                    {
                        tableName = schemaName + "." + tableName;
                    }
                    break;

                default:
                    break;
            }
            // Every other destination type keeps the name as given, trimmed.
            return tableName.Trim();
        }
        /// <summary>
        /// Syncs a row with its tick. A ticked row with an empty destination gets the default name,
        /// and its entry in globalClass.list takes that name and is marked checked, or is added as
        /// checked when none exists. A ticked row that already has a destination is left as is. An
        /// unticked row loses its destination, status, tooltip and mapping entry. Its list entry is
        /// marked unchecked, or added as unchecked when none exists.
        /// </summary>
        private void addDestinationTable(UltraGridRow row)
        {
            // The tick cell's text is parsed, so it is expected to read "True" or "False".
            if (bool.Parse(row.Cells["SelectTableColumn"].Text))
            {
                // Only an empty destination is filled, so a name the user typed earlier or
                // restored from the file survives re-ticking or a header check box click.
                if (string.IsNullOrEmpty(row.Cells["DestinationTableColumn"].Text.Trim()))
                {
                    row.Cells["DestinationTableColumn"].Value = getDestinationTableName(row.Cells["SourceTableColumn"].Text.Trim());
                    row.Appearance.BackColor = Color.AliceBlue;
                    row.Cells["DestinationTableColumn"].IgnoreRowColActivation = true;
                    row.Cells["DestinationTableColumn"].Activation = Activation.AllowEdit;
                    row.Cells["EditMapping"].IgnoreRowColActivation = true;
                    row.Cells["EditMapping"].Activation = Activation.NoEdit;


                    // Entries in globalClass.list are matched by source name ignoring case, so one
                    // source keeps at most one entry through this path.
                    clsUltaGrid clsGrd = globalClass.list.Find(item => item.sourceTable.ToLower() == row.Cells["SourceTableColumn"].Text.ToLower());
                    if (clsGrd != null)
                    {
                        clsGrd.destinationTable = row.Cells["DestinationTableColumn"].Text;
                        clsGrd.IsChecked = true;
                    }
                    else
                    {
                        globalClass.list.Add(new clsUltaGrid() { sourceTable = row.Cells["SourceTableColumn"].Text.Trim(), destinationTable = row.Cells["DestinationTableColumn"].Text, IsChecked = true });
                    }
                }
            }
            else
            {
                // Clearing the Tag removes any stored error or warning, so no tooltip shows for
                // the row once it is unticked.
                row.Tag = null;
                removeTableFromMappedCollection(row.Cells["SourceTableColumn"].Text.Trim());
                row.Cells["DestinationTableColumn"].Value = string.Empty;
                row.Appearance.BackColor = Color.White;
                row.ToolTipText = string.Empty;
                row.Cells["DestinationTableColumn"].IgnoreRowColActivation = true;
                row.Cells["DestinationTableColumn"].Activation = Activation.Disabled;
                row.Cells["EditMapping"].IgnoreRowColActivation = true;
                row.Cells["EditMapping"].Activation = Activation.ActivateOnly;

                clsUltaGrid clsGrd = globalClass.list.Find(item => item.sourceTable.ToLower() == row.Cells["SourceTableColumn"].Text.ToLower());
                if (clsGrd != null)
                {
                    clsGrd.IsChecked = false;
                }
                else
                {
                    globalClass.list.Add(new clsUltaGrid() { sourceTable = row.Cells["SourceTableColumn"].Text, destinationTable = row.Cells["DestinationTableColumn"].Text, IsChecked = false });
                }
            }
        }
        /// <summary>
        /// Removes the mapping entry for a source table, matched ignoring case; nothing happens
        /// when none exists.
        /// </summary>
        private void removeTableFromMappedCollection(string sourceTable)
        {
            structMappedTableInfo sInfo = globalClass.globalMappedTableCollection.Find(m => m.sourceTableName.Equals(sourceTable, StringComparison.OrdinalIgnoreCase));
            if (!string.IsNullOrEmpty(sInfo.sourceTableName))
            {
                globalClass.globalMappedTableCollection.Remove(sInfo);
            }
        }
        /// <summary>
        /// Reacts only when the changed cell belongs to the active row, handling a tick change and
        /// a destination name change separately.
        /// </summary>
        private void ultraGridMappedTable_CellChange(object sender, CellEventArgs e)
        {
            if (e.Cell == ultraGridMappedTable.ActiveRow.Cells["SelectTableColumn"])
            {
                addDestinationTable(e.Cell.Row);
            }
            if (e.Cell == ultraGridMappedTable.ActiveRow.Cells["DestinationTableColumn"])
            {
                TableStatus tStatus = TableStatus.Error;
                string tooltipMessage = string.Empty;
                UltraGridRow row = e.Cell.Row;

                // An edited destination name is copied into the row's globalClass.list entry, or a
                // new ticked entry is added when the list has none for this source.
                if (globalClass.list.Count > 0)
                {
                    clsUltaGrid clsgrd = globalClass.list.Find(item => item.sourceTable.ToLower() == ultraGridMappedTable.ActiveRow.Cells["SourceTableColumn"].Text.ToLower());
                    if (clsgrd != null)
                    {
                        clsgrd.destinationTable = ultraGridMappedTable.ActiveRow.Cells["DestinationTableColumn"].Text;
                    }
                    else
                    {
                        globalClass.list.Add(new clsUltaGrid() { sourceTable = ultraGridMappedTable.ActiveRow.Cells["SourceTableColumn"].Text, destinationTable = ultraGridMappedTable.ActiveRow.Cells["DestinationTableColumn"].Text, IsChecked = true });
                    }
                }
                else
                {
                    globalClass.list.Add(new clsUltaGrid() { sourceTable = ultraGridMappedTable.ActiveRow.Cells["SourceTableColumn"].Text, destinationTable = ultraGridMappedTable.ActiveRow.Cells["DestinationTableColumn"].Text, IsChecked = true });
                }

                validateRowStatus(row, out tStatus, out tooltipMessage);

                // Tag holds the message and status that MouseEnterElement reads to build the
                // tooltip.
                row.Tag = new object[] { tooltipMessage, tStatus };

                switch (tStatus)
                {
                    case TableStatus.Error:
                        row.Appearance.BackColor = Color.OrangeRed;

                        break;
                    case TableStatus.Success:
                        row.Appearance.BackColor = Color.AliceBlue;
                        // Passing rows keep no Tag, so hovering them shows no tooltip.
                        row.Tag = null;
                        break;
                    case TableStatus.Warning:
                        row.Appearance.BackColor = Color.LightGoldenrodYellow;

                        break;
                    default:
                        break;
                }
            }

            if (changed)
            {
                globalClass.IsChanged = true;
            }
        }
        /// <summary>
        /// Checks a row's destination name and reports Success, Warning or Error with a message;
        /// shared by CellChange, the Edit Mapping button and bindAllDestinationTable.
        /// </summary>
        private void validateRowStatus(UltraGridRow row, out TableStatus tblStatus, out string toolTipMessage)
        {
            tblStatus = TableStatus.Success;
            toolTipMessage = string.Empty;
            string destinationTableName = row.Cells["DestinationTableColumn"].Text.Trim();
            // Letters, digits, dot, underscore and dollar only; the pattern also matches an empty
            // name, so callers reject empty names themselves.
            Regex regex = new Regex("^[a-zA-Z0-9._$]*$");
            if (!regex.IsMatch(destinationTableName))
            {
                toolTipMessage = "Table name can not have special characters and spaces.";
                tblStatus = TableStatus.Error;
                return;
            }

            // A leading dot, as in ".Orders", leaves an empty schema part and is rejected.
            if (destinationTableName.Contains(".") && destinationTableName.Substring(0, destinationTableName.IndexOf('.')).Length == 0)
            {
                toolTipMessage = "Table name is not valid.";
                tblStatus = TableStatus.Error;
                return;
            }

            // At most one dot is allowed: "HR.EMP" splits into two parts and passes, "A.HR.EMP"
            // into three and fails.
            if (destinationTableName.Split('.').Length > 2)
            {
                toolTipMessage = "Table name is not valid.";
                tblStatus = TableStatus.Error;
                return;
            }

            switch (globalClass.destinationConnectionInfo.dataSourceType)
            {
                case enumDataSource.SqlServer:
                    toolTipMessage = string.Empty;
                    tblStatus = TableStatus.Success;
                    return;

                // Access and Excel take no schema, so any dot is an error here.
                case enumDataSource.Access:
                case enumDataSource.Excel:
                    if (destinationTableName.Contains("."))
                    {
                        toolTipMessage = "Destination table can not have . character";
                        tblStatus = TableStatus.Error;
                        return;
                    }
                    toolTipMessage = string.Empty;
                    tblStatus = TableStatus.Success;
                    break;
                // An Oracle schema prefix is checked against the destination connection: a schema
                // that exists and equals the default passes, "HR.EMP" with default "HR" for
                // example, another existing schema gives a warning, and an unknown one is an
                // error.
                case enumDataSource.Oracle:
                    if (destinationTableName.Contains("."))
                    {
                        string schemaName = destinationTableName.Substring(0, destinationTableName.IndexOf('.'));

                        if (string.IsNullOrEmpty(schemaName))
                        {
                            return;
                        }
                        if (ConnectionFactory.CheckSchemaExistence(globalClass.destinationConnectionInfo, schemaName))
                        {
                            string defaultSchemaName = ConnectionFactory.GetDefaultSchemaNameForOracle(globalClass.destinationConnectionInfo.connectionObject);
                            if (defaultSchemaName.Equals(schemaName, StringComparison.OrdinalIgnoreCase))
                            {
                                toolTipMessage = string.Empty;
                                tblStatus = TableStatus.Success;
                                return;
                            }
                            toolTipMessage = "Make sure that you have permission to access this schema.";
                            tblStatus = TableStatus.Warning;
                            return;
                        }
                        toolTipMessage = string.Format("You can not use {0} name as a schema name.", schemaName);
                        tblStatus = TableStatus.Error;
                        return;
                    }
                    toolTipMessage = string.Empty;
                    tblStatus = TableStatus.Success;
                    break;
                default:
                    // Destination types not listed keep the Success set at the top of the method.
                    break;
            }
        }
        /// <summary>
        /// Handles clicks on the tick column's header check box, which sets every row's tick; each
        /// row is then synced with its tick as it now stands.
        /// </summary>
        private void ultraGridMappedTable_MouseUp(object sender, MouseEventArgs e)
        {
            UltraGrid grd = (UltraGrid)sender;
            var lastElement = grd.DisplayLayout.UIElement.LastElementEntered;

            if (lastElement != null)
            {
                // The element last entered by the mouse tells whether the click landed on a column
                // header and which one.
                Infragistics.Win.UltraWinGrid.ColumnHeader colHeader = lastElement.GetContext(typeof(Infragistics.Win.UltraWinGrid.ColumnHeader)) as Infragistics.Win.UltraWinGrid.ColumnHeader;

                if (colHeader != null && colHeader.Column.Key.Equals("SelectTableColumn", StringComparison.OrdinalIgnoreCase))
                {
                    for (int i = 0; i < grd.Rows.Count; i++)
                    {
                        addDestinationTable(grd.Rows[i]);
                    }
                    var checkState = grd.DisplayLayout.Bands[0].Columns["SelectTableColumn"].GetHeaderCheckedState(ultraGridMappedTable.Rows);
                    // Any ticked row, all or some, shows a notice that default names need
                    // checking; clearing every tick clears it.
                    if (checkState == CheckState.Checked || checkState == CheckState.Indeterminate)
                    {
                        txtRowMessage.Text = "Default mapping might not be correct.Please verify.";
                    }
                    else
                    {
                        txtRowMessage.Text = string.Empty;
                    }
                }
            }
        }
        /// <summary>
        /// Looks for the same destination name on two ticked rows, ignoring case, and lets the user
        /// go on or stop; rows with empty names are skipped.
        /// </summary>
        private bool preDestinationTableChecking()
        {
            try
            {
                bool isDoubleEntry = false;
                List<string> destinationTableList = new List<string>();
                foreach (UltraGridRow row in ultraGridMappedTable.Rows)
                {
                    string destinationTableName = row.Cells["DestinationTableColumn"].Text.Trim();

                    if (bool.Parse(row.Cells["SelectTableColumn"].Text) && !string.IsNullOrEmpty(destinationTableName))
                    {
                        // Names are stored lowercased, so "Orders" and "ORDERS" on two ticked rows
                        // count as a repeat.
                        if (destinationTableList.Contains(destinationTableName.ToLower()))
                        {
                            isDoubleEntry = true;
                            break;
                        }
                        else
                        {
                            destinationTableList.Add(destinationTableName.ToLower());
                        }
                    }
                }
                if (isDoubleEntry)
                {
                    if (DialogResult.Yes == MessageBox.Show("Same destination table name is selected more than once.\nDo you want to continue?", "Message from Import Export Utility", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return true;
                }
            }
            catch { }
            return true;
        }

        #endregion

        #region public methods
        /// <summary>
        /// Validates every ticked row and maps those that pass. Failing rows are coloured red with
        /// their message in Tag and skipped, so all bad rows show at once. Warning rows are mapped.
        /// Returns false when the user declines duplicates, any row failed or the mapping failed.
        /// </summary>
        internal bool bindAllDestinationTable()
        {
            bool isSuccess = true;
            try
            {
                TableStatus tStatus = TableStatus.Error;
                string tooltipMessage = string.Empty;
                bool isAllowed = true;
                string sourceTableName = string.Empty;
                string destinationTableName = string.Empty;
                this.Cursor = Cursors.WaitCursor;

                // Declining the duplicate prompt stops here, before any row is checked or mapped.
                if (!preDestinationTableChecking())
                {
                    this.Cursor = Cursors.Default;
                    return false;
                }
                try
                {
                    foreach (UltraGridRow row in ultraGridMappedTable.Rows)
                    {
                        if (bool.Parse(row.Cells["SelectTableColumn"].Text))
                        {
                            sourceTableName = row.Cells["SourceTableColumn"].Text.Trim();
                            destinationTableName = row.Cells["DestinationTableColumn"].Text.Trim();

                            #region checking before starting mapping
                            if (string.IsNullOrEmpty(destinationTableName))
                            {
                                // Empty names are caught before validateRowStatus because its
                                // pattern lets them through.
                                row.Tag = new object[] { "Destination table name can not have empty value.", TableStatus.Error };
                                row.Appearance.BackColor = Color.OrangeRed;
                                isAllowed = false;
                                // Failing rows are skipped rather than ending the loop, so every
                                // bad row is marked in one pass.
                                continue;
                            }
                            validateRowStatus(row, out tStatus, out tooltipMessage);
                            if (tStatus == TableStatus.Error)
                            {
                                row.Tag = new object[] { tooltipMessage, TableStatus.Error };
                                row.Appearance.BackColor = Color.OrangeRed;
                                isAllowed = false;
                                continue;
                            }
                            else
                            {
                                // A row that passes, including with a warning, loses any older
                                // error message before it is mapped.
                                row.Tag = null;
                            }
                            #endregion

                            //Its All OK , do the mapping.
                            structMappedTableInfo mapTable;
                            // The mapping entry is created or refreshed for each passing row; rows
                            // mapped before an exception or a failing row keep their entries.
                            getMappedTable(sourceTableName, destinationTableName, out mapTable);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception ends the loop, so rows after the failing one are neither
                    // checked nor mapped.
                    MessageBox.Show(ex.Message, "Message from Import Export Utility", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    isSuccess = false;
                }
                if (!isAllowed)
                {
                    MessageBox.Show("Please check rows which have Red background.", "Message from Import Export Utility", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    isSuccess = false;
                }
            }
            catch
            {
            }
            this.Cursor = Cursors.Default;
            return isSuccess;
        }

        #endregion
        #region some other events
        /// <summary>
        /// Any cell click after Load marks the wizard as changed, even one that alters nothing.
        /// </summary>
        private void ultraGridMappedTable_ClickCell(object sender, ClickCellEventArgs e)
        {
            if (changed)
            {
                globalClass.IsChanged = true;
            }
        }
        /// <summary>
        /// Shows a tooltip when the mouse enters a ticked row whose Tag holds a message and status
        /// pair; rows without one show nothing.
        /// </summary>
        private void ultraGridMappedTable_MouseEnterElement(object sender, UIElementEventArgs e)
        {

            if (e.Element.GetAncestor(typeof(RowUIElement)) != null)
            {
                currentRow = (RowUIElement)e.Element.GetAncestor(typeof(RowUIElement));
                if (currentRow != null && bool.Parse(currentRow.Row.Cells["SelectTableColumn"].Text))
                {
                    object[] tags = (object[])currentRow.Row.Tag;

                    string tooltiptitle = string.Empty;

                    if (tags != null && tags.Length == 2)
                    {
                        ToolTipImage tooltipImage = ToolTipImage.Info;

                        // The status picks the icon and title: errors and warnings get their own,
                        // and any other status an info icon with no title.
                        switch ((TableStatus)tags[1])
                        {
                            case TableStatus.Error:
                                tooltipImage = ToolTipImage.Error;
                                tooltiptitle = "Error Message";
                                break;
                            case TableStatus.Success:
                                tooltipImage = ToolTipImage.Info;
                                break;
                            case TableStatus.Warning:
                                tooltipImage = ToolTipImage.Warning;
                                tooltiptitle = "Warning Message";
                                break;
                            default:
                                break;
                        }

                        infoRow = new UltraToolTipInfo(tags[0].ToString(), tooltipImage, tooltiptitle, DefaultableBoolean.True);
                        ultraToolTipManager1.SetUltraToolTip(ultraGridMappedTable, infoRow);
                        ultraToolTipManager1.ShowToolTip(ultraGridMappedTable);

                    }
                }
            }
        }
        private void ultraGridMappedTable_MouseLeaveElement(object sender, UIElementEventArgs e)
        {
            // The tooltip is hidden and detached on leaving any element, so it does not linger
            // over the next row.
            ultraToolTipManager1.HideToolTip();
            ultraToolTipManager1.SetUltraToolTip(ultraGridMappedTable, null);
        }
        /// <summary>
        /// On becoming visible after a Load, reapplies the saved settings from the file in the same
        /// way Load does.
        /// </summary>
        private void ctrlTableBinding_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                if (IsVisible)
                {
                    if (!string.IsNullOrEmpty(globalClass.Filename))
                    {
                        try
                        {
                            XmlDocument document = new XmlDocument();
                            document.Load(globalClass.Filename);

                            XmlNode settings = document.SelectSingleNode(".//TableInformation");

                            for (int i = 0; i < ultraGridMappedTable.Rows.Count; i++)
                            {
                                var gridRow = ultraGridMappedTable.Rows[i];
                                for (int j = 0; j < settings.ChildNodes.Count; j++)
                                {
                                    if (gridRow.Cells[1].Text.ToLower() == settings.ChildNodes[j].ChildNodes[0].InnerText.ToLower() && settings.ChildNodes[j].ChildNodes[2].InnerText.ToLower() == "true")
                                    {
                                        gridRow.Appearance.BackColor = Color.AliceBlue;
                                        gridRow.Cells[0].Value = true;
                                        gridRow.Cells[2].Value = settings.ChildNodes[j].ChildNodes[1].InnerText;
                                        gridRow.Cells[2].IgnoreRowColActivation = true;
                                        gridRow.Cells[2].Activation = Activation.AllowEdit;
                                        gridRow.Cells[3].IgnoreRowColActivation = true;
                                        gridRow.Cells[3].Activation = Activation.NoEdit;
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                }
                
                // Cleared on every visible change to shown, so later visible changes do not
                // reapply the file over the user's edits.
                IsVisible = false;
            }
        }

        #endregion
        #region enums

        /// <summary>
        /// Result of validateRowStatus, stored in a row's Tag and read back for colour and tooltip
        /// icon.
        /// </summary>
        enum TableStatus
        {
            Error = 0,
            Warning = 1,
            Success = 2
        }
        #endregion


    }
}
