namespace WellaRia.ImportExportWizard
{
    partial class frmEditTableMapping
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SourceColumnName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DestinationColumnName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DataType");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Length");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsNullable");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Precision");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Scale");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Status");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("SourceColumnName");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DestinationColumnName");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DataType");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Length");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("IsNullable");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Precision");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Scale");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Status");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditTableMapping));
            this.ultraGridMappedTableInfo = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.gpbTableConfiguration = new System.Windows.Forms.GroupBox();
            this.btnApplyDefault = new System.Windows.Forms.Button();
            this.btnManageConstraint = new System.Windows.Forms.Button();
            this.chkIdentityInsert = new System.Windows.Forms.CheckBox();
            this.chkDropCreateTable = new System.Windows.Forms.CheckBox();
            this.rbAppendRows = new System.Windows.Forms.RadioButton();
            this.rbDeleteRows = new System.Windows.Forms.RadioButton();
            this.rbCreateTable = new System.Windows.Forms.RadioButton();
            this.txtDestinationTableName = new System.Windows.Forms.TextBox();
            this.txtSourceTableName = new System.Windows.Forms.TextBox();
            this.lblDestinationTableName = new System.Windows.Forms.Label();
            this.lblSourceTableName = new System.Windows.Forms.Label();
            this.rtbMappedDescription = new System.Windows.Forms.RichTextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnDone = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridMappedTableInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            this.gpbTableConfiguration.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraGridMappedTableInfo
            // 
            this.ultraGridMappedTableInfo.DataSource = this.ultraDataSource1;
            appearance12.BackColor = System.Drawing.Color.White;
            this.ultraGridMappedTableInfo.DisplayLayout.Appearance = appearance12;
            this.ultraGridMappedTableInfo.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn1.Header.Caption = "Source Column";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 107;
            ultraGridColumn2.Header.Caption = "Destination Column";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn2.Width = 211;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn3.Width = 107;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn4.DefaultCellValue = "0";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.MaxLength = 10;
            ultraGridColumn4.MaxValue = 2147483647;
            ultraGridColumn4.MinValue = -1;
            ultraGridColumn4.PromptChar = ' ';
            ultraGridColumn4.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Integer;
            ultraGridColumn4.Width = 103;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn5.Width = 103;
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.MaxValue = ((short)(38));
            ultraGridColumn6.MinValue = ((short)(0));
            ultraGridColumn6.PromptChar = ' ';
            ultraGridColumn6.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Integer;
            ultraGridColumn6.Width = 103;
            ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.MaxValue = ((short)(38));
            ultraGridColumn7.MinValue = ((short)(0));
            ultraGridColumn7.PromptChar = ' ';
            ultraGridColumn7.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Integer;
            ultraGridColumn7.Width = 103;
            ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance1.Image = "tick.png";
            ultraGridColumn8.CellAppearance = appearance1;
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn8.MaxValue = ((short)(0));
            ultraGridColumn8.MinValue = ((short)(0));
            ultraGridColumn8.PromptChar = ' ';
            ultraGridColumn8.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Image;
            ultraGridColumn8.Width = 103;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8});
            this.ultraGridMappedTableInfo.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGridMappedTableInfo.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.ultraGridMappedTableInfo.DisplayLayout.Override.CardAreaAppearance = appearance2;
            appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
            appearance8.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(59)))), ((int)(((byte)(150)))));
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance8.FontData.BoldAsString = "True";
            appearance8.FontData.Name = "Arial";
            appearance8.FontData.SizeInPoints = 10F;
            appearance8.ForeColor = System.Drawing.Color.White;
            appearance8.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.ultraGridMappedTableInfo.DisplayLayout.Override.HeaderAppearance = appearance8;
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
            appearance3.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(59)))), ((int)(((byte)(150)))));
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.ultraGridMappedTableInfo.DisplayLayout.Override.RowSelectorAppearance = appearance3;
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(148)))));
            appearance6.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(149)))), ((int)(((byte)(21)))));
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.ultraGridMappedTableInfo.DisplayLayout.Override.SelectedRowAppearance = appearance6;
            this.ultraGridMappedTableInfo.DisplayLayout.UseFixedHeaders = true;
            this.ultraGridMappedTableInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGridMappedTableInfo.ImageList = this.imageList1;
            this.ultraGridMappedTableInfo.Location = new System.Drawing.Point(1, 119);
            this.ultraGridMappedTableInfo.Name = "ultraGridMappedTableInfo";
            this.ultraGridMappedTableInfo.Size = new System.Drawing.Size(961, 377);
            this.ultraGridMappedTableInfo.TabIndex = 0;
            this.ultraGridMappedTableInfo.TabStop = false;
            this.ultraGridMappedTableInfo.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGridMappedTableInfo_AfterCellUpdate);
            this.ultraGridMappedTableInfo.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ultraGridMappedTableInfo_BeforeRowActivate);
            this.ultraGridMappedTableInfo.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGridMappedTableInfo_CellChange);
            this.ultraGridMappedTableInfo.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ultraGridMappedTableInfo_AfterSelectChange);
            this.ultraGridMappedTableInfo.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.ultraGridMappedTableInfo_BeforeCellActivate);
            this.ultraGridMappedTableInfo.BeforeCellListDropDown += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.ultraGridMappedTableInfo_BeforeCellListDropDown);
            this.ultraGridMappedTableInfo.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.ultraGridMappedTableInfo_BeforeEnterEditMode);
            this.ultraGridMappedTableInfo.BeforeExitEditMode += new Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventHandler(this.ultraGridMappedTableInfo_BeforeExitEditMode);
            this.ultraGridMappedTableInfo.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.ultraGridMappedTableInfo_ClickCell);
            this.ultraGridMappedTableInfo.KeyUp += new System.Windows.Forms.KeyEventHandler(ultraGridMappedTableInfo_KeyUp);
            // 
            // ultraDataSource1
            // 
            ultraDataColumn8.DefaultValue = "False";
            ultraDataColumn9.DefaultValue = "0";
            ultraDataColumn10.DefaultValue = "0";
            ultraDataColumn11.DataType = typeof(object);
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9,
            ultraDataColumn10,
            ultraDataColumn11});
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Error");
            this.imageList1.Images.SetKeyName(1, "Ignore");
            this.imageList1.Images.SetKeyName(2, "Warning");
            this.imageList1.Images.SetKeyName(3, "Success");
            // 
            // gpbTableConfiguration
            // 
            this.gpbTableConfiguration.BackColor = System.Drawing.SystemColors.Control;
            this.gpbTableConfiguration.Controls.Add(this.btnApplyDefault);
            this.gpbTableConfiguration.Controls.Add(this.btnManageConstraint);
            this.gpbTableConfiguration.Controls.Add(this.chkIdentityInsert);
            this.gpbTableConfiguration.Controls.Add(this.chkDropCreateTable);
            this.gpbTableConfiguration.Controls.Add(this.rbAppendRows);
            this.gpbTableConfiguration.Controls.Add(this.rbDeleteRows);
            this.gpbTableConfiguration.Controls.Add(this.rbCreateTable);
            this.gpbTableConfiguration.Controls.Add(this.txtDestinationTableName);
            this.gpbTableConfiguration.Controls.Add(this.txtSourceTableName);
            this.gpbTableConfiguration.Controls.Add(this.lblDestinationTableName);
            this.gpbTableConfiguration.Controls.Add(this.lblSourceTableName);
            this.gpbTableConfiguration.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gpbTableConfiguration.Location = new System.Drawing.Point(1, 2);
            this.gpbTableConfiguration.Name = "gpbTableConfiguration";
            this.gpbTableConfiguration.Size = new System.Drawing.Size(961, 111);
            this.gpbTableConfiguration.TabIndex = 1;
            this.gpbTableConfiguration.TabStop = false;
            this.gpbTableConfiguration.Text = "Table Mapping Configuration";
            // 
            // btnApplyDefault
            // 
            this.btnApplyDefault.Location = new System.Drawing.Point(276, 81);
            this.btnApplyDefault.Name = "btnApplyDefault";
            this.btnApplyDefault.Size = new System.Drawing.Size(84, 23);
            this.btnApplyDefault.TabIndex = 8;
            this.btnApplyDefault.Text = "Apply Default";
            this.btnApplyDefault.UseVisualStyleBackColor = true;
            this.btnApplyDefault.Click += new System.EventHandler(this.btnApplyDefault_Click);
            // 
            // btnManageConstraint
            // 
            this.btnManageConstraint.Location = new System.Drawing.Point(152, 81);
            this.btnManageConstraint.Name = "btnManageConstraint";
            this.btnManageConstraint.Size = new System.Drawing.Size(118, 23);
            this.btnManageConstraint.TabIndex = 7;
            this.btnManageConstraint.Text = "Manage Constraints";
            this.btnManageConstraint.UseVisualStyleBackColor = true;
            this.btnManageConstraint.Click += new System.EventHandler(this.btnManageConstraint_Click);
            // 
            // chkIdentityInsert
            // 
            this.chkIdentityInsert.AutoSize = true;
            this.chkIdentityInsert.Enabled = false;
            this.chkIdentityInsert.FlatAppearance.BorderSize = 0;
            this.chkIdentityInsert.Location = new System.Drawing.Point(622, 49);
            this.chkIdentityInsert.Name = "chkIdentityInsert";
            this.chkIdentityInsert.Size = new System.Drawing.Size(125, 17);
            this.chkIdentityInsert.TabIndex = 6;
            this.chkIdentityInsert.Text = "Enable Identity Insert";
            this.chkIdentityInsert.UseVisualStyleBackColor = true;
            this.chkIdentityInsert.CheckedChanged += new System.EventHandler(this.chkIdentityInsert_CheckedChanged);
            // 
            // chkDropCreateTable
            // 
            this.chkDropCreateTable.AutoSize = true;
            this.chkDropCreateTable.Enabled = false;
            this.chkDropCreateTable.FlatAppearance.BorderSize = 0;
            this.chkDropCreateTable.Location = new System.Drawing.Point(622, 19);
            this.chkDropCreateTable.Name = "chkDropCreateTable";
            this.chkDropCreateTable.Size = new System.Drawing.Size(203, 17);
            this.chkDropCreateTable.TabIndex = 5;
            this.chkDropCreateTable.Text = "Drop and Re-Create Destination table";
            this.chkDropCreateTable.UseVisualStyleBackColor = true;
            this.chkDropCreateTable.CheckedChanged += new System.EventHandler(this.chkDropCreateTable_CheckedChanged);
            // 
            // rbAppendRows
            // 
            this.rbAppendRows.AutoSize = true;
            this.rbAppendRows.Enabled = false;
            this.rbAppendRows.FlatAppearance.BorderSize = 0;
            this.rbAppendRows.Location = new System.Drawing.Point(380, 80);
            this.rbAppendRows.Name = "rbAppendRows";
            this.rbAppendRows.Size = new System.Drawing.Size(208, 17);
            this.rbAppendRows.TabIndex = 4;
            this.rbAppendRows.TabStop = true;
            this.rbAppendRows.Text = "Append Rows to the Destination Table";
            this.rbAppendRows.UseVisualStyleBackColor = true;
            this.rbAppendRows.CheckedChanged += new System.EventHandler(this.rbCreateTable_CheckedChanged);
            // 
            // rbDeleteRows
            // 
            this.rbDeleteRows.AutoSize = true;
            this.rbDeleteRows.Enabled = false;
            this.rbDeleteRows.FlatAppearance.BorderSize = 0;
            this.rbDeleteRows.Location = new System.Drawing.Point(380, 49);
            this.rbDeleteRows.Name = "rbDeleteRows";
            this.rbDeleteRows.Size = new System.Drawing.Size(183, 17);
            this.rbDeleteRows.TabIndex = 3;
            this.rbDeleteRows.TabStop = true;
            this.rbDeleteRows.Text = "Delete Rows in Destination Table";
            this.rbDeleteRows.UseVisualStyleBackColor = true;
            this.rbDeleteRows.CheckedChanged += new System.EventHandler(this.rbDeleteRows_CheckedChanged);
            // 
            // rbCreateTable
            // 
            this.rbCreateTable.AutoSize = true;
            this.rbCreateTable.Enabled = false;
            this.rbCreateTable.FlatAppearance.BorderSize = 0;
            this.rbCreateTable.Location = new System.Drawing.Point(380, 18);
            this.rbCreateTable.Name = "rbCreateTable";
            this.rbCreateTable.Size = new System.Drawing.Size(142, 17);
            this.rbCreateTable.TabIndex = 2;
            this.rbCreateTable.TabStop = true;
            this.rbCreateTable.Text = "Create Destination Table";
            this.rbCreateTable.UseVisualStyleBackColor = true;
            this.rbCreateTable.CheckedChanged += new System.EventHandler(this.rbCreateTable_CheckedChanged);
            // 
            // txtDestinationTableName
            // 
            this.txtDestinationTableName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDestinationTableName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtDestinationTableName.Location = new System.Drawing.Point(152, 48);
            this.txtDestinationTableName.Name = "txtDestinationTableName";
            this.txtDestinationTableName.ReadOnly = true;
            this.txtDestinationTableName.Size = new System.Drawing.Size(208, 20);
            this.txtDestinationTableName.TabIndex = 1;
            // 
            // txtSourceTableName
            // 
            this.txtSourceTableName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSourceTableName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtSourceTableName.Location = new System.Drawing.Point(152, 18);
            this.txtSourceTableName.Name = "txtSourceTableName";
            this.txtSourceTableName.ReadOnly = true;
            this.txtSourceTableName.Size = new System.Drawing.Size(208, 20);
            this.txtSourceTableName.TabIndex = 0;
            // 
            // lblDestinationTableName
            // 
            this.lblDestinationTableName.AutoSize = true;
            this.lblDestinationTableName.Location = new System.Drawing.Point(13, 51);
            this.lblDestinationTableName.Name = "lblDestinationTableName";
            this.lblDestinationTableName.Size = new System.Drawing.Size(121, 13);
            this.lblDestinationTableName.TabIndex = 1;
            this.lblDestinationTableName.Text = "Destination Table Name";
            // 
            // lblSourceTableName
            // 
            this.lblSourceTableName.AutoSize = true;
            this.lblSourceTableName.Location = new System.Drawing.Point(13, 20);
            this.lblSourceTableName.Name = "lblSourceTableName";
            this.lblSourceTableName.Size = new System.Drawing.Size(102, 13);
            this.lblSourceTableName.TabIndex = 0;
            this.lblSourceTableName.Text = "Source Table Name";
            // 
            // rtbMappedDescription
            // 
            this.rtbMappedDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rtbMappedDescription.DetectUrls = false;
            this.rtbMappedDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbMappedDescription.Location = new System.Drawing.Point(1, 496);
            this.rtbMappedDescription.Name = "rtbMappedDescription";
            this.rtbMappedDescription.ReadOnly = true;
            this.rtbMappedDescription.Size = new System.Drawing.Size(961, 84);
            this.rtbMappedDescription.TabIndex = 2;
            this.rtbMappedDescription.TabStop = false;
            this.rtbMappedDescription.Text = "";
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Image = global::WellaRia.ImportExportWizard.Properties.Resources.gnome_process_stop;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(790, 586);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 31);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Close";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnDone
            // 
            this.btnDone.Enabled = false;
            this.btnDone.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDone.Image = global::WellaRia.ImportExportWizard.Properties.Resources.tick;
            this.btnDone.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDone.Location = new System.Drawing.Point(881, 586);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(76, 31);
            this.btnDone.TabIndex = 0;
            this.btnDone.Text = "&Apply";
            this.btnDone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // frmEditTableMapping
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(967, 620);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.rtbMappedDescription);
            this.Controls.Add(this.gpbTableConfiguration);
            this.Controls.Add(this.ultraGridMappedTableInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditTableMapping";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit Table Mapping";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEditTableMapping_FormClosing);
            this.Load += new System.EventHandler(this.frmEditTableMapping_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridMappedTableInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            this.gpbTableConfiguration.ResumeLayout(false);
            this.gpbTableConfiguration.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridMappedTableInfo;
        private System.Windows.Forms.GroupBox gpbTableConfiguration;
        private System.Windows.Forms.Label lblDestinationTableName;
        private System.Windows.Forms.Label lblSourceTableName;
        private System.Windows.Forms.TextBox txtDestinationTableName;
        private System.Windows.Forms.TextBox txtSourceTableName;
        private System.Windows.Forms.RadioButton rbAppendRows;
        private System.Windows.Forms.RadioButton rbDeleteRows;
        private System.Windows.Forms.RadioButton rbCreateTable;
        private System.Windows.Forms.CheckBox chkIdentityInsert;
        private System.Windows.Forms.CheckBox chkDropCreateTable;
        private System.Windows.Forms.RichTextBox rtbMappedDescription;
        private System.Windows.Forms.Button btnDone;
        private System.Windows.Forms.Button btnCancel;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button btnManageConstraint;
        private System.Windows.Forms.Button btnApplyDefault;
    }
}
