using System.Windows.Forms;
namespace WellaRia.ImportExportWizard
{
    partial class frmAdvanced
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAdvanced));
            this.gpbBasicConfiguration = new Infragistics.Win.Misc.UltraGroupBox();
            this.numRowsToSearch = new System.Windows.Forms.NumericUpDown();
            this.numUpDownHeaderRowskip = new System.Windows.Forms.NumericUpDown();
            this.lblHeaderRowsToSkip = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.chkFirstRowColName = new System.Windows.Forms.CheckBox();
            this.cmbColumnSeperator = new System.Windows.Forms.ComboBox();
            this.lblColumnSeperator = new System.Windows.Forms.Label();
            this.cmbRowSeperator = new System.Windows.Forms.ComboBox();
            this.lblRowSeperator = new System.Windows.Forms.Label();
            this.ultraGridTextPreview = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.btnDone = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gpbBasicConfiguration)).BeginInit();
            this.gpbBasicConfiguration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRowsToSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownHeaderRowskip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridTextPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // gpbBasicConfiguration
            // 
            this.gpbBasicConfiguration.Controls.Add(this.numRowsToSearch);
            this.gpbBasicConfiguration.Controls.Add(this.numUpDownHeaderRowskip);
            this.gpbBasicConfiguration.Controls.Add(this.lblHeaderRowsToSkip);
            this.gpbBasicConfiguration.Controls.Add(this.btnRefresh);
            this.gpbBasicConfiguration.Controls.Add(this.label1);
            this.gpbBasicConfiguration.Controls.Add(this.chkFirstRowColName);
            this.gpbBasicConfiguration.Controls.Add(this.cmbColumnSeperator);
            this.gpbBasicConfiguration.Controls.Add(this.lblColumnSeperator);
            this.gpbBasicConfiguration.Controls.Add(this.cmbRowSeperator);
            this.gpbBasicConfiguration.Controls.Add(this.lblRowSeperator);
            this.gpbBasicConfiguration.Location = new System.Drawing.Point(2, 2);
            this.gpbBasicConfiguration.Name = "gpbBasicConfiguration";
            this.gpbBasicConfiguration.Size = new System.Drawing.Size(786, 77);
            this.gpbBasicConfiguration.TabIndex = 1;
            this.gpbBasicConfiguration.Text = "Basic Configuration";
            // 
            // numRowsToSearch
            // 
            this.numRowsToSearch.Location = new System.Drawing.Point(701, 19);
            this.numRowsToSearch.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numRowsToSearch.Name = "numRowsToSearch";
            this.numRowsToSearch.Size = new System.Drawing.Size(79, 20);
            this.numRowsToSearch.TabIndex = 4;
            this.numRowsToSearch.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // numUpDownHeaderRowskip
            // 
            this.numUpDownHeaderRowskip.Location = new System.Drawing.Point(523, 19);
            this.numUpDownHeaderRowskip.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numUpDownHeaderRowskip.Name = "numUpDownHeaderRowskip";
            this.numUpDownHeaderRowskip.Size = new System.Drawing.Size(95, 20);
            this.numUpDownHeaderRowskip.TabIndex = 2;
            // 
            // lblHeaderRowsToSkip
            // 
            this.lblHeaderRowsToSkip.AutoSize = true;
            this.lblHeaderRowsToSkip.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.lblHeaderRowsToSkip.Location = new System.Drawing.Point(449, 21);
            this.lblHeaderRowsToSkip.Name = "lblHeaderRowsToSkip";
            this.lblHeaderRowsToSkip.Size = new System.Drawing.Size(68, 13);
            this.lblHeaderRowsToSkip.TabIndex = 23;
            this.lblHeaderRowsToSkip.Text = "Rows to skip";
            // 
            // btnRefresh
            // 
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnRefresh.Image = global::WellaRia.ImportExportWizard.Properties.Resources.gnome_view_refresh;
            this.btnRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefresh.Location = new System.Drawing.Point(701, 42);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(79, 29);
            this.btnRefresh.TabIndex = 5;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label1.Location = new System.Drawing.Point(624, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 20;
            this.label1.Text = "Search Rows";
            // 
            // chkFirstRowColName
            // 
            this.chkFirstRowColName.AutoSize = true;
            this.chkFirstRowColName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkFirstRowColName.Location = new System.Drawing.Point(523, 45);
            this.chkFirstRowColName.Name = "chkFirstRowColName";
            this.chkFirstRowColName.Size = new System.Drawing.Size(166, 17);
            this.chkFirstRowColName.TabIndex = 3;
            this.chkFirstRowColName.Text = "First Row have column name.";
            this.chkFirstRowColName.UseVisualStyleBackColor = true;
            // 
            // cmbColumnSeperator
            // 
            this.cmbColumnSeperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbColumnSeperator.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbColumnSeperator.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmbColumnSeperator.FormattingEnabled = true;
            this.cmbColumnSeperator.Location = new System.Drawing.Point(311, 18);
            this.cmbColumnSeperator.Name = "cmbColumnSeperator";
            this.cmbColumnSeperator.Size = new System.Drawing.Size(132, 21);
            this.cmbColumnSeperator.TabIndex = 1;
            // 
            // lblColumnSeperator
            // 
            this.lblColumnSeperator.AutoSize = true;
            this.lblColumnSeperator.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblColumnSeperator.Location = new System.Drawing.Point(214, 21);
            this.lblColumnSeperator.Name = "lblColumnSeperator";
            this.lblColumnSeperator.Size = new System.Drawing.Size(91, 13);
            this.lblColumnSeperator.TabIndex = 15;
            this.lblColumnSeperator.Text = "Column Seperator";
            // 
            // cmbRowSeperator
            // 
            this.cmbRowSeperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRowSeperator.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbRowSeperator.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmbRowSeperator.FormattingEnabled = true;
            this.cmbRowSeperator.Location = new System.Drawing.Point(90, 18);
            this.cmbRowSeperator.Name = "cmbRowSeperator";
            this.cmbRowSeperator.Size = new System.Drawing.Size(118, 21);
            this.cmbRowSeperator.TabIndex = 0;
            // 
            // lblRowSeperator
            // 
            this.lblRowSeperator.AutoSize = true;
            this.lblRowSeperator.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRowSeperator.Location = new System.Drawing.Point(6, 21);
            this.lblRowSeperator.Name = "lblRowSeperator";
            this.lblRowSeperator.Size = new System.Drawing.Size(78, 13);
            this.lblRowSeperator.TabIndex = 13;
            this.lblRowSeperator.Text = "Row Seperator";
            // 
            // ultraGridTextPreview
            // 
            this.ultraGridTextPreview.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.ultraGridTextPreview.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridTextPreview.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGridTextPreview.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            this.ultraGridTextPreview.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridTextPreview.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGridTextPreview.DisplayLayout.UseFixedHeaders = true;
            this.ultraGridTextPreview.Location = new System.Drawing.Point(2, 85);
            this.ultraGridTextPreview.Name = "ultraGridTextPreview";
            this.ultraGridTextPreview.Size = new System.Drawing.Size(786, 421);
            this.ultraGridTextPreview.TabIndex = 2;
            // 
            // btnDone
            // 
            this.btnDone.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDone.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDone.Location = new System.Drawing.Point(718, 513);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(70, 30);
            this.btnDone.TabIndex = 0;
            this.btnDone.Text = "&Finish";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // frmAdvanced
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(790, 547);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.ultraGridTextPreview);
            this.Controls.Add(this.gpbBasicConfiguration);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAdvanced";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Advance Configuration";
            this.Load += new System.EventHandler(this.frmAdvanced_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gpbBasicConfiguration)).EndInit();
            this.gpbBasicConfiguration.ResumeLayout(false);
            this.gpbBasicConfiguration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRowsToSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownHeaderRowskip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridTextPreview)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Infragistics.Win.Misc.UltraGroupBox gpbBasicConfiguration;
        private Button btnRefresh;
        private Label label1;
        private CheckBox chkFirstRowColName;
        private ComboBox cmbColumnSeperator;
        private Label lblColumnSeperator;
        private ComboBox cmbRowSeperator;
        private Label lblRowSeperator;
        private NumericUpDown numUpDownHeaderRowskip;
        private Label lblHeaderRowsToSkip;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridTextPreview;
        private Button btnDone;
        private NumericUpDown numRowsToSearch;
    }
} 
