/*
 * Lets the user review and change how the columns of one source table map onto a destination
 * table, then stores the edited mapping in globalClass.globalMappedTableCollection. The
 * constructor takes the mapping. On Load the form reads the source and destination schemas into
 * the shared globalClass column lists, builds one grid row per source column from the saved
 * mapping, sets the mode radio buttons and check boxes, and may overlay cell values from the XML
 * file named by globalClass.Filename. Grid events then keep globalClass.UsedColumnListCollection
 * and globalClass.lstDestinationColumnCollection in step with each edit, re-rate the row and
 * rewrite the description box. saveMappSettings rebuilds the paired source and destination column
 * lists from the rows not set to Ignore; the Close button, the Apply button and the closing
 * handler call it only while IsChanged is set and the user confirms.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

using ImportExportUtility.Class;
using WellaRia.ImportExportWizard.Class;
using WellaRia.ImportExportWizard.CompareDataTypeInfo;

namespace WellaRia.ImportExportWizard
{
    /// <summary> Provide functionality for user to change the existing table mapping infomation.</summary>
    public partial class frmEditTableMapping : Form
    {
        #region property region

        /// <summary>
        /// property variable which determines whether to save the mapping configuration entered by the user.
        /// </summary>
        private bool changed { get; set; }

        /// <summary>
        /// property variables which determines whether to save any configuration in the database. 
        /// </summary>
        private bool Cancel { get; set; }

        #endregion property region

        #region private variables region

        /// <summary>
        /// The mapping being edited. Its mode, re-create flag and saved column collections drive
        /// the load. saveMappSettings writes the user's choices back into it and adds it to the
        /// global collection. Apply Default and Manage Constraints replace it with the mapping
        /// their own work produces.
        /// </summary>
        private ImportExportUtility.Class.structMappedTableInfo currentMappedTable;

        /// <summary>
        /// Set by every edit handler, by the constraint dialog and by Apply Default; cleared at the
        /// end of Load and after a successful save from Apply. The Close button, the Apply button
        /// and the closing handler ask about saving only while it is set.
        /// </summary>
        private bool IsChanged;

        /// <summary>
        /// The text a cell held before the current edit. saveColumnValue compares the cell's new
        /// text with it, and when they differ a renamed destination column is found in
        /// lstDestinationColumnCollection under this old name. It is taken on click, on entering
        /// edit mode, before each XML overlay value and after each change.
        /// </summary>
        private string previousValue_ColumnText;

        /// <summary>
        /// False while the mapping is being applied, both in Load and in Apply Default, so the
        /// drop/re-create and delete-rows handlers neither ask questions nor react when the code
        /// itself sets those controls.
        /// </summary>
        private bool IsLoaded;

        /// <summary>
        /// Set only by Apply Default. When it is clear, or an edit since has enabled Apply Default
        /// again, saving resets IsDefaultMapped.
        /// </summary>
        private bool IsBtnDefaultClicked;

        private List<clsUltaGrid> _list = new List<clsUltaGrid>();

        /// <summary>
        /// The destination name a row held before the current change, taken when the cell is
        /// activated or its drop-down opens and after each change. CellChange removes it from the
        /// used-name list so it can be offered again.
        /// </summary>
        private string previousValue = string.Empty;

        /// <summary>
        /// Cleared just before the drop/re-create handler unchecks its own check box after the user
        /// declines. The event that this raises then skips the dialog and the control updates. The
        /// handler sets the flag back to true at its end.
        /// </summary>
        private bool IsUserClicked = true;

        #endregion private variables region

        #region constructor region

        /// <summary>
        /// InitializeComponent runs first because every following line uses the controls. The
        /// Manage Constraints button shows only in create or re-create mode, the two modes in which
        /// makeRowEditable lets data types and nullability be edited.
        /// </summary>
        internal frmEditTableMapping(structMappedTableInfo currentMappedTable, List<clsUltaGrid> list)
        {
            InitializeComponent();

            // Cancel starts true, so closing the form by any path other than the Close or Apply
            // button paths runs the save prompt in the closing handler.
            this.Cancel = true;

            this.currentMappedTable = currentMappedTable;
            txtSourceTableName.Text = currentMappedTable.sourceTableName;
            txtDestinationTableName.Text = currentMappedTable.destinationTableName;

            if (currentMappedTable.mappedRadio == enumMappedRadio.CreateTable || currentMappedTable.ReCreateDestinationTableStatus)
            {
                btnManageConstraint.Visible = true;
            }
            else
            {
                btnManageConstraint.Visible = false;
            }

            // The DataType value list is bound once here, before Load fills the rows, so the cells
            // can show the destination's type names.
            bindDataTypeInDataTypeColumn();

            this._list = list;
        }

        /// <summary>
        /// Gives the DataType column the type names of the destination database: SQL Server, the
        /// shared Jet OLE DB list for Access and Excel, or Oracle. For any other destination type,
        /// such as a flat file, no list is set.
        /// </summary>
        private void bindDataTypeInDataTypeColumn()
        {
            UltraGridColumn dataTypeColumn = ultraGridMappedTableInfo.DisplayLayout.Bands[0].Columns["DataType"];

            switch (globalClass.destinationConnectionInfo.dataSourceType)
            {
                case enumDataSource.SqlServer:
                    dataTypeColumn.ValueList = DataTypeCollectionUtility.GetSqlServerDataTypes();
                    break;
                case enumDataSource.Access:
                case enumDataSource.Excel:
                    dataTypeColumn.ValueList = DataTypeCollectionUtility.GetJetOleDbDataType();
                    break;
                case enumDataSource.Oracle:
                    dataTypeColumn.ValueList = DataTypeCollectionUtility.GetOracleDataType();
                    break;
            }
        }

        #endregion constructor region

        #region private methods region

        #region manage table mapping information

        /// <summary>
        /// Fills the grid from scratch for the current mapping. It replaces the three shared lists
        /// in globalClass. It then reads the source schema, reads the destination schema from one
        /// of three places, copies the saved destination settings onto the destination entries, and
        /// adds one row per source column.
        /// </summary>
        private void addTableMappingInfoInUltraGrid()
        {
            string errorMessage = string.Empty;

            globalClass.lstSourceColumnCollection = new List<structDataTypeInfo>();
            globalClass.lstDestinationColumnCollection = new List<structDataTypeInfo>();
            globalClass.UsedColumnListCollection = new List<string>();

            string FileName = string.Empty;
            // A flat-file source needs its file path to read the schema; for any other source an
            // empty name is passed.
            if (globalClass.sourceConnectionInfo.dataSourceType == enumDataSource.FlatFileSource)
                FileName = globalClass.sourceConnectionInfo.FilePath;

            globalClass.lstSourceColumnCollection = ConnectionFactory.GetSchemaCollection(globalClass.sourceConnectionInfo,
                currentMappedTable.sourceTableName, out errorMessage, FileName);
            // A null list, or an empty one with an error message, stops the load: the error is
            // shown and the form closes. An empty list with no message goes on and gives an empty
            // grid.
            if (globalClass.lstSourceColumnCollection == null || (globalClass.lstSourceColumnCollection.Count == 0 && !string.IsNullOrEmpty(errorMessage)))
            {
                MessageBox.Show(errorMessage, "Message from Import Export Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close(); return;
            }

            // Destination columns come from the existing destination table when there is one.
            // Otherwise, for two databases of the same kind, the source table's own schema serves
            // as the destination list, so its names and types equal the source's. For different
            // kinds, the destination list is derived from the source columns for the destination
            // type.
            bool exists = ConnectionFactory.CheckExistenceOfTable(globalClass.destinationConnectionInfo, currentMappedTable.destinationTableName, null);
            if (exists)
            {
                globalClass.lstDestinationColumnCollection = ConnectionFactory.GetSchemaCollection(globalClass.destinationConnectionInfo,
                     currentMappedTable.destinationTableName, out errorMessage, null);
            }
            else if (globalClass.sourceConnectionInfo.dataSourceType == globalClass.destinationConnectionInfo.dataSourceType)
            {
                globalClass.lstDestinationColumnCollection = ConnectionFactory.GetSchemaCollection(globalClass.sourceConnectionInfo,
                    currentMappedTable.sourceTableName, out errorMessage, FileName);
            }
            else
            {
                globalClass.lstDestinationColumnCollection = ConnectionFactory.GetSchemaCollection_TableNotExists(globalClass.destinationConnectionInfo,
                     currentMappedTable.destinationTableName, globalClass.lstSourceColumnCollection, out errorMessage);
            }

            // A failed destination read shows the error but, unlike a failed source read, leaves
            // the form open with an empty grid.
            if (globalClass.lstDestinationColumnCollection == null
                || (globalClass.lstDestinationColumnCollection.Count == 0 && !string.IsNullOrEmpty(errorMessage)))
            {
                MessageBox.Show(errorMessage, "Message from Import Export Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // In create or re-create mode, a saved destination name that the destination list
            // lacks, such as a renamed column, is applied by position: entry i of the destination
            // list is paired with source column i. This matches the case where the destination
            // list was built from the source schema; an existing table's shorter list is left
            // alone past its end. The name test is case-sensitive, so a name that differs only in
            // case is also rewritten.
            if (currentMappedTable.mappedRadio == enumMappedRadio.CreateTable || currentMappedTable.ReCreateDestinationTableStatus)
            {
                for (int i = 0; i < globalClass.lstSourceColumnCollection.Count; i++)
                {
                    for (int j = 0; j < currentMappedTable.sourceColumnCollection.Count; j++)
                    {
                        if (globalClass.lstSourceColumnCollection[i].columnName.Equals(currentMappedTable.sourceColumnCollection[j].columnName, StringComparison.OrdinalIgnoreCase)
                            && i < globalClass.lstDestinationColumnCollection.Count
                            && !globalClass.lstDestinationColumnCollection.Exists(m => m.columnName.Equals(currentMappedTable.destinationColumnCollection[j].columnName)))
                        {
                            globalClass.lstDestinationColumnCollection[i].columnName = currentMappedTable.destinationColumnCollection[j].columnName;
                            break;
                        }
                    }
                }
            }

            //checking for primary key and identity key
            bool identityKeyStatus = false;
            bool checkCompositeKey = false;
            int primaryKeyCount = 0;

            // Saved settings for each destination column (nullability, type, identity, keys and
            // sizes) are copied onto the matching destination entry, found by case-insensitive
            // name, so the grid and later lookups use the saved values rather than the schema's. A
            // saved column with no matching entry is skipped and is not counted below.
            foreach (structDataTypeInfo currentDataTypeInfo in currentMappedTable.destinationColumnCollection)
            {
                int indexDestinationColumn = globalClass.lstDestinationColumnCollection.FindIndex(m => m.columnName.Equals(currentDataTypeInfo.columnName, StringComparison.OrdinalIgnoreCase));
                if (indexDestinationColumn != -1)
                {
                    globalClass.lstDestinationColumnCollection[indexDestinationColumn].allowDBNull = currentDataTypeInfo.allowDBNull;
                    globalClass.lstDestinationColumnCollection[indexDestinationColumn].dataTypeName = currentDataTypeInfo.dataTypeName;
                    globalClass.lstDestinationColumnCollection[indexDestinationColumn].IdentityInfo = currentDataTypeInfo.IdentityInfo;
                    globalClass.lstDestinationColumnCollection[indexDestinationColumn].isIdentity = currentDataTypeInfo.isIdentity;
                    globalClass.lstDestinationColumnCollection[indexDestinationColumn].isPrimaryKey = currentDataTypeInfo.isPrimaryKey;
                    globalClass.lstDestinationColumnCollection[indexDestinationColumn].isUnique = currentDataTypeInfo.isUnique;
                    globalClass.lstDestinationColumnCollection[indexDestinationColumn].length = currentDataTypeInfo.length;
                    globalClass.lstDestinationColumnCollection[indexDestinationColumn].numericPrecesion = currentDataTypeInfo.numericPrecesion;
                    globalClass.lstDestinationColumnCollection[indexDestinationColumn].numericScale = currentDataTypeInfo.numericScale;

                    // Example: saved columns Id (identity and primary key) and Code (primary key)
                    // give identityKeyStatus true and primaryKeyCount 2, so EnableIdentityInsert
                    // and ContainsCompositeKey both become true.
                    if (currentDataTypeInfo.isIdentity)
                    {
                        identityKeyStatus = true;
                    }
                    if (currentDataTypeInfo.isPrimaryKey)
                    {
                        primaryKeyCount++;
                        if (primaryKeyCount > 1)
                        {
                            checkCompositeKey = true;
                        }
                    }
                }
            }

            // These replace whatever the mapping held. manageMappingWindowControlStatus reads
            // EnableIdentityInsert right after this method to set the identity insert box.
            if (identityKeyStatus)
            {
                currentMappedTable.EnableIdentityInsert = true;
            }
            else
            {
                currentMappedTable.EnableIdentityInsert = false;
            }

            if (checkCompositeKey)
            {
                currentMappedTable.ContainsCompositeKey = true;
            }
            else
            {
                currentMappedTable.ContainsCompositeKey = false;
            }

            UltraGridBand currentBand = ultraGridMappedTableInfo.DisplayLayout.Bands[0];

            structDataTypeInfo currentSourceDataType = null;
            structDataTypeInfo currentDestinationDataType = null;
            bool bIsFound = false;

            // Rows are added to an empty band, so the new row's index equals i and row.Index picks
            // the matching source column. Apply Default deletes all rows before calling this again
            // for the same reason.
            for (int i = 0; i < globalClass.lstSourceColumnCollection.Count; i++)
            {
                UltraGridRow row = currentBand.AddNew();
                bIsFound = false;

                currentSourceDataType = globalClass.lstSourceColumnCollection[row.Index];

                row.Cells["SourceColumnName"].Value = currentSourceDataType.columnName;
                if (currentSourceDataType.isPrimaryKey)
                {
                    row.Cells["SourceColumnName"].Appearance.Image = Properties.Resources.primary_key;
                    row.Cells["SourceColumnName"].ToolTipText = string.Format("{0} is primary key column.", currentSourceDataType.columnName.Trim());
                }
                // The saved collections are parallel: entry j of destinationColumnCollection is
                // the target of entry j of sourceColumnCollection, because saveMappSettings adds
                // both together. A source column is matched by case-insensitive name, and its
                // first match wins.
                for (int j = 0; j < currentMappedTable.sourceColumnCollection.Count; j++)
                {
                    if (currentSourceDataType.columnName.Equals(currentMappedTable.sourceColumnCollection[j].columnName, StringComparison.OrdinalIgnoreCase))
                    {
                        currentDestinationDataType = currentMappedTable.destinationColumnCollection[j];
                        // Each mapped name goes into the used list, which BeforeCellActivate uses
                        // to keep a destination column from being offered to a second row.
                        globalClass.UsedColumnListCollection.Add(currentDestinationDataType.columnName);
                        row.Cells["DestinationColumnName"].Value = currentDestinationDataType.columnName;
                        if (currentDestinationDataType.isPrimaryKey)
                        {
                            row.Cells["DestinationColumnName"].Appearance.Image = Properties.Resources.primary_key;
                            row.Cells["DestinationColumnName"].ToolTipText = string.Format("{0} is primary key column.", currentDestinationDataType.columnName.Trim());
                        }
                        row.Cells["DataType"].Value = currentMappedTable.destinationColumnCollection[j].dataTypeName;
                        row.Cells["Length"].Value = currentMappedTable.destinationColumnCollection[j].length;
                        row.Cells["IsNullable"].Value = currentMappedTable.destinationColumnCollection[j].allowDBNull;
                        row.Cells["Precision"].Value = currentMappedTable.destinationColumnCollection[j].numericPrecesion;
                        row.Cells["Scale"].Value = currentMappedTable.destinationColumnCollection[j].numericScale;                        

                        // compareDataTypeInfo also clears and rewrites the description box for
                        // this row; applyingTableMappingInformation clears it again once all rows
                        // are built.
                        enumMessageType messageType = compareDataTypeInfo(row);
                        if (messageType == enumMessageType.Success)
                        {
                            row.Cells["Status"].Appearance.ImageBackgroundStyle = ImageBackgroundStyle.Stretched;
                            row.Cells["Status"].Appearance.ImageBackground = imageList1.Images["Success"];
                            row.Cells["Status"].ToolTipText = @"This column is successfully mapped";
                        }
                        else if (messageType == enumMessageType.Error)
                        {
                            row.Cells["Status"].Appearance.ImageBackgroundStyle = ImageBackgroundStyle.Stretched;
                            row.Cells["Status"].Appearance.ImageBackground = imageList1.Images["Error"];
                            row.Cells["Status"].ToolTipText = @"This column mapping will genrate an error.";
                        }
                        else
                        {
                            row.Cells["Status"].Appearance.ImageBackgroundStyle = ImageBackgroundStyle.Stretched;
                            row.Cells["Status"].Appearance.ImageBackground = imageList1.Images["Warning"];
                            row.Cells["Status"].ToolTipText = @"This column mapping will genrate a warning.";
                        }

                        bIsFound = true;
                        break;
                    }
                }

                // A source column with no saved mapping starts as Ignore, with the Ignore icon and
                // no type, length or precision values.
                if (!bIsFound)
                {
                    row.Cells["DestinationColumnName"].Value = "Ignore";
                    row.Cells["Status"].Appearance.ImageBackground = imageList1.Images["Ignore"];
                    row.Cells["Status"].Appearance.ImageBackgroundStyle = ImageBackgroundStyle.Stretched;
                    row.Cells["Status"].ToolTipText = @"You did not mapped this column.";
                }
            }
        }

        /// <summary>
        /// Sets the mode controls from the saved mapping. Create mode checks and enables only
        /// Create. Otherwise Append and Delete are enabled; Delete is checked only for a saved
        /// DeleteRows mode and Append for any other mode. isDropCreateTable marks the two modes in
        /// which identity insert may be turned on.
        /// </summary>
        private void manageMappingWindowControlStatus()
        {
            bool enableAddAppend = false;
            bool isDropCreateTable = false;

            if (currentMappedTable.mappedRadio == enumMappedRadio.CreateTable)
            {
                this.rbCreateTable.Enabled = this.rbCreateTable.Checked = true;
                this.rbDeleteRows.Enabled = this.rbAppendRows.Enabled = this.rbDeleteRows.Checked = this.rbAppendRows.Checked = false;
                isDropCreateTable = true;
            }
            else
            {
                this.rbAppendRows.Enabled = this.rbDeleteRows.Enabled = true;
                if (currentMappedTable.mappedRadio == enumMappedRadio.DeleteRows)
                {
                    this.rbDeleteRows.Checked = true;
                }
                else
                {
                    this.rbAppendRows.Checked = true;
                }
                enableAddAppend = true;
            }

            // Re-create mode overrides the radio buttons: the box is checked and enabled, and
            // Append and Delete are disabled. Otherwise the box is offered only when source and
            // destination table names match case-insensitively outside create mode. For example,
            // Orders mapped to orders in append mode enables it, while Orders mapped to Sales
            // clears and disables it.
            if (currentMappedTable.ReCreateDestinationTableStatus)
            {
                this.chkDropCreateTable.Checked = this.chkDropCreateTable.Enabled = true;
                this.rbAppendRows.Enabled = this.rbDeleteRows.Enabled = false;
                isDropCreateTable = true;
            }
            else
            {
                if (currentMappedTable.sourceTableName.Equals(currentMappedTable.destinationTableName, StringComparison.OrdinalIgnoreCase)
                    && enableAddAppend != false)
                {
                    this.chkDropCreateTable.Enabled = true;
                }
                else
                {
                    this.chkDropCreateTable.Enabled = this.chkDropCreateTable.Checked = false;
                }
            }

            // Identity insert applies only to a SQL Server destination. A saved setting checks and
            // enables the box. Without one, the box is enabled but left unchecked in create or
            // re-create mode, and cleared and disabled otherwise. Other destinations hide the box.
            if (globalClass.destinationConnectionInfo.dataSourceType == enumDataSource.SqlServer)
            {
                if (currentMappedTable.EnableIdentityInsert)
                {
                    this.chkIdentityInsert.Enabled = this.chkIdentityInsert.Checked = true;
                }
                else
                {
                    if (isDropCreateTable)
                    {
                        this.chkIdentityInsert.Enabled = true;
                    }
                    else
                    {
                        this.chkIdentityInsert.Enabled = this.chkIdentityInsert.Checked = false;
                    }
                }
            }
            else
            {
                this.chkIdentityInsert.Visible = this.chkIdentityInsert.Checked = false;
            }

        }

        
        /// <summary>
        /// Sets column-wide edit rights, which makeRowEditable later overrides cell by cell for the
        /// active row. Source names are never editable and destination names always are. DataType
        /// and IsNullable follow status, which callers pass as create or re-create mode. A
        /// flat-file destination keeps the designer's settings.
        /// </summary>
        private void enableDisableReadOnlyMode(bool status)
        {
            if (globalClass.destinationConnectionInfo.dataSourceType != enumDataSource.FlatFileSource)
            {
                UltraGridBand band = ultraGridMappedTableInfo.DisplayLayout.Bands[0];

                band.Columns["SourceColumnName"].CellActivation = Activation.NoEdit;
                band.Columns["DestinationColumnName"].CellActivation = Activation.AllowEdit;

                if (status)
                {
                    band.Columns["DataType"].CellActivation = Activation.AllowEdit;
                }
                else
                {
                    band.Columns["DataType"].CellActivation = Activation.NoEdit;
                }

                if (status)
                {
                    band.Columns["IsNullable"].CellActivation = Activation.AllowEdit;
                }
                else
                {
                    band.Columns["IsNullable"].CellActivation = Activation.NoEdit;
                }
            }
        }

        /// <summary>
        /// Sets edit rights for one row's type cells. IgnoreRowColActivation makes each cell's own
        /// Activation win over the column and row settings, and all five cells start locked. Only a
        /// row whose destination is not Ignore, in create or re-create mode, gets DataType and
        /// IsNullable unlocked. Length, Precision and Scale are then unlocked as the destination's
        /// rules for the row's data type allow.
        /// </summary>
        private void makeRowEditable(UltraGridRow currentRow)
        {
            if (currentRow == null)
                return;

            string currentSelectedDataType = currentRow.Cells["DataType"].Text.Trim();

            currentRow.Cells["Length"].IgnoreRowColActivation = true;
            currentRow.Cells["Precision"].IgnoreRowColActivation = true;
            currentRow.Cells["Scale"].IgnoreRowColActivation = true;
            currentRow.Cells["DataType"].IgnoreRowColActivation = true;
            currentRow.Cells["IsNullable"].IgnoreRowColActivation = true;

            currentRow.Cells["DataType"].Activation = Activation.NoEdit;
            currentRow.Cells["IsNullable"].Activation = Activation.NoEdit;
            currentRow.Cells["Length"].Activation = Activation.NoEdit;
            currentRow.Cells["Precision"].Activation = Activation.NoEdit;
            currentRow.Cells["Scale"].Activation = Activation.NoEdit;

            if (!currentRow.Cells["DestinationColumnName"].Text.Trim().Equals("Ignore", StringComparison.OrdinalIgnoreCase))
            {
                if (rbCreateTable.Checked || chkDropCreateTable.Checked)
                {
                    currentRow.Cells["DataType"].Activation = Activation.AllowEdit;
                    currentRow.Cells["IsNullable"].Activation = Activation.AllowEdit;

                    bool IsLengthEditable = false;
                    bool IsPrecisonEditable = false;
                    bool IsScaleEditable = false;
                    long maxLength = 0;
                    int minLength = 0;

                    // For a destination other than SQL Server, Access, Excel or Oracle, the flags
                    // stay false, so Length, Precision and Scale remain locked.
                    switch (globalClass.destinationConnectionInfo.dataSourceType)
                    {
                        case enumDataSource.SqlServer:
                            ManageUltraGridRowEditable.ChecForEditable_SqlServer(currentSelectedDataType, out IsLengthEditable, out IsPrecisonEditable,
                                out IsScaleEditable, out maxLength, out minLength);
                            break;
                        case enumDataSource.Access:
                        case enumDataSource.Excel:
                            ManageUltraGridRowEditable.CheckForEditable_Access(currentSelectedDataType, out IsLengthEditable, out IsPrecisonEditable,
                                out IsScaleEditable, out maxLength, out minLength);
                            break;
                        case enumDataSource.Oracle:
                            ManageUltraGridRowEditable.CheckForEditable_Oracle(currentSelectedDataType, out IsLengthEditable, out IsPrecisonEditable,
                                out IsScaleEditable, out maxLength, out minLength);
                            break;
                    }

                    // The allowed length range is set on the whole Length column, not on the cell.
                    // It therefore holds for every row until another activated row sets a
                    // different range.
                    if (IsLengthEditable)
                    {
                        currentRow.Cells["Length"].Activation = Activation.AllowEdit;                        
                        ultraGridMappedTableInfo.DisplayLayout.Bands[0].Columns["Length"].MaxValue = maxLength;
                        ultraGridMappedTableInfo.DisplayLayout.Bands[0].Columns["Length"].MinValue = minLength;
                    }
                    else
                        currentRow.Cells["Length"].Activation = Activation.NoEdit;


                    if (IsPrecisonEditable)
                        currentRow.Cells["Precision"].Activation = Activation.AllowEdit;
                    else
                        currentRow.Cells["Precision"].Activation = Activation.NoEdit;


                    if (IsScaleEditable)
                        currentRow.Cells["Scale"].Activation = Activation.AllowEdit;
                    else
                        currentRow.Cells["Scale"].Activation = Activation.NoEdit;

                }
            }
        }

        /// <summary>
        /// Loads the grid, then sets the controls and edit rights. The order matters:
        /// addTableMappingInfoInUltraGrid sets EnableIdentityInsert, which
        /// manageMappingWindowControlStatus reads, and the radio and check box states that method
        /// sets decide the edit mode chosen below.
        /// </summary>
        private void applyingTableMappingInformation()
        {
            addTableMappingInfoInUltraGrid();
            manageMappingWindowControlStatus();
            // An Excel destination never offers Delete Rows, whatever the saved mode.
            if (globalClass.destinationConnectionInfo.dataSourceType == enumDataSource.Excel)
            {
                rbDeleteRows.Enabled = false;
            }

            // Clears the description text written while the rows were rated.
            this.rtbMappedDescription.Clear();
            if (rbCreateTable.Checked || chkDropCreateTable.Checked)
            {
                enableDisableReadOnlyMode(true);
            }
            else
            {
                enableDisableReadOnlyMode(false);
            }

            makeRowEditable(ultraGridMappedTableInfo.ActiveRow);
        }

        /// <summary>
        /// In create mode the destination name column becomes a DropDown, in which a new name can
        /// be typed as well as picked; otherwise it is a DropDownList that accepts only listed
        /// names. A typed name that is not in the destination list renames that row's destination
        /// entry in saveColumnValue.
        /// </summary>
        private void changeControlType(bool changeControl)
        {
            UltraGridBand band = ultraGridMappedTableInfo.DisplayLayout.Bands[0];
            if (changeControl)
            {
                band.Columns["DestinationColumnName"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown;
            }
            else
            {
                band.Columns["DestinationColumnName"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            }
        }

        /// <summary>
        /// Copies the grid into currentMappedTable and replaces this source table's entry in
        /// globalClass.globalMappedTableCollection. It returns true only when the user picks Cancel
        /// at the identity prompt, which tells the Close button to keep the form open. It returns
        /// false both after a save and when the user picks No; after No, the mapping's column
        /// lists, modes and the global collection are not updated.
        /// </summary>
        public bool saveMappSettings()
        {
            if (!IsBtnDefaultClicked || btnApplyDefault.Enabled)
            {
                currentMappedTable.IsDefaultMapped = false;
            }

            List<structDataTypeInfo> sourceColumnCollection = new List<structDataTypeInfo>();
            List<structDataTypeInfo> destinationDataTypeCollection = new List<structDataTypeInfo>();
            bool currentRowIdentityInsert = false;
            int primaryCount = 0;

            // Only rows not set to Ignore are saved, so ignored source columns drop out of the
            // mapping. Each row's source and destination entries are added together, which keeps
            // the two collections parallel for the next load.
            foreach (UltraGridRow currentRow in ultraGridMappedTableInfo.Rows)
            {
                if (!currentRow.Cells["DestinationColumnName"].Text.Trim().Equals("Ignore", StringComparison.OrdinalIgnoreCase))
                {
                    // Any exception for a row, such as a failed number conversion or a destination
                    // name missing from the list, is reported, and that row is left out of the
                    // saved collections.
                    try
                    {
                        structDataTypeInfo sourceDataInfo = globalClass.lstSourceColumnCollection.Find(
                            m => m.columnName.Equals(currentRow.Cells["SourceColumnName"].Text.Trim(), StringComparison.OrdinalIgnoreCase));

                        structDataTypeInfo destinationDataInfo = globalClass.lstDestinationColumnCollection.Find(
                            m => m.columnName.Equals(currentRow.Cells["DestinationColumnName"].Text.Trim(), StringComparison.OrdinalIgnoreCase));

                        // destinationDataInfo is the list's own entry, because the type accepts
                        // null and so is a reference type. The values set below therefore also
                        // change lstDestinationColumnCollection. A primary key column is always
                        // saved as not nullable.
                        if (destinationDataInfo.isIdentity)
                        {
                            currentRowIdentityInsert = true;
                        }

                        if (destinationDataInfo.isPrimaryKey)
                        {
                            destinationDataInfo.allowDBNull = false;
                            primaryCount++;
                        }

                        // A row whose source entry has an empty name is skipped. Length, Precision
                        // and Scale keep the entry's earlier values when their cells are blank.
                        if (!string.IsNullOrEmpty(sourceDataInfo.columnName))
                        {
                            destinationDataInfo.columnName = currentRow.Cells["DestinationColumnName"].Text.Trim();
                            destinationDataInfo.dataTypeName = currentRow.Cells["DataType"].Value.ToString();

                            if (!string.IsNullOrEmpty(currentRow.Cells["Length"].Text.Trim()))
                            {
                                destinationDataInfo.length = Convert.ToInt32(currentRow.Cells["Length"].Text.Trim());
                            }

                            if (!string.IsNullOrEmpty(currentRow.Cells["Precision"].Text.Trim()))
                            {
                                destinationDataInfo.numericPrecesion = Convert.ToInt32(currentRow.Cells["Precision"].Text.Trim());
                            }

                            if (!string.IsNullOrEmpty(currentRow.Cells["Scale"].Text.Trim()))
                            {
                                destinationDataInfo.numericScale = Convert.ToInt32(currentRow.Cells["Scale"].Text.Trim());
                            }

                            sourceColumnCollection.Add(sourceDataInfo);
                            destinationDataTypeCollection.Add(destinationDataInfo);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(string.Format("{0} column is left out of the saved mapping: {1}", currentRow.Cells["SourceColumnName"].Text.Trim(), ex.Message), "Message from Import Export Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

            // Example: Id and Code both mapped as primary keys give primaryCount 2, which marks
            // the mapping as holding a composite key.
            if (primaryCount > 1)
            {
                currentMappedTable.ContainsCompositeKey = true;
            }

            // The prompt appears only for a SQL Server destination, when a mapped destination
            // column is an identity column and the identity insert box is unchecked. Yes goes on
            // saving the grid as it stands.
            if (currentRowIdentityInsert && currentRowIdentityInsert != chkIdentityInsert.Checked
                && globalClass.destinationConnectionInfo.dataSourceType == enumDataSource.SqlServer)
            {
                System.Windows.Forms.DialogResult identityStatus = MessageBox.Show("You did not enable Identity insert which destination table requires. \nClick Yes to save current settings, click NO to apply previous settings or click Cancel to modify it.", "Message from Import Export Utility",
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (identityStatus == System.Windows.Forms.DialogResult.No)
                    return false;
                if (identityStatus == System.Windows.Forms.DialogResult.Cancel)
                    return true;
            }

            currentMappedTable.sourceColumnCollection = sourceColumnCollection;
            currentMappedTable.destinationColumnCollection = destinationDataTypeCollection;
            currentMappedTable.EnableIdentityInsert = chkIdentityInsert.Checked;
            currentMappedTable.ReCreateDestinationTableStatus = chkDropCreateTable.Checked;

            // The mode follows the checked radio button; with none checked, DeleteRows is stored.
            if (rbCreateTable.Checked)
            {
                currentMappedTable.mappedRadio = enumMappedRadio.CreateTable;
            }
            else if (rbAppendRows.Checked)
            {
                currentMappedTable.mappedRadio = enumMappedRadio.AppendRows;
            }
            else
            {
                currentMappedTable.mappedRadio = enumMappedRadio.DeleteRows;
            }

            currentMappedTable.destinationTableName = txtDestinationTableName.Text.Trim();

            // The first entry with the same source table name, compared ignoring case, is removed,
            // and the edited mapping is added at the end in its place.
            structMappedTableInfo findTableMapping = globalClass.globalMappedTableCollection.Find(m => m.sourceTableName.Equals(currentMappedTable.sourceTableName, StringComparison.OrdinalIgnoreCase));
            if (!string.IsNullOrEmpty(findTableMapping.sourceTableName))
            {
                globalClass.globalMappedTableCollection.Remove(findTableMapping);
            }

            globalClass.globalMappedTableCollection.Add(currentMappedTable);

            return false;
        }

        /// <summary>
        /// Appends one coloured status line under the description. SelectionColor is set before
        /// AppendText so the appended text takes the colour. Any other message type adds only the
        /// line break.
        /// </summary>
        private void WriteMessage(enumMessageType messageType)
        {
            rtbMappedDescription.AppendText("\n");

            switch (messageType)
            {
                case enumMessageType.Ignore:
                    {
                        rtbMappedDescription.SelectionColor = Color.Black;
                        rtbMappedDescription.AppendText("Ignore : Column is not mapped.");
                        break;
                    }//Ignore
                case enumMessageType.Success:
                    {
                        rtbMappedDescription.SelectionColor = Color.Green;
                        rtbMappedDescription.AppendText("Success : Successfully mapped.");
                        break;
                    }//Success
                case enumMessageType.Warning:
                    {
                        rtbMappedDescription.SelectionColor = Color.Goldenrod;
                        rtbMappedDescription.AppendText("Warning : Possibly records can be truncated.");
                        break;
                    }//Warning
                case enumMessageType.Error:
                    {
                        rtbMappedDescription.SelectionColor = Color.Maroon;
                        rtbMappedDescription.AppendText("Error : Records could be truncated.");
                        break;
                    }//Error
            }
        }

        /// <summary>
        /// Rates one row's mapping and rewrites the description box with the source column's
        /// details. The destination side is built from the row's cells rather than from the shared
        /// list, so unsaved edits are rated too. A row with an empty or Ignore destination gets the
        /// Ignore icon and result. Otherwise ColumnMappingClassInfo.ComapreDataType sets the
        /// result, which starts as Error.
        /// </summary>
        private enumMessageType compareDataTypeInfo(UltraGridRow currentRow)
        {
            // Each call clears the box, so callers append WriteMessage's line after it.
            rtbMappedDescription.Clear();

            structDataTypeInfo sourceDataTypeInfo = globalClass.lstSourceColumnCollection.Find(m => m.columnName.Equals(string.Format("{0}", currentRow.Cells["SourceColumnName"].Text.Trim()), StringComparison.OrdinalIgnoreCase));
            enumMessageType messageType = enumMessageType.Error;

            currentRow.Cells["Status"].ToolTipText = "You did not mapped this column.";
            currentRow.Cells["Status"].Appearance.ImageBackgroundStyle = ImageBackgroundStyle.Stretched;

            if (!string.IsNullOrEmpty(currentRow.Cells["DestinationColumnName"].Text.Trim()) && !currentRow.Cells["DestinationColumnName"].Text.Trim().Equals("Ignore", StringComparison.OrdinalIgnoreCase))
            {
                structDataTypeInfo destinationDataTypeInfo = new structDataTypeInfo();
                destinationDataTypeInfo.columnName = string.Format("{0}", currentRow.Cells["DestinationColumnName"].Text.Trim());
                destinationDataTypeInfo.allowDBNull = Convert.ToBoolean(currentRow.Cells["IsNullable"].Text.Trim());
                destinationDataTypeInfo.dataTypeName = string.Format("{0}", currentRow.Cells["DataType"].Text.Trim());

                // Blank Length, Precision and Scale cells are not converted, which keeps
                // Convert.ToInt32 from failing on an empty string. Those fields keep the values
                // the new object starts with.
                if (!string.IsNullOrEmpty(currentRow.Cells["Length"].Text.Trim()))
                {
                    destinationDataTypeInfo.length = Convert.ToInt32(currentRow.Cells["Length"].Text.Trim());
                }
                if (!string.IsNullOrEmpty(currentRow.Cells["Precision"].Text.Trim()))
                {
                    destinationDataTypeInfo.numericPrecesion = Convert.ToInt32(currentRow.Cells["Precision"].Text.Trim());
                }
                if (!string.IsNullOrEmpty(currentRow.Cells["Scale"].Text.Trim()))
                {
                    destinationDataTypeInfo.numericScale = Convert.ToInt32(currentRow.Cells["Scale"].Text.Trim());
                }

                ColumnMappingClassInfo.ComapreDataType(sourceDataTypeInfo, destinationDataTypeInfo, out messageType);
                writeSourceColumnInfo(sourceDataTypeInfo.columnName, sourceDataTypeInfo.dataTypeName, sourceDataTypeInfo.length, sourceDataTypeInfo.allowDBNull, sourceDataTypeInfo.numericPrecesion, sourceDataTypeInfo.numericScale);

                if (messageType == enumMessageType.Error)
                {
                    currentRow.Cells["Status"].Appearance.ImageBackground = imageList1.Images["Error"];
                    currentRow.Cells["Status"].ToolTipText = @"This column mapping will genrate an error.";
                }
                else if (messageType == enumMessageType.Warning)
                {
                    currentRow.Cells["Status"].Appearance.ImageBackground = imageList1.Images["Warning"];
                    currentRow.Cells["Status"].ToolTipText = @"This column mapping will genrate a warning";

                }
                else
                {
                    currentRow.Cells["Status"].Appearance.ImageBackground = imageList1.Images["Success"];
                    currentRow.Cells["Status"].ToolTipText = @"This column is successfully mapped";
                }
            }
            else
            {
                currentRow.Cells["Status"].Appearance.ImageBackground = imageList1.Images["Ignore"];
                writeSourceColumnInfo(sourceDataTypeInfo.columnName, sourceDataTypeInfo.dataTypeName, sourceDataTypeInfo.length, sourceDataTypeInfo.allowDBNull, sourceDataTypeInfo.numericPrecesion, sourceDataTypeInfo.numericScale);
                messageType = enumMessageType.Ignore;
            }

            return messageType;
        }

        /// <summary>
        /// Writes one line with the source column's name, type, length, nullability, precision and
        /// scale, such as "Source Column Info : Column Name : Id , Data Type : int , Length : 4 ,
        /// ...". Nothing is written when the name is empty or the type is null.
        /// </summary>
        private void writeSourceColumnInfo(string columnName, string columnDataType, int columnLength, bool isNullable, int precision, int scale)
        {
            if (!string.IsNullOrEmpty(columnName) && columnDataType != null)
            {
                rtbMappedDescription.AppendText("\r\n" + @"Source Column Info : ");
                setCustomMessage("Column Name", columnName);
                rtbMappedDescription.AppendText(" , ");
                setCustomMessage("Data Type", columnDataType);
                rtbMappedDescription.AppendText(" , ");
                setCustomMessage("Length", columnLength.ToString());
                rtbMappedDescription.AppendText(" , ");
                setCustomMessage("Is Nullable", isNullable.ToString());
                rtbMappedDescription.AppendText(" , ");
                setCustomMessage("Precision", precision.ToString());
                rtbMappedDescription.AppendText(" , ");
                setCustomMessage("Scale", scale.ToString());
                rtbMappedDescription.AppendText("\r\n");
            }
        }

        /// <summary>
        /// Writes the label in maroon and the value in blue, then sets black for whatever is
        /// appended next.
        /// </summary>
        private void setCustomMessage(string label, string value)
        {
            rtbMappedDescription.SelectionColor = Color.Maroon;
            rtbMappedDescription.AppendText(label + " : ");
            rtbMappedDescription.SelectionColor = Color.Blue;
            rtbMappedDescription.AppendText(value);
            rtbMappedDescription.SelectionColor = Color.Black;
        }

        #endregion manage table mapping information

        #endregion private methods region

        #region Event Methods

        /// <summary>
        /// The mapping is applied with IsLoaded cleared, so the check box and radio button changes
        /// it makes skip their prompts. Those changes can still run handlers that enable Apply and
        /// set IsChanged, which is why btnDone and IsChanged are reset after the apply.
        /// </summary>
        private void frmEditTableMapping_Load(object sender, EventArgs e)
        {
            IsLoaded = false;
            applyingTableMappingInformation();
            btnDone.Enabled = false;
            // Apply Default is offered only when the mapping is not already the default one.
            btnApplyDefault.Enabled = !currentMappedTable.IsDefaultMapped;
            IsLoaded = true;

            if (globalClass.destinationConnectionInfo.dataSourceType == enumDataSource.FlatFileSource)
                btnManageConstraint.Visible = false;

            IsChanged = false;

            // When globalClass.Filename names an XML file, this table's values are read from it
            // into the grid. The first Destination element anywhere in the document is used, and
            // its child whose NamespaceURI equals the destination table name, ignoring case, holds
            // the table. XmlResolver is null, so the document's external resources are not
            // fetched.
            if (!string.IsNullOrEmpty(globalClass.Filename))
            {
                try
                {
                    System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
                    xmldoc.XmlResolver = null;
                    xmldoc.Load(globalClass.Filename);
                    System.Xml.XmlNode destinationNode = xmldoc.SelectSingleNode(".//Destination");
                    for (int tableIndex = 0; tableIndex < destinationNode.ChildNodes.Count; tableIndex++)
                    {
                        if (currentMappedTable.destinationTableName.ToLower() == destinationNode.ChildNodes[tableIndex].NamespaceURI.ToLower())
                        {
                            // Row i takes its values from the i-th child of the table element's
                            // first child. That child's first six children fill cells 1 to 6 in
                            // grid order: destination name, data type, length, nullable, precision
                            // and scale. For example, child j = 2 fills cell 3, Length.
                            for (int i = 0; i < ultraGridMappedTableInfo.Rows.Count; i++)
                            {
                                UltraGridRow Row = ultraGridMappedTableInfo.Rows[i];
                                for (int j = 0; j <= 5; j++)
                                {
                                    try
                                    {
                                        // The old text is kept first so saveColumnValue can find
                                        // the destination entry by its former name and copy the
                                        // new value into it. Each cell has its own catch, so a
                                        // missing node or bad value skips only that cell. The
                                        // outer catch leaves the grid as loaded when the file or
                                        // the Destination element is missing.
                                        previousValue_ColumnText = Row.Cells[j + 1].Text;
                                        Row.Cells[j + 1].Value = destinationNode.ChildNodes[tableIndex].ChildNodes[0].ChildNodes[i].ChildNodes[j].InnerText;
                                        saveColumnValue(Row.Cells[j + 1], Row);
                                    }
                                    catch { }
                                }
                            }
                            break;
                        }
                    }
                }
                catch { }
            }

            // Set after the load, so only later cell changes reach CellChange's line that raises
            // globalClass.IsChanged.
            changed = true;
        }

        /// <summary>
        /// Builds the destination name choices for the cell about to be activated. The list holds
        /// the cell's own name first (unless it is Ignore), then each destination column not in the
        /// used list, then Ignore. Example: destination columns A, B and C, with B in this row and
        /// C used elsewhere, give B, A, Ignore. The used-list test is case-sensitive.
        /// </summary>
        private void ultraGridMappedTableInfo_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            UltraGridBand band = ultraGridMappedTableInfo.DisplayLayout.Bands[0];

            if (e.Cell.Row.Index > -1)
            {
                if (e.Cell.Column.Index == band.Columns["DestinationColumnName"].Index)
                {
                    UltraGridCell currentCell = e.Cell;
                    // previousValue records the name before any change, so CellChange can remove
                    // it from the used list.
                    previousValue = currentCell.Text.Trim();

                    ValueList list = new ValueList();

                    if (!currentCell.Text.Trim().Equals("Ignore", StringComparison.OrdinalIgnoreCase))
                    {
                        list.ValueListItems.Add(currentCell.Text.Trim());
                    }
                    foreach (structDataTypeInfo tempDataType in globalClass.lstDestinationColumnCollection)
                    {
                        List<string> columnListCollection = globalClass.UsedColumnListCollection;
                        if (string.IsNullOrEmpty(columnListCollection.Find(col => col.Equals(tempDataType.columnName.Trim()))))
                        {
                            list.ValueListItems.Add(tempDataType.columnName.Trim());
                        }
                    }

                    list.ValueListItems.Add("Ignore");
                    currentCell.ValueList = list;
                }
            }
        }

        /// <summary>
        /// Keeps scale at or below precision. When a committed Scale exceeds the row's precision,
        /// the user is told and the scale is set to the precision; for example, precision 5 and
        /// scale 8 make the scale 5. That assignment updates the cell again, and the second pass
        /// finds the two values equal.
        /// </summary>
        private void ultraGridMappedTableInfo_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (e.Cell == e.Cell.Row.Cells["Scale"])
            {
                if (!string.IsNullOrEmpty(e.Cell.Row.Cells["Precision"].Text.Trim()) && !string.IsNullOrEmpty(e.Cell.Row.Cells["Scale"].Text.Trim()))
                {
                    int precision = Convert.ToInt32(e.Cell.Row.Cells["Precision"].Text);
                    int scale = Convert.ToInt32(e.Cell.Row.Cells["Scale"].Value);
                    if (precision < scale)
                    {
                        MessageBox.Show(@"Scale value can not be greater than Precision value. Scale value reset to its max possible value.", "Message from Import Export Utility.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cell.Value = precision;
                    }
                }
            }
        }

        /// <summary>
        /// Runs its prompt only while Cancel is still true, that is, for a close not made through
        /// the Close or Apply button paths that clear it. With unsaved changes the user may save.
        /// The close goes on whatever the save returns, since e.Cancel is never set.
        /// </summary>
        private void frmEditTableMapping_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.Cancel)
            {
                bool status = false;
                if (IsChanged)
                {
                    System.Windows.Forms.DialogResult result =
                        System.Windows.Forms.MessageBox.Show("Do you want to save the mapping configuration?", "Message from Import Export Utility",
                        System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Information);

                    switch (result)
                    {
                        case System.Windows.Forms.DialogResult.Yes:
                            {
                                status = saveMappSettings();
                                break;
                            }
                    }
                }
            }
        }

        #endregion Event Methods

        #region Grid Event Method

        /// <summary>
        /// Up and Down move the active row, so the description is rewritten for the row that is
        /// active when the key is released. previousValue_ColumnText takes the first cell's text,
        /// the source column name.
        /// </summary>
        private void ultraGridMappedTableInfo_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up || e.KeyData == Keys.Down)
            {
                UltraGridRow currentActiveRow = ultraGridMappedTableInfo.ActiveRow;
                previousValue_ColumnText = currentActiveRow.Cells[0].Text.Trim();
                enumMessageType messageType = compareDataTypeInfo(currentActiveRow);
                WriteMessage(messageType);
            }
        }

        /// <summary>
        /// ultragrid edit cell value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraGridMappedTableInfo_CellChange(object sender, CellEventArgs e)
        {
            // Value still holds the committed value while Text holds the edit, so this is the
            // value checkColumnDataType restores when it rejects a change.
            string currentCellOldValue = e.Cell.Value.ToString();

            // Per-cell checks: nullability against key columns, a new data type against
            // constraints (with the type's default sizes applied when it is accepted), and a
            // length against constraints.
            if (e.Cell == e.Cell.Row.Cells["IsNullable"])
            {
                checkNullableColumn(e.Cell.Row);
            }
            else if (e.Cell == e.Cell.Row.Cells["DataType"])
            {
                if (checkColumnDataType(e.Cell.Row, e.Cell, currentCellOldValue))
                {
                    // setDefaultDataType_Value rewrites Length, Precision and Scale, so a type
                    // change discards the sizes chosen for the old type.
                    setDefaultDataType_Value(e.Cell.Row);
                }
            }
            else if (e.Cell == e.Cell.Row.Cells["Length"])
            {
                checkColumnDataType(e.Cell.Row, e.Cell, currentCellOldValue);
            }
            else if (e.Cell == e.Cell.Row.Cells["Precision"])
            {
                // Editing the precision copies the same value into the scale. For example,
                // precision 10 makes the scale 10. The edited text is copied, as Value still holds
                // the committed precision.
                e.Cell.Row.Cells["Scale"].Value = e.Cell.Text;
            }

            UltraGridBand band = ultraGridMappedTableInfo.DisplayLayout.Bands[0];
            if (e.Cell.Row.Index > -1)
            {
                if (e.Cell.Column.Index == band.Columns["DestinationColumnName"].Index)
                {
                    // Moves the used-name entry from the old name to the new one. Example: a row
                    // changed from A to B frees A for other rows and reserves B, and a further
                    // change to Ignore frees B. previousValue is updated so a second change in the
                    // same edit frees the right name.
                    int index = globalClass.UsedColumnListCollection.IndexOf(previousValue);
                    if (index != -1)
                    {
                        globalClass.UsedColumnListCollection.Remove(previousValue);
                    }

                    if (!e.Cell.Text.Equals("Ignore", StringComparison.OrdinalIgnoreCase))
                    {
                        globalClass.UsedColumnListCollection.Add(e.Cell.Text.Trim());
                    }
                    previousValue = e.Cell.Text.Trim();
                }
            }

            // Copies the edit into the matching entry of lstDestinationColumnCollection; the test
            // against Ignore here is case-sensitive.
            if (!e.Cell.Text.Equals("Ignore"))
            {
                saveColumnValue(e.Cell, e.Cell.Row);
            }

            // changeColumnValue then reloads the row's type and size cells from that entry, which
            // saveColumnValue has just updated. For a destination name change, it shows the chosen
            // column's settings.
            changeColumnValue(e.Cell.Row);

            // The row is rated again and its edit rights reset, because a new data type can change
            // which size cells may be edited.
            enumMessageType messageType = compareDataTypeInfo(e.Cell.Row);
            WriteMessage(messageType);
            makeRowEditable(e.Cell.Row);

            // Any cell change marks the form changed and re-enables Apply and Apply Default. With
            // Apply Default enabled again, a later save clears IsDefaultMapped.
            this.btnApplyDefault.Enabled = this.btnDone.Enabled = IsChanged = true;
            previousValue_ColumnText = e.Cell.Text.Trim();
            if (changed)
            {
                ImportExportUtility.Class.globalClass.IsChanged = true;
            }
        }

        /// <summary>
        /// Checks the row's data type, and for a Length edit the typed length, against the
        /// destination column's identity, unique and primary key flags. On failure it shows a
        /// message, restores currentCellOldValue and returns false. It returns true when no
        /// destination entry matches the name exactly (case-sensitive), and for destination types
        /// other than Access, Excel and SQL Server.
        /// </summary>
        private bool checkColumnDataType(UltraGridRow currentRow, UltraGridCell currentCell, string currentCellOldValue)
        {
            bool checkStatus = true;

            string currentSelectedDataType = currentRow.Cells["DataType"].Text.Trim();
            structDataTypeInfo currentDestinationField = globalClass.
                lstDestinationColumnCollection.Find(m => m.columnName.Equals(currentRow.Cells["DestinationColumnName"].Text.Trim()));

            int length = 0;
            string multiplicity = string.Empty;
            if (currentDestinationField != null)
            {
                bool showWarning = false;

                // A Length edit is checked with the typed value, and a blank Length is accepted at
                // once. A data type edit uses the length stored in the entry.
                if (currentCell == currentRow.Cells["Length"])
                {
                    if (string.IsNullOrEmpty(currentCell.Text.Trim()))
                        return checkStatus;

                    length = Convert.ToInt32(currentCell.Text.Trim());
                }
                else
                {
                    length = currentDestinationField.length;
                }

                switch (globalClass.destinationConnectionInfo.dataSourceType)
                {
                    case enumDataSource.Access:
                    case enumDataSource.Excel:
                        // Identity is tested first, so a column that is both identity and a key
                        // gets only the identity test; the same order holds for SQL Server below.
                        if (currentDestinationField.isIdentity &&
                            !CheckConstraintUtility.IsValidIdentityDataType_OleDb(currentSelectedDataType))
                        {
                            MessageBox.Show(string.Format("{0} datatype can not be applied to this column as this column contains Identity key.", currentRow.Cells["DataType"].Text.Trim()), "Message from Import Export Utility.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            showWarning = true;
                        }
                        else if (currentDestinationField.isUnique || currentDestinationField.isPrimaryKey)
                        {
                            if (!CheckConstraintUtility.IsValidUniqueDataType_OleDb(currentSelectedDataType))
                            {
                                MessageBox.Show(string.Format("{0} datatype can not be applied to this column as this column contains unique constraint.", currentRow.Cells["DataType"].Text.Trim()), "Message from Import Export Utility.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                showWarning = true;
                            }
                        }
                        break;
                    case enumDataSource.SqlServer:
                        if (currentDestinationField.isIdentity)
                        {
                            if (!CheckConstraintUtility.IsValidIdentityDataType_SqlServer(currentSelectedDataType))
                            {
                                MessageBox.Show(string.Format("{0} datatype can not be applied to this column as this column contains Identity key.", currentRow.Cells["DataType"].Text.Trim()), @"Message from Import Export Utility.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                showWarning = true;
                            }
                        }
                        else if (currentDestinationField.isUnique || currentDestinationField.isPrimaryKey)
                        {
                            // For a unique or primary key column on SQL Server, type and length
                            // are checked together. When the helper returns its own message in
                            // multiplicity, that message is shown instead of the general one.
                            if (!CheckConstraintUtility.IsValidUniqueDataType_SqlServer(currentSelectedDataType, length, out multiplicity))
                            {
                                if (!string.IsNullOrEmpty(multiplicity))
                                {
                                    MessageBox.Show(multiplicity, @"Message from Import Export Utility.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else
                                {
                                    MessageBox.Show(string.Format("{0} datatype can not be applied to this column as this column contains unique constraint.", currentRow.Cells["DataType"].Text.Trim()), @"Message from Import Export Utility.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                showWarning = true;
                            }
                        }
                        break;
                }

                // Restoring the old value undoes the edit in the cell, and the false result makes
                // CellChange skip applying default sizes.
                if (showWarning)
                {
                    currentCell.Value = currentCellOldValue;
                    checkStatus = false;
                }
            }

            return checkStatus;
        }

        /// <summary>
        /// Copies one edited cell into the matching entry of lstDestinationColumnCollection.
        /// Nothing happens when the cell's text equals previousValue_ColumnText ignoring case, or
        /// when a destination name changes to a column already in the list. A destination name
        /// changed to a name not in the list renames the entry that had the old name. For any other
        /// cell, the entry named by the row's destination cell is updated.
        /// </summary>
        private void saveColumnValue(UltraGridCell currentCell, UltraGridRow currentRow)
        {
            if (currentCell == null || currentRow == null)
                return;

            int indexDestinationColumn = -1;
            bool selectUsingOldValue = false;
            //If Newly Destination Column Created.
            //Find With Old Value

            if (!previousValue_ColumnText.Equals(currentCell.Text.Trim(), StringComparison.OrdinalIgnoreCase))
            {
                //if IsNewlyCreated Destination ComboBox Item is Added
                if (currentCell == currentRow.Cells["DestinationColumnName"])
                {
                    indexDestinationColumn = globalClass.lstDestinationColumnCollection.FindIndex(m => m.columnName.Equals(currentCell.Text.Trim(), StringComparison.OrdinalIgnoreCase));
                    if (indexDestinationColumn == -1)
                    {
                        selectUsingOldValue = true;
                    }
                }
                else
                {
                    selectUsingOldValue = true;
                }
            }

            // Example: in create mode a row's destination Qty is retyped as Quantity. Quantity is
            // not in the list, so the entry found under Qty is renamed Quantity and
            // previousValue_ColumnText becomes Quantity. An entry that cannot be found leaves the
            // list unchanged.
            if (selectUsingOldValue)
            {
                if (currentCell == currentRow.Cells["DestinationColumnName"]
                    && !currentCell.Text.Trim().Equals(previousValue_ColumnText, StringComparison.OrdinalIgnoreCase))
                {
                    indexDestinationColumn = globalClass.lstDestinationColumnCollection.FindIndex(m => m.columnName.Equals(previousValue_ColumnText, StringComparison.OrdinalIgnoreCase));
                }
                else
                {
                    indexDestinationColumn = globalClass.lstDestinationColumnCollection.FindIndex(m => m.columnName.Equals(currentRow.Cells["DestinationColumnName"].Text.Trim(), StringComparison.OrdinalIgnoreCase));
                }

                if (indexDestinationColumn == -1)
                    return;

                // Column keys are matched in lower case. A data type change also stores the
                // current Length, Precision and Scale, and a blank size cell stores 0 in every
                // case.
                switch (currentCell.Column.Key.ToLower())
                {
                    case "destinationcolumnname":
                        globalClass.lstDestinationColumnCollection[indexDestinationColumn].columnName = currentRow.Cells["DestinationColumnName"].Text.Trim();
                        previousValue_ColumnText = currentRow.Cells["DestinationColumnName"].Text.Trim();
                        break;
                    case "isnullable":
                        globalClass.lstDestinationColumnCollection[indexDestinationColumn].allowDBNull = Convert.ToBoolean(currentRow.Cells["IsNullable"].Text.Trim());
                        break;

                    case "datatype":
                        globalClass.lstDestinationColumnCollection[indexDestinationColumn].dataTypeName = currentRow.Cells["DataType"].Text.Trim();

                        if (!string.IsNullOrEmpty(currentRow.Cells["Length"].Text.Trim()))
                        {
                            globalClass.lstDestinationColumnCollection[indexDestinationColumn].length = Convert.ToInt32(currentRow.Cells["Length"].Text.Trim());
                        }
                        else
                        {
                            globalClass.lstDestinationColumnCollection[indexDestinationColumn].length = 0;
                        }

                        if (!string.IsNullOrEmpty(currentRow.Cells["Precision"].Text.Trim()))
                        {
                            globalClass.lstDestinationColumnCollection[indexDestinationColumn].numericPrecesion = Convert.ToInt32(currentRow.Cells["Precision"].Text.Trim());
                        }
                        else
                        {
                            globalClass.lstDestinationColumnCollection[indexDestinationColumn].numericPrecesion = 0;
                        }

                        if (!string.IsNullOrEmpty(currentRow.Cells["Scale"].Text.Trim()))
                        {
                            globalClass.lstDestinationColumnCollection[indexDestinationColumn].numericScale = Convert.ToInt32(currentRow.Cells["Scale"].Text.Trim());
                        }
                        else
                        {
                            globalClass.lstDestinationColumnCollection[indexDestinationColumn].numericScale = 0;
                        }
                        break;

                    case "length":
                        if (!string.IsNullOrEmpty(currentRow.Cells["Length"].Text.Trim()))
                        {
                            globalClass.lstDestinationColumnCollection[indexDestinationColumn].length = Convert.ToInt32(currentRow.Cells["Length"].Text.Trim());
                        }
                        else
                        {
                            globalClass.lstDestinationColumnCollection[indexDestinationColumn].length = 0;
                        }
                        break;
                    case "precision":
                        if (!string.IsNullOrEmpty(currentRow.Cells["Precision"].Text.Trim()))
                        {
                            globalClass.lstDestinationColumnCollection[indexDestinationColumn].numericPrecesion = Convert.ToInt32(currentRow.Cells["Precision"].Text.Trim());
                        }
                        else
                        {
                            globalClass.lstDestinationColumnCollection[indexDestinationColumn].numericPrecesion = 0;
                        }
                        break;
                    case "scale":
                        if (!string.IsNullOrEmpty(currentRow.Cells["Scale"].Text.Trim()))
                        {
                            globalClass.lstDestinationColumnCollection[indexDestinationColumn].numericScale = Convert.ToInt32(currentRow.Cells["Scale"].Text.Trim());
                        }
                        else
                        {
                            globalClass.lstDestinationColumnCollection[indexDestinationColumn].numericScale = 0;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Refreshes a row's type cells. An Ignore row is blanked, its key icon removed and
        /// nullable cleared. Otherwise the named entry, found ignoring case, supplies the cells,
        /// and the name cell takes the entry's own spelling. A name with no entry only shows a
        /// message.
        /// </summary>
        private void changeColumnValue(UltraGridRow currentRow)
        {
            if (currentRow == null)
                return;

            string destinationColumn = currentRow.Cells["DestinationColumnName"].Text.Trim();

            if (destinationColumn.Equals("Ignore", StringComparison.OrdinalIgnoreCase))
            {
                currentRow.Cells["DestinationColumnName"].Appearance.ResetImage();
                currentRow.Cells["DestinationColumnName"].ToolTipText = string.Empty;

                currentRow.Cells["DataType"].Value = string.Empty;
                currentRow.Cells["Length"].Value = string.Empty;
                currentRow.Cells["IsNullable"].Value = false;
                currentRow.Cells["Precision"].Value = string.Empty;
                currentRow.Cells["Scale"].Value = string.Empty;
                return;
            }

            structDataTypeInfo currentSelectedDestinationColumnInfo = globalClass.lstDestinationColumnCollection.Find(m => m.columnName.Equals(destinationColumn, StringComparison.OrdinalIgnoreCase));
            if (currentSelectedDestinationColumnInfo != null)
            {
                currentRow.Cells["DestinationColumnName"].Value = currentSelectedDestinationColumnInfo.columnName;
                if (currentSelectedDestinationColumnInfo.isPrimaryKey)
                {
                    currentRow.Cells["DestinationColumnName"].Appearance.Image = Properties.Resources.primary_key;
                    currentRow.Cells["DestinationColumnName"].ToolTipText = string.Format("{0} is primary key column.", currentSelectedDestinationColumnInfo.columnName.Trim());
                }
                else
                {
                    currentRow.Cells["DestinationColumnName"].Appearance.ResetImage();
                    currentRow.Cells["DestinationColumnName"].ToolTipText = string.Empty;
                }
                currentRow.Cells["DataType"].Value = currentSelectedDestinationColumnInfo.dataTypeName;
                currentRow.Cells["Length"].Value = currentSelectedDestinationColumnInfo.length;
                currentRow.Cells["IsNullable"].Value = currentSelectedDestinationColumnInfo.allowDBNull;
                currentRow.Cells["Precision"].Value = currentSelectedDestinationColumnInfo.numericPrecesion;
                currentRow.Cells["Scale"].Value = currentSelectedDestinationColumnInfo.numericScale;
            }
            else
            {
                MessageBox.Show("Null value return while changing column name.");
            }
        }

        /// <summary>
        /// Records the name before the list opens, as BeforeCellActivate does, for the used-list
        /// update in CellChange.
        /// </summary>
        private void ultraGridMappedTableInfo_BeforeCellListDropDown(object sender, CancelableCellEventArgs e)
        {
            UltraGridBand band = ultraGridMappedTableInfo.DisplayLayout.Bands[0];

            if (e.Cell.Row.Index > -1)
            {
                if (e.Cell.Column.Index == band.Columns["DestinationColumnName"].Index)
                {
                    previousValue = e.Cell.Text.Trim();
                }
            }
        }

        /// <summary>
        /// Primary key and identity columns may not be nullable: checking IsNullable on one shows a
        /// message and clears the box again. The primary key test comes first, so a column that is
        /// both gets the primary key message.
        /// </summary>
        private void checkNullableColumn(UltraGridRow currentRow)
        {
            if (currentRow == null)
                return;
            string destinationColumnName = currentRow.Cells["DestinationColumnName"].Text.Trim();
            if (!string.IsNullOrEmpty(destinationColumnName))
            {
                structDataTypeInfo currentSelectedDestinationColumnInfo = globalClass.lstDestinationColumnCollection.Find(m => m.columnName.Equals(destinationColumnName, StringComparison.OrdinalIgnoreCase));

                if (currentSelectedDestinationColumnInfo != null)
                {
                    if (Convert.ToBoolean(currentRow.Cells["IsNullable"].Text.Trim()) && currentSelectedDestinationColumnInfo.isPrimaryKey)
                    {
                        MessageBox.Show(string.Format("{0} column is primary key column and primary key column can not have null value.", currentSelectedDestinationColumnInfo.columnName), @"Message from Import Export Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        currentRow.Cells["IsNullable"].Value = false;
                    }
                    else if (Convert.ToBoolean(currentRow.Cells["IsNullable"].Text.Trim()) && currentSelectedDestinationColumnInfo.isIdentity)
                    {
                        MessageBox.Show(string.Format("{0} column is Identity Column and Identity column can not have null value.", currentSelectedDestinationColumnInfo.columnName), @"Message from Import Export Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        currentRow.Cells["IsNullable"].Value = false;
                    }
                }
            }
        }

        /// <summary>
        /// Rates the clicked row and shows its description. The cell's text is kept as
        /// previousValue_ColumnText for a following edit.
        /// </summary>
        private void ultraGridMappedTableInfo_ClickCell(object sender, ClickCellEventArgs e)
        {
            previousValue_ColumnText = e.Cell.Text.Trim();
            UltraGridRow selectedRow = e.Cell.Row;
            enumMessageType messageType = compareDataTypeInfo(selectedRow);

            WriteMessage(messageType);
        }

        /// <summary>
        /// Keeps the destination name held before editing, so saveColumnValue can rename the entry
        /// found under it.
        /// </summary>
        private void ultraGridMappedTableInfo_BeforeEnterEditMode(object sender, CancelEventArgs e)
        {
            UltraGridCell currentCell = ultraGridMappedTableInfo.ActiveCell;
            if (currentCell != null && currentCell.Column ==
                ultraGridMappedTableInfo.DisplayLayout.Bands[0].Columns["DestinationColumnName"])
            {
                previousValue_ColumnText = currentCell.Text.Trim();
            }
        }

        /// <summary>
        /// With several rows selected, only the first is described.
        /// </summary>
        private void ultraGridMappedTableInfo_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            SelectedRowsCollection selectedRows = ultraGridMappedTableInfo.Selected.Rows;
            if (selectedRows != null && selectedRows.Count > 0)
            {
                enumMessageType messageType = compareDataTypeInfo(selectedRows[0]);
                WriteMessage(messageType);
            }
        }

        #endregion Grid Event Method

        #region Button Event Methods

        /// <summary>
        /// Wired to both the Create and the Append radio buttons, so it runs for either change. The
        /// destination name style follows the Create button, so selecting Append switches back to a
        /// pick-only list.
        /// </summary>
        private void rbCreateTable_CheckedChanged(object sender, EventArgs e)
        {
            this.btnApplyDefault.Enabled = this.btnDone.Enabled = IsChanged = true;

            changeControlType(rbCreateTable.Checked);
        }

        /// <summary>
        /// After load, checking the box asks for confirmation. Yes marks the form changed and
        /// enables identity insert. No unchecks the box with IsUserClicked cleared, so the nested
        /// event skips this block. Either way, the lines below set the constraint button, the
        /// Append and Delete radios, the column edit rights, the active row and the name style to
        /// match the box's final state.
        /// </summary>
        private void chkDropCreateTable_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoaded)
            {
                if (IsUserClicked)
                {
                    if (chkDropCreateTable.Checked)
                    {
                        if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show(@"Are you sure you want to drop and recreate destination table?", "Message from Import Export Utility", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question))
                        {
                            this.btnApplyDefault.Enabled = this.btnDone.Enabled = IsChanged = this.chkIdentityInsert.Enabled = true;
                        }
                        else
                        {
                            IsUserClicked = false;
                            chkDropCreateTable.Checked = false;
                        }
                    }
                    else
                    {
                        this.btnApplyDefault.Enabled = this.btnDone.Enabled = IsChanged = true;
                        chkDropCreateTable.Checked = false;

                        // Unchecking keeps identity insert available only when the mapping had it
                        // on.
                        if (!currentMappedTable.EnableIdentityInsert)
                        {
                            chkIdentityInsert.Enabled = false;
                        }
                    }

                    this.btnManageConstraint.Visible = chkDropCreateTable.Checked;
                    this.rbAppendRows.Enabled = this.rbDeleteRows.Enabled = !chkDropCreateTable.Checked;
                    enableDisableReadOnlyMode(chkDropCreateTable.Checked);
                    makeRowEditable(ultraGridMappedTableInfo.ActiveRow);
                    changeControlType(chkDropCreateTable.Checked);
                }
            }

            IsUserClicked = true;
        }

        /// <summary>
        /// After load, checking Delete Rows asks for confirmation; No, or Delete being unchecked,
        /// checks Append instead. Checking Append unchecks Delete in the same group and raises this
        /// handler again, which checks Append once more with no further change.
        /// </summary>
        private void rbDeleteRows_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoaded)
            {
                if (rbDeleteRows.Checked)
                {
                    if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show("Are you sure you want to delete records from destination table?", "Message from Import Export Utility", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question))
                    {
                        this.btnApplyDefault.Enabled = this.btnDone.Enabled = IsChanged = true;
                        return;
                    }
                }

                rbAppendRows.Checked = true;
            }
        }

        private void chkIdentityInsert_CheckedChanged(object sender, EventArgs e)
        {
            this.btnApplyDefault.Enabled = this.btnDone.Enabled = IsChanged = true;
        }

        /// <summary>
        /// Blocks leaving the editor when another row already uses the destination name, compared
        /// ignoring case. The edited row counts itself, so a count of 2 means a second row has the
        /// name; for example, typing id while another row holds Id stops the edit with a message.
        /// Ignore may repeat freely.
        /// </summary>
        private void ultraGridMappedTableInfo_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
        {
            UltraGrid currentGridObject = (UltraGrid)sender;
            UltraGridCell currentCell = currentGridObject.ActiveCell;
            if (currentCell != null && currentCell.Column.Key.Equals("DestinationColumnName", StringComparison.OrdinalIgnoreCase)
                && !currentCell.Text.Trim().Equals("Ignore", StringComparison.OrdinalIgnoreCase))
            {
                string currentColumnValue = currentCell.Text.Trim();
                bool IsFind = false;
                int countIndex = 0;

                foreach (UltraGridRow row in ultraGridMappedTableInfo.Rows)
                {
                    if (!row.Cells["DestinationColumnName"].Text.Trim().Equals("Ignore", StringComparison.OrdinalIgnoreCase))
                    {
                        if (row.Cells["DestinationColumnName"].Text.Trim().Equals(currentColumnValue, StringComparison.OrdinalIgnoreCase))
                        {
                            countIndex++;
                            if (countIndex == 2)
                            {
                                IsFind = true;
                                break;
                            }
                        }
                    }
                }
                if (IsFind)
                {
                    MessageBox.Show(string.Format("You can not use \"{0}\" as column name as column name must be unique.",
                            currentColumnValue), @"Message from Import Export Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Applies the row's edit rights as it becomes active, since each row's Length, Precision
        /// and Scale rights depend on its type.
        /// </summary>
        private void ultraGridMappedTableInfo_BeforeRowActivate(object sender, RowEventArgs e)
        {
            makeRowEditable(e.Row);
        }

        /// <summary>
        /// Reapplies primary key icons and nullability to mapped rows from
        /// lstDestinationColumnCollection after the constraint dialog has changed settings. Rows
        /// with Ignore or an unknown name are left as they are.
        /// </summary>
        private void resetDataGridViewColumnStatus()
        {
            foreach (UltraGridRow row in ultraGridMappedTableInfo.Rows)
            {
                string destinationColumnName = row.Cells["DestinationColumnName"].Text.Trim();
                if (!string.IsNullOrEmpty(destinationColumnName))
                {
                    if (!destinationColumnName.Equals("Ignore", StringComparison.OrdinalIgnoreCase))
                    {
                        structDataTypeInfo currentDestinationColumn = globalClass.lstDestinationColumnCollection.Find(
                            m => m.columnName.Equals(destinationColumnName, StringComparison.OrdinalIgnoreCase));

                        if (currentDestinationColumn != null && !string.IsNullOrEmpty(currentDestinationColumn.columnName))
                        {
                            if (currentDestinationColumn.isPrimaryKey)
                            {
                                row.Cells["DestinationColumnName"].Appearance.Image = Properties.Resources.primary_key;
                                row.Cells["DestinationColumnName"].ToolTipText = string.Format("{0} is primary key column.", currentDestinationColumn.columnName.Trim());
                            }
                            else
                            {
                                row.Cells["DestinationColumnName"].Appearance.ResetImage();
                                row.Cells["DestinationColumnName"].ToolTipText = string.Empty;
                            }

                            row.Cells["IsNullable"].Value = currentDestinationColumn.allowDBNull;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the constraint dialog modally on the current mapping. When the dialog reports a
        /// change, its mapping replaces this one, the identity insert box follows the new setting
        /// (which also raises its handler), and the grid's key icons and nullability are refreshed.
        /// </summary>
        private void btnManageConstraint_Click(object sender, EventArgs e)
        {
            WellaRia.ImportExportWizard.frmManageConstraint manageConstraintForm = new frmManageConstraint(currentMappedTable);
            manageConstraintForm.ShowDialog();

            if (manageConstraintForm.IsChanged)
            {
                IsChanged = true;
                btnApplyDefault.Enabled = this.btnDone.Enabled = true;
                this.currentMappedTable = manageConstraintForm.currentMappedTable;

                if (currentMappedTable.EnableIdentityInsert)
                    chkIdentityInsert.Checked = true;
                else
                    chkIdentityInsert.Checked = false;

                resetDataGridViewColumnStatus();
            }
        }

        /// <summary>
        /// Fills Length, Precision and Scale with the destination's defaults for the row's new
        /// type. A precision or scale of -1 from the helper blanks that cell. Other destination
        /// types, such as a flat file, leave the cells unchanged.
        /// </summary>
        private void setDefaultDataType_Value(UltraGridRow currentRow)
        {
            int length = 0;
            int currentPrecision = 0;
            int currentScale = 0;

            bool isValidDataType = false;

            switch (globalClass.destinationConnectionInfo.dataSourceType)
            {
                case enumDataSource.SqlServer:
                    isValidDataType = true;
                    ManageDefaultValueForDataTypeUtility.getSqlServer_DefaultValue(currentRow.Cells["DataType"].Text.Trim(), out length, out currentPrecision, out currentScale);
                    break;
                case enumDataSource.Access:
                case enumDataSource.Excel:
                    isValidDataType = true;
                    ManageDefaultValueForDataTypeUtility.getOleDb_DefaultValue(currentRow.Cells["DataType"].Text.Trim(), out length, out currentPrecision, out currentScale);
                    break;
                case enumDataSource.Oracle:
                    isValidDataType = true;
                    ManageDefaultValueForDataTypeUtility.getOracle_DefaultValue(currentRow.Cells["DataType"].Text.Trim(), out length, out currentPrecision, out currentScale);
                    break;
            }

            if (isValidDataType)
            {
                currentRow.Cells["Length"].Value = length;

                if (currentPrecision == -1)
                {
                    currentRow.Cells["Precision"].Value = string.Empty;
                }
                else
                {
                    currentRow.Cells["Precision"].Value = currentPrecision;
                }

                if (currentScale == -1)
                {
                    currentRow.Cells["Scale"].Value = string.Empty;
                }
                else
                {
                    currentRow.Cells["Scale"].Value = currentScale;
                }
            }
        }

        /// <summary>
        /// After confirmation, identity insert and re-create are cleared and the mapping is
        /// replaced by ColumnMappingClassInfo.mappDefaultMapping's result. The form is then
        /// rebuilt: all rows are deleted without a prompt and the data reloaded so the new rows
        /// start at index 0, the mode controls are cleared and disabled, and the mapping is applied
        /// again with IsLoaded cleared.
        /// </summary>
        private void btnApplyDefault_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show("Are you sure, you want to apply default mapping?", "Message from Import Export Utility",
                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Information))
            {
                structMappedTableInfo mapTable = currentMappedTable;

                mapTable.EnableIdentityInsert = false;
                mapTable.ReCreateDestinationTableStatus = false;

                ColumnMappingClassInfo.mappDefaultMapping(ref mapTable, null);
                currentMappedTable = mapTable;

                this.Cursor = Cursors.WaitCursor;
                this.ultraGridMappedTableInfo.Selected.Rows.AddRange((UltraGridRow[])this.ultraGridMappedTableInfo.Rows.All);
                this.ultraGridMappedTableInfo.DeleteSelectedRows(false);
                this.ultraGridMappedTableInfo.Rows.Refresh(RefreshRow.ReloadData);
                this.chkIdentityInsert.Enabled = this.chkDropCreateTable.Enabled = this.rbAppendRows.Enabled = this.rbCreateTable.Enabled = this.rbDeleteRows.Enabled = btnManageConstraint.Visible = false;
                this.chkIdentityInsert.Checked = this.chkDropCreateTable.Checked = this.rbAppendRows.Checked = this.rbCreateTable.Checked = this.rbDeleteRows.Checked = false;
                if (currentMappedTable.mappedRadio == enumMappedRadio.CreateTable || currentMappedTable.ReCreateDestinationTableStatus)
                {
                    btnManageConstraint.Visible = true;
                }
                else
                {
                    btnManageConstraint.Visible = false;
                }
                IsLoaded = false;
                applyingTableMappingInformation();

                this.Cursor = Cursors.Default;

                // The result counts as a change. Apply Default is disabled, so saveMappSettings
                // keeps IsDefaultMapped set until another edit enables Apply Default again.
                this.btnDone.Enabled = IsChanged = true;
                IsBtnDefaultClicked = true;
                currentMappedTable.IsDefaultMapped = true;
                btnApplyDefault.Enabled = false;
                IsLoaded = true;
            }
        }

        /// <summary>
        /// With unsaved changes, the user chooses to save, discard or stay. Yes closes only when
        /// saveMappSettings returns false; a true result (Cancel at its identity prompt) keeps the
        /// form open. Cancel is cleared before each close so the closing handler does not ask
        /// again.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            bool status = false;
            if (IsChanged)
            {
                System.Windows.Forms.DialogResult result =
                    System.Windows.Forms.MessageBox.Show("Do you want to save the mapping configuration?", "Message from Import Export Utility",
                    System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Information);

                switch (result)
                {
                    case System.Windows.Forms.DialogResult.Yes:
                        {
                            if ((status = saveMappSettings()) == false)
                            {
                                Cancel = false;
                                this.Close();
                            }
                            break;
                        }
                    case System.Windows.Forms.DialogResult.No:
                        {
                            Cancel = false;
                            this.Close();
                            break;
                        }
                }
            }
            else
            {
                Cancel = false;
                this.Close();
            }
        }

        /// <summary>
        /// Cancel is cleared first, so the closing handler never asks. With changes, the user
        /// confirms the save, and a false result from saveMappSettings clears IsChanged. The form
        /// closes in every case.
        /// </summary>
        private void btnDone_Click(object sender, EventArgs e)
        {
            bool status = false;
            Cancel = false;
            if (IsChanged)
            {
                if (System.Windows.Forms.DialogResult.Yes ==
                    System.Windows.Forms.MessageBox.Show("Are you sure, you want to save current mapping configuration ?", "Message from Import Export Utility",
                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question))
                {
                    if ((status = saveMappSettings()) == false)
                    {
                        IsChanged = false;
                    }
                }
            }

            this.Close();
        }

        #endregion Button Event Methods
    }
}
