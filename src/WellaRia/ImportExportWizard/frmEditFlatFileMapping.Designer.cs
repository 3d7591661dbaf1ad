namespace WellaRia.ImportExportWizard
{
    partial class frmEditFlatFileMapping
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SourceColumn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DestinationColumn");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("SourceColumn");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DestinationColumn");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditFlatFileMapping));
            this.gpbEditFlatFileMapping = new System.Windows.Forms.GroupBox();
            this.btnApplyDefault = new System.Windows.Forms.Button();
            this.rbAppendRows = new System.Windows.Forms.RadioButton();
            this.txtDestinationTableName = new System.Windows.Forms.TextBox();
            this.txtSourceTableName = new System.Windows.Forms.TextBox();
            this.rbDeleteRows = new System.Windows.Forms.RadioButton();
            this.lblDestinationTableName = new System.Windows.Forms.Label();
            this.lblSourceTableName = new System.Windows.Forms.Label();
            this.chkFirstRowColName = new System.Windows.Forms.CheckBox();
            this.cmbColumnSeperator = new System.Windows.Forms.ComboBox();
            this.lblColumnSeperator = new System.Windows.Forms.Label();
            this.cmbRowSeperator = new System.Windows.Forms.ComboBox();
            this.lblRowSeperator = new System.Windows.Forms.Label();
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnDone = new System.Windows.Forms.Button();
            this.gpbEditFlatFileMapping.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // gpbEditFlatFileMapping
            // 
            this.gpbEditFlatFileMapping.Controls.Add(this.btnApplyDefault);
            this.gpbEditFlatFileMapping.Controls.Add(this.rbAppendRows);
            this.gpbEditFlatFileMapping.Controls.Add(this.txtDestinationTableName);
            this.gpbEditFlatFileMapping.Controls.Add(this.txtSourceTableName);
            this.gpbEditFlatFileMapping.Controls.Add(this.rbDeleteRows);
            this.gpbEditFlatFileMapping.Controls.Add(this.lblDestinationTableName);
            this.gpbEditFlatFileMapping.Controls.Add(this.lblSourceTableName);
            this.gpbEditFlatFileMapping.Controls.Add(this.chkFirstRowColName);
            this.gpbEditFlatFileMapping.Controls.Add(this.cmbColumnSeperator);
            this.gpbEditFlatFileMapping.Controls.Add(this.lblColumnSeperator);
            this.gpbEditFlatFileMapping.Controls.Add(this.cmbRowSeperator);
            this.gpbEditFlatFileMapping.Controls.Add(this.lblRowSeperator);
            this.gpbEditFlatFileMapping.Location = new System.Drawing.Point(2, 2);
            this.gpbEditFlatFileMapping.Name = "gpbEditFlatFileMapping";
            this.gpbEditFlatFileMapping.Size = new System.Drawing.Size(664, 108);
            this.gpbEditFlatFileMapping.TabIndex = 0;
            this.gpbEditFlatFileMapping.TabStop = false;
            this.gpbEditFlatFileMapping.Text = "Edit Table Mapping Configuration";
            // 
            // btnApplyDefault
            // 
            this.btnApplyDefault.Location = new System.Drawing.Point(13, 67);
            this.btnApplyDefault.Name = "btnApplyDefault";
            this.btnApplyDefault.Size = new System.Drawing.Size(99, 23);
            this.btnApplyDefault.TabIndex = 38;
            this.btnApplyDefault.Text = "Apply Default";
            this.btnApplyDefault.UseVisualStyleBackColor = true;
            this.btnApplyDefault.Click += new System.EventHandler(this.btnApplyDefault_Click);
            // 
            // rbAppendRows
            // 
            this.rbAppendRows.AutoSize = true;
            this.rbAppendRows.Enabled = false;
            this.rbAppendRows.FlatAppearance.BorderSize = 0;
            this.rbAppendRows.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbAppendRows.Location = new System.Drawing.Point(149, 86);
            this.rbAppendRows.Name = "rbAppendRows";
            this.rbAppendRows.Size = new System.Drawing.Size(208, 17);
            this.rbAppendRows.TabIndex = 5;
            this.rbAppendRows.TabStop = true;
            this.rbAppendRows.Text = "Append Rows to the Destination Table";
            this.rbAppendRows.UseVisualStyleBackColor = true;
            this.rbAppendRows.CheckedChanged += new System.EventHandler(this.rbAppendRows_CheckedChanged);
            // 
            // txtDestinationTableName
            // 
            this.txtDestinationTableName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDestinationTableName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtDestinationTableName.Location = new System.Drawing.Point(149, 44);
            this.txtDestinationTableName.Name = "txtDestinationTableName";
            this.txtDestinationTableName.ReadOnly = true;
            this.txtDestinationTableName.Size = new System.Drawing.Size(208, 20);
            this.txtDestinationTableName.TabIndex = 1;
            // 
            // txtSourceTableName
            // 
            this.txtSourceTableName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSourceTableName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtSourceTableName.Location = new System.Drawing.Point(149, 18);
            this.txtSourceTableName.Name = "txtSourceTableName";
            this.txtSourceTableName.ReadOnly = true;
            this.txtSourceTableName.Size = new System.Drawing.Size(208, 20);
            this.txtSourceTableName.TabIndex = 0;
            // 
            // rbDeleteRows
            // 
            this.rbDeleteRows.AutoSize = true;
            this.rbDeleteRows.Enabled = false;
            this.rbDeleteRows.FlatAppearance.BorderSize = 0;
            this.rbDeleteRows.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbDeleteRows.Location = new System.Drawing.Point(149, 67);
            this.rbDeleteRows.Name = "rbDeleteRows";
            this.rbDeleteRows.Size = new System.Drawing.Size(183, 17);
            this.rbDeleteRows.TabIndex = 4;
            this.rbDeleteRows.TabStop = true;
            this.rbDeleteRows.Text = "Delete Rows in Destination Table";
            this.rbDeleteRows.UseVisualStyleBackColor = true;
            this.rbDeleteRows.CheckedChanged += new System.EventHandler(this.rbDeleteRows_CheckedChanged);
            // 
            // lblDestinationTableName
            // 
            this.lblDestinationTableName.AutoSize = true;
            this.lblDestinationTableName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDestinationTableName.Location = new System.Drawing.Point(10, 46);
            this.lblDestinationTableName.Name = "lblDestinationTableName";
            this.lblDestinationTableName.Size = new System.Drawing.Size(110, 13);
            this.lblDestinationTableName.TabIndex = 37;
            this.lblDestinationTableName.Text = "Destination File Name";
            // 
            // lblSourceTableName
            // 
            this.lblSourceTableName.AutoSize = true;
            this.lblSourceTableName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSourceTableName.Location = new System.Drawing.Point(10, 20);
            this.lblSourceTableName.Name = "lblSourceTableName";
            this.lblSourceTableName.Size = new System.Drawing.Size(102, 13);
            this.lblSourceTableName.TabIndex = 36;
            this.lblSourceTableName.Text = "Source Table Name";
            // 
            // chkFirstRowColName
            // 
            this.chkFirstRowColName.AutoSize = true;
            this.chkFirstRowColName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkFirstRowColName.Location = new System.Drawing.Point(485, 68);
            this.chkFirstRowColName.Name = "chkFirstRowColName";
            this.chkFirstRowColName.Size = new System.Drawing.Size(158, 17);
            this.chkFirstRowColName.TabIndex = 6;
            this.chkFirstRowColName.Text = "First row have column name";
            this.chkFirstRowColName.UseVisualStyleBackColor = true;
            this.chkFirstRowColName.CheckedChanged += new System.EventHandler(this.chkFirstRowColName_CheckedChanged);
            // 
            // cmbColumnSeperator
            // 
            this.cmbColumnSeperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbColumnSeperator.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbColumnSeperator.FormattingEnabled = true;
            this.cmbColumnSeperator.Location = new System.Drawing.Point(485, 43);
            this.cmbColumnSeperator.Name = "cmbColumnSeperator";
            this.cmbColumnSeperator.Size = new System.Drawing.Size(166, 21);
            this.cmbColumnSeperator.TabIndex = 3;
            this.cmbColumnSeperator.SelectedValueChanged += new System.EventHandler(this.cmbRowSeperator_SelectedValueChanged);
            // 
            // lblColumnSeperator
            // 
            this.lblColumnSeperator.AutoSize = true;
            this.lblColumnSeperator.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblColumnSeperator.Location = new System.Drawing.Point(377, 46);
            this.lblColumnSeperator.Name = "lblColumnSeperator";
            this.lblColumnSeperator.Size = new System.Drawing.Size(91, 13);
            this.lblColumnSeperator.TabIndex = 28;
            this.lblColumnSeperator.Text = "Column Seperator";
            // 
            // cmbRowSeperator
            // 
            this.cmbRowSeperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRowSeperator.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbRowSeperator.FormattingEnabled = true;
            this.cmbRowSeperator.Location = new System.Drawing.Point(485, 17);
            this.cmbRowSeperator.Name = "cmbRowSeperator";
            this.cmbRowSeperator.Size = new System.Drawing.Size(166, 21);
            this.cmbRowSeperator.TabIndex = 2;
            this.cmbRowSeperator.SelectedValueChanged += new System.EventHandler(this.cmbRowSeperator_SelectedValueChanged);
            // 
            // lblRowSeperator
            // 
            this.lblRowSeperator.AutoSize = true;
            this.lblRowSeperator.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRowSeperator.Location = new System.Drawing.Point(377, 20);
            this.lblRowSeperator.Name = "lblRowSeperator";
            this.lblRowSeperator.Size = new System.Drawing.Size(78, 13);
            this.lblRowSeperator.TabIndex = 26;
            this.lblRowSeperator.Text = "Row Seperator";
            // 
            // ultraGrid1
            // 
            this.ultraGrid1.DataSource = this.ultraDataSource1;
            appearance1.BackColor = System.Drawing.Color.White;
            this.ultraGrid1.DisplayLayout.Appearance = appearance1;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2});
            this.ultraGrid1.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGrid1.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.ultraGrid1.DisplayLayout.Override.CardAreaAppearance = appearance2;
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
            appearance3.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(59)))), ((int)(((byte)(150)))));
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.FontData.BoldAsString = "True";
            appearance3.FontData.Name = "Arial";
            appearance3.FontData.SizeInPoints = 10F;
            appearance3.ForeColor = System.Drawing.Color.White;
            appearance3.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.ultraGrid1.DisplayLayout.Override.HeaderAppearance = appearance3;
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
            appearance4.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(59)))), ((int)(((byte)(150)))));
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.ultraGrid1.DisplayLayout.Override.RowSelectorAppearance = appearance4;
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(148)))));
            appearance5.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(149)))), ((int)(((byte)(21)))));
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.ultraGrid1.DisplayLayout.Override.SelectedRowAppearance = appearance5;
            this.ultraGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGrid1.Location = new System.Drawing.Point(2, 116);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new System.Drawing.Size(664, 429);
            this.ultraGrid1.TabIndex = 1;
            this.ultraGrid1.TabStop = false;
            this.ultraGrid1.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid1_CellChange);
            this.ultraGrid1.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.ultraGrid1_BeforeCellActivate);
            this.ultraGrid1.BeforeCellListDropDown += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.ultraGrid1_BeforeCellListDropDown);
            // 
            // ultraDataSource1
            // 
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2});
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Image = global::WellaRia.ImportExportWizard.Properties.Resources.gnome_process_stop;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(498, 546);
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
            this.btnDone.Location = new System.Drawing.Point(589, 546);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(76, 31);
            this.btnDone.TabIndex = 0;
            this.btnDone.Text = "&Apply";
            this.btnDone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // frmEditFlatFileMapping
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(670, 583);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.ultraGrid1);
            this.Controls.Add(this.gpbEditFlatFileMapping);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditFlatFileMapping";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit Flat File Mapping";
            this.Load += new System.EventHandler(this.frmEditFlatFileMapping_Load);
            this.gpbEditFlatFileMapping.ResumeLayout(false);
            this.gpbEditFlatFileMapping.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gpbEditFlatFileMapping;
        private System.Windows.Forms.CheckBox chkFirstRowColName;
        private System.Windows.Forms.ComboBox cmbColumnSeperator;
        private System.Windows.Forms.Label lblColumnSeperator;
        private System.Windows.Forms.ComboBox cmbRowSeperator;
        private System.Windows.Forms.Label lblRowSeperator;
        private System.Windows.Forms.TextBox txtDestinationTableName;
        private System.Windows.Forms.TextBox txtSourceTableName;
        private System.Windows.Forms.Label lblDestinationTableName;
        private System.Windows.Forms.Label lblSourceTableName;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnDone;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private System.Windows.Forms.RadioButton rbAppendRows;
        private System.Windows.Forms.RadioButton rbDeleteRows;
        private System.Windows.Forms.Button btnApplyDefault;
    }
}
