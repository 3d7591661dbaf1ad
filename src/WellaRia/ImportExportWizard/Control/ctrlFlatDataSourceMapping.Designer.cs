namespace WellaRia.ImportExportWizard.Control
{
    partial class ctrlFlatDataSourceMapping
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SelectTableColumn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SourceTableColumn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DestinationTableColumn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EditMapping");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("SelectTableColumn");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("SourceTableColumn");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DestinationTableColumn");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("EditMapping");
            this.rdbSingleFileMapping = new System.Windows.Forms.RadioButton();
            this.rdbMultipleFileMapping = new System.Windows.Forms.RadioButton();
            this.gpbSingleFileMapping = new System.Windows.Forms.GroupBox();
            this.btnEditMapping = new System.Windows.Forms.Button();
            this.cmbSelectSource = new System.Windows.Forms.ComboBox();
            this.lblSource = new System.Windows.Forms.Label();
            this.txtDestination = new System.Windows.Forms.TextBox();
            this.lblDestination = new System.Windows.Forms.Label();
            this.gpbMultipleFileMapping = new System.Windows.Forms.GroupBox();
            this.ultraGridMappedTable = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.btnBrowseLocation = new System.Windows.Forms.Button();
            this.lblFileLocation = new System.Windows.Forms.Label();
            this.txtFolderLocation = new System.Windows.Forms.TextBox();
            this.txtRowMessage = new System.Windows.Forms.TextBox();
            this.gpbSingleFileMapping.SuspendLayout();
            this.gpbMultipleFileMapping.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridMappedTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // rdbSingleFileMapping
            // 
            this.rdbSingleFileMapping.AutoSize = true;
            this.rdbSingleFileMapping.Checked = true;
            this.rdbSingleFileMapping.Location = new System.Drawing.Point(129, 3);
            this.rdbSingleFileMapping.Name = "rdbSingleFileMapping";
            this.rdbSingleFileMapping.Size = new System.Drawing.Size(117, 17);
            this.rdbSingleFileMapping.TabIndex = 0;
            this.rdbSingleFileMapping.TabStop = true;
            this.rdbSingleFileMapping.Text = "Single File Mapping";
            this.rdbSingleFileMapping.UseVisualStyleBackColor = true;
            this.rdbSingleFileMapping.CheckedChanged += new System.EventHandler(this.rdbSingleFileMapping_CheckedChanged);
            // 
            // rdbMultipleFileMapping
            // 
            this.rdbMultipleFileMapping.AutoSize = true;
            this.rdbMultipleFileMapping.Location = new System.Drawing.Point(268, 3);
            this.rdbMultipleFileMapping.Name = "rdbMultipleFileMapping";
            this.rdbMultipleFileMapping.Size = new System.Drawing.Size(124, 17);
            this.rdbMultipleFileMapping.TabIndex = 1;
            this.rdbMultipleFileMapping.Text = "Multiple File Mapping";
            this.rdbMultipleFileMapping.UseVisualStyleBackColor = true;
            this.rdbMultipleFileMapping.CheckedChanged += new System.EventHandler(this.rdbSingleFileMapping_CheckedChanged);
            // 
            // gpbSingleFileMapping
            // 
            this.gpbSingleFileMapping.Controls.Add(this.btnEditMapping);
            this.gpbSingleFileMapping.Controls.Add(this.cmbSelectSource);
            this.gpbSingleFileMapping.Controls.Add(this.lblSource);
            this.gpbSingleFileMapping.Controls.Add(this.txtDestination);
            this.gpbSingleFileMapping.Controls.Add(this.lblDestination);
            this.gpbSingleFileMapping.Location = new System.Drawing.Point(2, 22);
            this.gpbSingleFileMapping.Name = "gpbSingleFileMapping";
            this.gpbSingleFileMapping.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gpbSingleFileMapping.Size = new System.Drawing.Size(893, 94);
            this.gpbSingleFileMapping.TabIndex = 2;
            this.gpbSingleFileMapping.TabStop = false;
            this.gpbSingleFileMapping.Text = "Single File Mapping";
            // 
            // btnEditMapping
            // 
            this.btnEditMapping.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditMapping.Location = new System.Drawing.Point(299, 66);
            this.btnEditMapping.Name = "btnEditMapping";
            this.btnEditMapping.Size = new System.Drawing.Size(91, 23);
            this.btnEditMapping.TabIndex = 2;
            this.btnEditMapping.Text = "Edit Mapping";
            this.btnEditMapping.UseVisualStyleBackColor = true;
            this.btnEditMapping.Click += new System.EventHandler(this.btnEditMapping_Click);
            // 
            // cmbSelectSource
            // 
            this.cmbSelectSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSelectSource.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbSelectSource.FormattingEnabled = true;
            this.cmbSelectSource.Location = new System.Drawing.Point(127, 39);
            this.cmbSelectSource.Name = "cmbSelectSource";
            this.cmbSelectSource.Size = new System.Drawing.Size(263, 21);
            this.cmbSelectSource.TabIndex = 1;
            this.cmbSelectSource.SelectedIndexChanged += new System.EventHandler(this.cmbSelectSource_SelectedIndexChanged);
            // 
            // lblSource
            // 
            this.lblSource.AutoSize = true;
            this.lblSource.Location = new System.Drawing.Point(22, 42);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new System.Drawing.Size(41, 13);
            this.lblSource.TabIndex = 2;
            this.lblSource.Text = "Source";
            // 
            // txtDestination
            // 
            this.txtDestination.Location = new System.Drawing.Point(127, 13);
            this.txtDestination.Name = "txtDestination";
            this.txtDestination.ReadOnly = true;
            this.txtDestination.Size = new System.Drawing.Size(263, 20);
            this.txtDestination.TabIndex = 0;
            // 
            // lblDestination
            // 
            this.lblDestination.AutoSize = true;
            this.lblDestination.Location = new System.Drawing.Point(22, 16);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(60, 13);
            this.lblDestination.TabIndex = 0;
            this.lblDestination.Text = "Destination";
            // 
            // gpbMultipleFileMapping
            // 
            this.gpbMultipleFileMapping.Controls.Add(this.ultraGridMappedTable);
            this.gpbMultipleFileMapping.Controls.Add(this.btnBrowseLocation);
            this.gpbMultipleFileMapping.Controls.Add(this.lblFileLocation);
            this.gpbMultipleFileMapping.Controls.Add(this.txtFolderLocation);
            this.gpbMultipleFileMapping.Enabled = false;
            this.gpbMultipleFileMapping.Location = new System.Drawing.Point(4, 117);
            this.gpbMultipleFileMapping.Name = "gpbMultipleFileMapping";
            this.gpbMultipleFileMapping.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gpbMultipleFileMapping.Size = new System.Drawing.Size(891, 345);
            this.gpbMultipleFileMapping.TabIndex = 3;
            this.gpbMultipleFileMapping.TabStop = false;
            this.gpbMultipleFileMapping.Text = "Multiple File Mapping";
            // 
            // ultraGridMappedTable
            // 
            this.ultraGridMappedTable.DataSource = this.ultraDataSource1;
            appearance1.BackColor = System.Drawing.Color.White;
            this.ultraGridMappedTable.DisplayLayout.Appearance = appearance1;
            this.ultraGridMappedTable.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.DefaultCellValue = "False";
            ultraGridColumn1.Header.Caption = "";
            ultraGridColumn1.Header.CheckBoxVisibility = Infragistics.Win.UltraWinGrid.HeaderCheckBoxVisibility.Always;
            ultraGridColumn1.Header.TextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.MaxWidth = 30;
            ultraGridColumn1.MinWidth = 30;
            ultraGridColumn1.Width = 30;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn2.Header.Caption = "Source";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 247;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn3.Header.Caption = "Destination";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 335;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn4.Header.Caption = "Edit Mapping";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn4.Width = 246;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4});
            this.ultraGridMappedTable.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.ultraGridMappedTable.DisplayLayout.Override.CardAreaAppearance = appearance2;
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
            appearance3.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(59)))), ((int)(((byte)(150)))));
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.FontData.BoldAsString = "True";
            appearance3.FontData.Name = "Arial";
            appearance3.FontData.SizeInPoints = 10F;
            appearance3.ForeColor = System.Drawing.Color.White;
            appearance3.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.ultraGridMappedTable.DisplayLayout.Override.HeaderAppearance = appearance3;
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
            appearance4.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(59)))), ((int)(((byte)(150)))));
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.ultraGridMappedTable.DisplayLayout.Override.RowSelectorAppearance = appearance4;
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(148)))));
            appearance5.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(149)))), ((int)(((byte)(21)))));
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.ultraGridMappedTable.DisplayLayout.Override.SelectedRowAppearance = appearance5;
            this.ultraGridMappedTable.DisplayLayout.UseFixedHeaders = true;
            this.ultraGridMappedTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGridMappedTable.Location = new System.Drawing.Point(6, 40);
            this.ultraGridMappedTable.Name = "ultraGridMappedTable";
            this.ultraGridMappedTable.Size = new System.Drawing.Size(879, 299);
            this.ultraGridMappedTable.TabIndex = 2;
            this.ultraGridMappedTable.TabStop = false;
            this.ultraGridMappedTable.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGridMappedTable_CellChange);
            this.ultraGridMappedTable.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGridMappedTable_ClickCellButton);
            this.ultraGridMappedTable.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.ultraGridMappedTable_ClickCell);
            this.ultraGridMappedTable.AfterHeaderCheckStateChanged += new Infragistics.Win.UltraWinGrid.AfterHeaderCheckStateChangedEventHandler(this.ultraGridMappedTable_AfterHeaderCheckStateChanged);
            this.ultraGridMappedTable.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.ultraGridMappedTable_MouseEnterElement);
            this.ultraGridMappedTable.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.ultraGridMappedTable_MouseLeaveElement);
            // 
            // ultraDataSource1
            // 
            ultraDataColumn1.DataType = typeof(bool);
            ultraDataColumn1.DefaultValue = false;
            ultraDataColumn2.DefaultValue = "";
            ultraDataColumn3.DefaultValue = "";
            ultraDataColumn4.DefaultValue = "0";
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4});
            // 
            // btnBrowseLocation
            // 
            this.btnBrowseLocation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowseLocation.Location = new System.Drawing.Point(394, 11);
            this.btnBrowseLocation.Name = "btnBrowseLocation";
            this.btnBrowseLocation.Size = new System.Drawing.Size(36, 23);
            this.btnBrowseLocation.TabIndex = 1;
            this.btnBrowseLocation.Text = ".....";
            this.btnBrowseLocation.UseVisualStyleBackColor = true;
            this.btnBrowseLocation.Click += new System.EventHandler(this.btnBrowseLocation_Click);
            // 
            // lblFileLocation
            // 
            this.lblFileLocation.AutoSize = true;
            this.lblFileLocation.Location = new System.Drawing.Point(20, 16);
            this.lblFileLocation.Name = "lblFileLocation";
            this.lblFileLocation.Size = new System.Drawing.Size(67, 13);
            this.lblFileLocation.TabIndex = 3;
            this.lblFileLocation.Text = "File Location";
            // 
            // txtFolderLocation
            // 
            this.txtFolderLocation.Location = new System.Drawing.Point(125, 13);
            this.txtFolderLocation.Name = "txtFolderLocation";
            this.txtFolderLocation.Size = new System.Drawing.Size(263, 20);
            this.txtFolderLocation.TabIndex = 0;
            this.txtFolderLocation.TextChanged += new System.EventHandler(this.txtFolderLocation_TextChanged);
            // 
            // txtRowMessage
            // 
            this.txtRowMessage.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.txtRowMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtRowMessage.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRowMessage.ForeColor = System.Drawing.Color.Maroon;
            this.txtRowMessage.Location = new System.Drawing.Point(4, 468);
            this.txtRowMessage.Multiline = true;
            this.txtRowMessage.Name = "txtRowMessage";
            this.txtRowMessage.ReadOnly = true;
            this.txtRowMessage.Size = new System.Drawing.Size(892, 43);
            this.txtRowMessage.TabIndex = 2;
            this.txtRowMessage.TabStop = false;
            // 
            // ctrlFlatDataSourceMapping
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtRowMessage);
            this.Controls.Add(this.gpbMultipleFileMapping);
            this.Controls.Add(this.gpbSingleFileMapping);
            this.Controls.Add(this.rdbMultipleFileMapping);
            this.Controls.Add(this.rdbSingleFileMapping);
            this.Name = "ctrlFlatDataSourceMapping";
            this.Size = new System.Drawing.Size(898, 514);
            this.Load += new System.EventHandler(this.ctrlFlatDataSourceMapping_Load);
            this.gpbSingleFileMapping.ResumeLayout(false);
            this.gpbSingleFileMapping.PerformLayout();
            this.gpbMultipleFileMapping.ResumeLayout(false);
            this.gpbMultipleFileMapping.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridMappedTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton rdbSingleFileMapping;
        private System.Windows.Forms.RadioButton rdbMultipleFileMapping;
        private System.Windows.Forms.GroupBox gpbSingleFileMapping;
        private System.Windows.Forms.GroupBox gpbMultipleFileMapping;
        private System.Windows.Forms.Label lblDestination;
        private System.Windows.Forms.TextBox txtDestination;
        private System.Windows.Forms.Label lblSource;
        private System.Windows.Forms.ComboBox cmbSelectSource;
        private System.Windows.Forms.Button btnEditMapping;
        private System.Windows.Forms.Button btnBrowseLocation;
        private System.Windows.Forms.Label lblFileLocation;
        private System.Windows.Forms.TextBox txtFolderLocation;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridMappedTable;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private System.Windows.Forms.TextBox txtRowMessage;
    }
}
