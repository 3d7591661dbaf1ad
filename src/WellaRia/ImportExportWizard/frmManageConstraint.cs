/*
 * Lets the user edit key, uniqueness, nullability and identity settings for each destination
 * column of one mapped table, working on copies of the global destination column list. The
 * constructor copies the columns and fills the sorted list box. Selecting a column loads its
 * values into the check boxes, and when focus leaves the check box panel its Validating handler
 * checks the rules and writes the boxes back to that column, found by name. A mouse press on a
 * check box sets _IsUserClicked, so only mouse-driven toggles update the primary key count, the
 * button caption and IsChanged. On close, a Yes answer to the prompt replaces the global column
 * list with the edited copies.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace WellaRia.ImportExportWizard
{
    public partial class frmManageConstraint : Form
    {
        #region Data Members
        /// <summary>
        /// Working copies of the global destination columns; edits go here and reach the global
        /// list only when the close prompt is answered Yes.
        /// </summary>
        private List<ImportExportUtility.Class.structDataTypeInfo> lstDestinationColumnCollection;
        /// <summary>
        /// Set by a user toggle and by each write-back in the panel's Validating handler.
        /// FormClosing prompts only when it is true and resets it to false on No, so a caller can
        /// read it after the form closes.
        /// </summary>
        internal bool IsChanged;
        /// <summary>
        /// Running count of primary key columns. It starts in addDefaultSetting and changes only on
        /// mouse-driven ticks in chkPrimaryKey_CheckedChanged; btnApply_Click turns it into
        /// ContainsCompositeKey.
        /// </summary>
        private int NumberOfPrimaryKey;
        internal ImportExportUtility.Class.structMappedTableInfo currentMappedTable; 
        #endregion

        #region Constructor
        internal frmManageConstraint(ImportExportUtility.Class.structMappedTableInfo currentMappedTable)
        {
            InitializeComponent();
            lblTableName.Text = string.Format("Destination Table : {0}", currentMappedTable.destinationTableName);
            this.currentMappedTable = currentMappedTable;
            addDefaultSetting();
        } 
        #endregion

        #region Methods
        /// <summary>
        /// Copies the destination column list and fills the column list box with its column names.
        /// </summary>
        private void addDefaultSetting()
        {
            lstDestinationColumnCollection = new List<ImportExportUtility.Class.structDataTypeInfo>();
            ImportExportUtility.Class.structDataTypeInfo column;
            foreach (ImportExportUtility.Class.structDataTypeInfo item in ImportExportUtility.Class.globalClass.lstDestinationColumnCollection)
            {
                // Each column is rebuilt as a new object, so edits made through this list's
                // indexer change only this form's entries, not the global ones.
                column = new ImportExportUtility.Class.structDataTypeInfo();
                column.columnName = item.columnName;
                column.allowDBNull = item.allowDBNull;
                column.dataTypeName = item.dataTypeName;
                
                column.IdentityInfo = item.IdentityInfo;
                column.isIdentity = item.isIdentity;
                column.isPrimaryKey = item.isPrimaryKey;
                column.isUnique = item.isUnique;
                column.length = item.length;

                column.numericPrecesion = item.numericPrecesion;
                column.numericScale = item.numericScale;

                lstDestinationColumnCollection.Add(column);
            }
            if (lstDestinationColumnCollection != null && lstDestinationColumnCollection.Count > 0)
            {
                foreach (ImportExportUtility.Class.structDataTypeInfo item in lstDestinationColumnCollection)
                {
                    // Records that the table already has an identity column; the selection handler
                    // then offers the identity group only on that column.
                    if (item.isIdentity)
                        _IsIdentityKeySet = true;
                    // The table's own key columns are counted, so a tick on one more makes the
                    // key composite.
                    if (item.isPrimaryKey)
                        NumberOfPrimaryKey++;
                    // The list box is Sorted, so item positions do not match list positions; every
                    // lookup goes back to the list by column name, ignoring case.
                    listBoxColumn.Items.Add(item.columnName);
                }
            }
            // Selecting the first item raises SelectedIndexChanged, which fills the check boxes
            // before the form is shown.
            if (listBoxColumn.Items.Count > 0)
                listBoxColumn.SelectedIndex = 0;
        }
        #endregion

        #region Events

        private void btnApply_Click(object sender, EventArgs e)
        {
            // NumberOfPrimaryKey is the table's primary key columns when the form opened plus the
            // net count of Primary Key ticks made with the mouse since. For example, ticking one
            // column of a table that has a key gives 2, which marks the table as having a
            // composite key.
            if (NumberOfPrimaryKey > 1)
                currentMappedTable.ContainsCompositeKey = true;
            else
                currentMappedTable.ContainsCompositeKey = false;
            // Close raises FormClosing, which decides whether the edits are saved.
            this.Close();
        }

        private void frmManageConstraint_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Without changes the form is just disposed and nothing is copied back.
            if (IsChanged)
            {
                DialogResult result = MessageBox.Show("Click Yes to Save it and exit. " +
                    "Click No to close it and Click Cancel to make changes.", "Message from Import Export Utility.",
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                switch (result)
                {
                    case DialogResult.Yes:
                        // Yes hands over this form's list object itself, so the global list
                        // becomes the edited copies, and IsChanged stays true.
                        ImportExportUtility.Class.globalClass.lstDestinationColumnCollection = this.lstDestinationColumnCollection;
                        break;
                    case DialogResult.No:
                        // No discards the copies and clears IsChanged, so the caller sees that
                        // nothing was saved.
                        this.IsChanged = false;
                        break;
                    case DialogResult.Cancel:
                        // Cancel keeps the form open and returns before Dispose.
                        e.Cancel = true;
                        return;
                }
            }
            this.Dispose();
        }

        /// <summary>
        /// Runs when focus leaves the check box panel, for example to the list box or the button.
        /// The rules are checked in order. The first one that fails shows its message and cancels,
        /// which keeps focus in the panel and skips the write-back below.
        /// </summary>
        private void pnlCheckBoxContainer_Validating(object sender, CancelEventArgs e)
        {
            #region validation
            if (chkPrimaryKey.Checked && chkUniqueKey.Checked)
            {
                MessageBox.Show("You can not use primary key and unique key on same column.", "Message from Import Export Utility.",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
                return;
            }

            if (chkPrimaryKey.Checked && chkNullable.Checked)
            {
                MessageBox.Show("Primary key column can not be nullable.", "Message from Import Export Utility.",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
                return;
            }

            if (chkIdentityKey.Checked)
            {
                if (chkNullable.Checked)
                {
                    MessageBox.Show("Identity column can not be nullable.", "Message from Import Export Utility.",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                    return;
                }

                // Seed and increment are checked here only for being empty;
                // txtIncrement_Validating separately rejects an increment of 0.
                if (string.IsNullOrEmpty(txtSeed.Text))
                {
                    MessageBox.Show("Seed value can not be empty.", "Message from Import Export Utility.",
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                    return;
                }

                if (string.IsNullOrEmpty(txtIncrement.Text))
                {
                    MessageBox.Show("Increment value can not be empty.", "Message from Import Export Utility.",
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                    return;
                }
            }

            #endregion
            int index;
            // Values are written to the column named by the current selection, so this depends on
            // running while SelectedItem still names the column whose values are shown.
            if (listBoxColumn.SelectedItem != null)
            {
                string selectedItem = listBoxColumn.SelectedItem.ToString();
                index = lstDestinationColumnCollection.FindIndex(
                       delegate(ImportExportUtility.Class.structDataTypeInfo m)
                       {
                           return m.columnName.Equals(selectedItem, StringComparison.OrdinalIgnoreCase);
                       }
                   );

                if (index != -1)
                {
                    lstDestinationColumnCollection[index].isPrimaryKey = chkPrimaryKey.Checked;
                    lstDestinationColumnCollection[index].isUnique = chkUniqueKey.Checked;
                    lstDestinationColumnCollection[index].isIdentity = chkIdentityKey.Checked;
                    if (lstDestinationColumnCollection[index].isIdentity)
                    {
                        // A fresh two-element array holds seed then increment; Seed "1" and
                        // Increment "1" give {1, 1}. KeyPress and MaxLength limit typed input to
                        // five digits, so typed values up to 99999 parse.
                        lstDestinationColumnCollection[index].IdentityInfo = new int[2];
                        lstDestinationColumnCollection[index].IdentityInfo[0] = Convert.ToInt32(
                                                                            txtSeed.Text.Trim());
                        lstDestinationColumnCollection[index].IdentityInfo[1] = Convert.ToInt32(
                                                                            txtIncrement.Text.Trim());
                    }
                    else
                    {
                        // A column that is not identity keeps no seed and increment pair.
                        lstDestinationColumnCollection[index].IdentityInfo = null;
                    }
                    lstDestinationColumnCollection[index].allowDBNull = chkNullable.Checked;
                    // Set whenever the column is found, even if no box changed, so just leaving
                    // the panel is enough for the close prompt to appear.
                    this.IsChanged = true;
                }
            }
        }

        private void listBoxColumn_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The key boxes and the identity group start from defaults for the destination type.
            // The switch below may override them per column, and destination types it does not
            // list keep these defaults.
            chkPrimaryKey.Enabled = chkUniqueKey.Enabled = true;
            if (ImportExportUtility.Class.globalClass.destinationConnectionInfo.dataSourceType != ImportExportUtility.Class.enumDataSource.SqlServer &&
                ImportExportUtility.Class.globalClass.destinationConnectionInfo.dataSourceType != ImportExportUtility.Class.enumDataSource.Access)
            {
                gpbIdentityInfo.Enabled = false;
            }
            else
            { gpbIdentityInfo.Enabled = true; }

            int index;
            if (listBoxColumn.SelectedItem != null)
            {
                string selectedItem = listBoxColumn.SelectedItem.ToString();

                if (!string.IsNullOrEmpty(selectedItem))
                {
                    index = lstDestinationColumnCollection.FindIndex(
                        delegate(ImportExportUtility.Class.structDataTypeInfo m)
                        {
                            return m.columnName.Equals(selectedItem, StringComparison.OrdinalIgnoreCase);
                        }
                    );

                    if (index != -1)
                    {
                        // For example, an Access column whose type passes the OLE DB identity
                        // check gets the identity group only if it already is the identity column
                        // or the table has none yet, which allows one identity column per table.
                        switch (ImportExportUtility.Class.globalClass.destinationConnectionInfo.dataSourceType)
                        {
                            // Excel shares the Access branch, so an Excel column can get the
                            // identity group enabled here even though the step above disabled it.
                            case ImportExportUtility.Class.enumDataSource.Excel:
                            case ImportExportUtility.Class.enumDataSource.Access:
                                if (CompareDataTypeInfo.CheckConstraintUtility.IsValidIdentityDataType_OleDb(
                                    lstDestinationColumnCollection[index].dataTypeName))
                                {
                                    if (lstDestinationColumnCollection[index].isIdentity || !_IsIdentityKeySet)
                                    {
                                        gpbIdentityInfo.Enabled = true;
                                    }
                                    else
                                        gpbIdentityInfo.Enabled = false;
                                }
                                else
                                { gpbIdentityInfo.Enabled = false; }

                                if (CompareDataTypeInfo.CheckConstraintUtility.IsValidUniqueDataType_OleDb(
                                    lstDestinationColumnCollection[index].dataTypeName))
                                {
                                    chkPrimaryKey.Enabled = true;
                                    chkUniqueKey.Enabled = true;
                                }
                                else
                                {
                                    chkPrimaryKey.Enabled = false;
                                    chkUniqueKey.Enabled = false;
                                }
                                break;
                            case ImportExportUtility.Class.enumDataSource.SqlServer:
                                if (CompareDataTypeInfo.CheckConstraintUtility.IsValidIdentityDataType_SqlServer(
                                    lstDestinationColumnCollection[index].dataTypeName))
                                {
                                    if (lstDestinationColumnCollection[index].isIdentity || !_IsIdentityKeySet)
                                    {
                                        gpbIdentityInfo.Enabled = true;
                                    }
                                    else
                                        gpbIdentityInfo.Enabled = false;
                                }
                                else
                                { gpbIdentityInfo.Enabled = false; }
                                // The out value is required by the call and is not used further
                                // here.
                                string primaryDataType = string.Empty;
                                if (CompareDataTypeInfo.CheckConstraintUtility.IsValidUniqueDataType_SqlServer(
                                    lstDestinationColumnCollection[index].dataTypeName
                                    , lstDestinationColumnCollection[index].length,
                                    out primaryDataType))
                                {
                                    chkPrimaryKey.Enabled = true;
                                    chkUniqueKey.Enabled = true;
                                }
                                else
                                {
                                    chkPrimaryKey.Enabled = false;
                                    chkUniqueKey.Enabled = false;
                                }
                                break;
                        }
                        // Setting Checked here raises the CheckedChanged handlers. They act only
                        // while _IsUserClicked is set, so loading a column neither counts keys nor
                        // marks a change.
                        if (lstDestinationColumnCollection[index].allowDBNull)
                            chkNullable.Checked = true;
                        else
                            chkNullable.Checked = false;

                        if (lstDestinationColumnCollection[index].isUnique)
                            chkUniqueKey.Checked = true;
                        else
                            chkUniqueKey.Checked = false;

                        if (lstDestinationColumnCollection[index].isPrimaryKey)
                            chkPrimaryKey.Checked = true;
                        else
                            chkPrimaryKey.Checked = false;

                        if (lstDestinationColumnCollection[index].isIdentity)
                        {
                            chkIdentityKey.Checked = true;
                            txtIncrement.Enabled = txtSeed.Enabled = true;
                            // A stored pair is shown as it is; an identity column without a
                            // two-element IdentityInfo falls back to seed 1 and increment 1.
                            if (lstDestinationColumnCollection[index].IdentityInfo != null &&
                                lstDestinationColumnCollection[index].IdentityInfo.Length == 2)
                            {
                                txtSeed.Text = lstDestinationColumnCollection[index].IdentityInfo[0].ToString();
                                txtIncrement.Text = lstDestinationColumnCollection[index].IdentityInfo[1].ToString();
                            }
                            else
                            {
                                txtIncrement.Text = txtSeed.Text = "1";
                            }
                        }
                        else
                        {
                            chkIdentityKey.Checked = false;
                            txtIncrement.Enabled = txtSeed.Enabled = false;
                            txtIncrement.Text = txtSeed.Text = string.Empty;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shared by the seed and increment boxes. Control characters such as Backspace and the
        /// digits 0 to 9 pass, and every other key is dropped, so a minus sign cannot be typed.
        /// </summary>
        private void txtSeed_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || (e.KeyChar >= '0' && e.KeyChar <= '9')))
                e.Handled = true;
        }

        #endregion

        private void frmManageConstraint_Load(object sender, EventArgs e)
        {
            // Destinations other than SQL Server, Access and Excel get no identity group here; the
            // selection handler sets the group again for each selected column.
            if (ImportExportUtility.Class.globalClass.destinationConnectionInfo.dataSourceType != ImportExportUtility.Class.enumDataSource.SqlServer &&
                ImportExportUtility.Class.globalClass.destinationConnectionInfo.dataSourceType != ImportExportUtility.Class.enumDataSource.Access &&
                ImportExportUtility.Class.globalClass.destinationConnectionInfo.dataSourceType != ImportExportUtility.Class.enumDataSource.Excel)
            {
                gpbIdentityInfo.Enabled = false;
            }
            if (listBoxColumn.Items.Count > 0)
                listBoxColumn.SelectedIndex = 0;
            // The button reads Close until a user toggle changes it to Apply.
            btnApply.Text = "&Close";
        }

        /// <summary>
        /// Counts only toggles that follow a mouse press on a check box. A toggle made with the
        /// keyboard sets no flag, so it changes neither the count nor the caption. For example,
        /// ticking a second column when the table has one key moves the count from 1 to 2, and
        /// unticking moves it back to 1.
        /// </summary>
        private void chkPrimaryKey_CheckedChanged(object sender, EventArgs e)
        {
            if (_IsUserClicked)
            {
                if (chkPrimaryKey.Checked)
                    NumberOfPrimaryKey++;
                else
                    NumberOfPrimaryKey--;
                btnApply.Text = "&Apply";
                // Clearing the flag makes the handlers ignore later programmatic changes, such as
                // loading another column.
                _IsUserClicked = false;
                IsChanged = true;
            }
        }

        /// <summary>
        /// _IsUserClicked is set by a mouse press on any of the four check boxes and cleared by the
        /// CheckedChanged handler that uses it. _IsIdentityKeySet tells whether some column in the
        /// table is marked as identity.
        /// </summary>
        private bool _IsUserClicked, _IsIdentityKeySet;

        private void chkIdentityKey_CheckedChanged(object sender, EventArgs e)
        {
            if (_IsUserClicked)
            {
                _IsUserClicked = false;
                btnApply.Text = "&Apply";
                if (chkIdentityKey.Checked)
                {
                    txtSeed.Enabled = txtIncrement.Enabled = true;
                    txtSeed.Text = txtIncrement.Text = "1";
                    // Ticking fills seed and increment with 1 and turns on identity insert for the
                    // mapped table at once, outside the Yes/No save prompt.
                    currentMappedTable.EnableIdentityInsert = _IsIdentityKeySet = true;
                }
                else
                {
                    txtSeed.Enabled = txtIncrement.Enabled = false;
                    txtSeed.Text = txtIncrement.Text = string.Empty;
                    // Unticking clears the flag, so the identity group becomes available again on
                    // other columns of a suitable type.
                    currentMappedTable.EnableIdentityInsert = _IsIdentityKeySet = false;
                }
                this.IsChanged = true;
            }
        }

        private void chkIdentityKey_MouseDown(object sender, MouseEventArgs e)
        {
            _IsUserClicked = true;
        }

        /// <summary>
        /// Shared by the primary key, unique key and nullable boxes.
        /// </summary>
        private void chkPrimaryKey_MouseDown(object sender, MouseEventArgs e)
        {
            _IsUserClicked = true;
        }

        /// <summary>
        /// Also handles chkNullable; neither box changes the primary key count.
        /// </summary>
        private void chkUniqueKey_CheckedChanged(object sender, EventArgs e)
        {
            if (_IsUserClicked)
            {
                btnApply.Text = "&Apply";
                _IsUserClicked = false;
                IsChanged = true;
            }
        }

        private void txtIncrement_Validating(object sender, CancelEventArgs e)
        {
            int increment;
            // Only a parsed 0 is rejected here; empty text fails TryParse and is left to the
            // panel's check for an empty increment.
            if (int.TryParse(txtIncrement.Text.Trim(), out increment) && increment == 0)
            {
                MessageBox.Show("Increment value can not be 0.", "Message from Import Export Utility",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }
        }
    }
}
