namespace WellaRia.ImportExportWizard.Control
{
    partial class ctrlImportExportConfiguration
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblLogFileLocation = new System.Windows.Forms.Label();
            this.txtLogFile = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.gpbDataTransferSetting = new System.Windows.Forms.GroupBox();
            this.chkIgnoreError = new System.Windows.Forms.CheckBox();
            this.rdbBulkTransfer = new System.Windows.Forms.RadioButton();
            this.numErrorNumber = new System.Windows.Forms.NumericUpDown();
            this.lblErrorNumber = new System.Windows.Forms.Label();
            this.rdbOneToOneTransfer = new System.Windows.Forms.RadioButton();
            this.gpbDataSaveSettings = new System.Windows.Forms.GroupBox();
            this.rdbCommitRecord = new System.Windows.Forms.RadioButton();
            this.rdbRollback = new System.Windows.Forms.RadioButton();
            this.gpbDataTransferSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numErrorNumber)).BeginInit();
            this.gpbDataSaveSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLogFileLocation
            // 
            this.lblLogFileLocation.AutoSize = true;
            this.lblLogFileLocation.Location = new System.Drawing.Point(28, 26);
            this.lblLogFileLocation.Name = "lblLogFileLocation";
            this.lblLogFileLocation.Size = new System.Drawing.Size(88, 13);
            this.lblLogFileLocation.TabIndex = 0;
            this.lblLogFileLocation.Text = "Log File Location";
            // 
            // txtLogFile
            // 
            this.txtLogFile.Location = new System.Drawing.Point(148, 23);
            this.txtLogFile.Name = "txtLogFile";
            this.txtLogFile.Size = new System.Drawing.Size(322, 20);
            this.txtLogFile.TabIndex = 1;
            // 
            // btnBrowse
            // 
            this.btnBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowse.Location = new System.Drawing.Point(477, 21);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(36, 23);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = ".....";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // gpbDataTransferSetting
            // 
            this.gpbDataTransferSetting.Controls.Add(this.chkIgnoreError);
            this.gpbDataTransferSetting.Controls.Add(this.rdbBulkTransfer);
            this.gpbDataTransferSetting.Controls.Add(this.numErrorNumber);
            this.gpbDataTransferSetting.Controls.Add(this.lblErrorNumber);
            this.gpbDataTransferSetting.Controls.Add(this.rdbOneToOneTransfer);
            this.gpbDataTransferSetting.Location = new System.Drawing.Point(31, 64);
            this.gpbDataTransferSetting.Name = "gpbDataTransferSetting";
            this.gpbDataTransferSetting.Size = new System.Drawing.Size(522, 105);
            this.gpbDataTransferSetting.TabIndex = 3;
            this.gpbDataTransferSetting.TabStop = false;
            this.gpbDataTransferSetting.Text = "Data Transfer Settings";
            // 
            // chkIgnoreError
            // 
            this.chkIgnoreError.AutoSize = true;
            this.chkIgnoreError.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkIgnoreError.Location = new System.Drawing.Point(296, 73);
            this.chkIgnoreError.Name = "chkIgnoreError";
            this.chkIgnoreError.Size = new System.Drawing.Size(220, 17);
            this.chkIgnoreError.TabIndex = 4;
            this.chkIgnoreError.Text = "Ignore Error and continue until last record.";
            this.chkIgnoreError.UseVisualStyleBackColor = true;
            // 
            // rdbBulkTransfer
            // 
            this.rdbBulkTransfer.AutoSize = true;
            this.rdbBulkTransfer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdbBulkTransfer.Location = new System.Drawing.Point(43, 73);
            this.rdbBulkTransfer.Name = "rdbBulkTransfer";
            this.rdbBulkTransfer.Size = new System.Drawing.Size(139, 17);
            this.rdbBulkTransfer.TabIndex = 3;
            this.rdbBulkTransfer.TabStop = true;
            this.rdbBulkTransfer.Text = "Transfer Record in Bulk.";
            this.rdbBulkTransfer.UseVisualStyleBackColor = true;
            this.rdbBulkTransfer.CheckedChanged += new System.EventHandler(this.rdbOneToOneTransfer_CheckedChanged);
            // 
            // numErrorNumber
            // 
            this.numErrorNumber.Location = new System.Drawing.Point(245, 43);
            this.numErrorNumber.Name = "numErrorNumber";
            this.numErrorNumber.Size = new System.Drawing.Size(51, 20);
            this.numErrorNumber.TabIndex = 2;
            this.numErrorNumber.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // lblErrorNumber
            // 
            this.lblErrorNumber.AutoSize = true;
            this.lblErrorNumber.Location = new System.Drawing.Point(62, 45);
            this.lblErrorNumber.Name = "lblErrorNumber";
            this.lblErrorNumber.Size = new System.Drawing.Size(181, 13);
            this.lblErrorNumber.TabIndex = 1;
            this.lblErrorNumber.Text = "Stop Insertion after number of error(s)";

            // 
            // rdbOneToOneTransfer
            // 
            this.rdbOneToOneTransfer.AutoSize = true;
            this.rdbOneToOneTransfer.Checked = true;
            this.rdbOneToOneTransfer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdbOneToOneTransfer.Location = new System.Drawing.Point(43, 24);
            this.rdbOneToOneTransfer.Name = "rdbOneToOneTransfer";
            this.rdbOneToOneTransfer.Size = new System.Drawing.Size(155, 17);
            this.rdbOneToOneTransfer.TabIndex = 0;
            this.rdbOneToOneTransfer.TabStop = true;
            this.rdbOneToOneTransfer.Text = "Tranfer Record one by one.";
            this.rdbOneToOneTransfer.UseVisualStyleBackColor = true;
            this.rdbOneToOneTransfer.CheckedChanged += new System.EventHandler(this.rdbOneToOneTransfer_CheckedChanged);
            // 
            // gpbDataSaveSettings
            // 
            this.gpbDataSaveSettings.Controls.Add(this.rdbCommitRecord);
            this.gpbDataSaveSettings.Controls.Add(this.rdbRollback);
            this.gpbDataSaveSettings.Enabled = false;
            this.gpbDataSaveSettings.Location = new System.Drawing.Point(31, 181);
            this.gpbDataSaveSettings.Name = "gpbDataSaveSettings";
            this.gpbDataSaveSettings.Size = new System.Drawing.Size(522, 102);
            this.gpbDataSaveSettings.TabIndex = 4;
            this.gpbDataSaveSettings.TabStop = false;
            this.gpbDataSaveSettings.Text = "Data Save Settings";
            // 
            // rdbCommitRecord
            // 
            this.rdbCommitRecord.AutoSize = true;
            this.rdbCommitRecord.Checked = true;
            this.rdbCommitRecord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdbCommitRecord.Location = new System.Drawing.Point(43, 63);
            this.rdbCommitRecord.Name = "rdbCommitRecord";
            this.rdbCommitRecord.Size = new System.Drawing.Size(194, 17);
            this.rdbCommitRecord.TabIndex = 2;
            this.rdbCommitRecord.TabStop = true;
            this.rdbCommitRecord.Text = "Do not rollback when error occured.";
            this.rdbCommitRecord.UseVisualStyleBackColor = true;
            // 
            // rdbRollback
            // 
            this.rdbRollback.AutoSize = true;
            this.rdbRollback.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdbRollback.Location = new System.Drawing.Point(43, 26);
            this.rdbRollback.Name = "rdbRollback";
            this.rdbRollback.Size = new System.Drawing.Size(157, 17);
            this.rdbRollback.TabIndex = 1;
            this.rdbRollback.TabStop = true;
            this.rdbRollback.Text = "Rollback If any error occurs.";
            this.rdbRollback.UseVisualStyleBackColor = true;
            // 
            // ctrlImportExportConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gpbDataSaveSettings);
            this.Controls.Add(this.gpbDataTransferSetting);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtLogFile);
            this.Controls.Add(this.lblLogFileLocation);
            this.Name = "ctrlImportExportConfiguration";
            this.Size = new System.Drawing.Size(577, 301);
            this.Load += new System.EventHandler(this.ctrlImportExportConfiguration_Load);
            this.gpbDataTransferSetting.ResumeLayout(false);
            this.gpbDataTransferSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numErrorNumber)).EndInit();
            this.gpbDataSaveSettings.ResumeLayout(false);
            this.gpbDataSaveSettings.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblLogFileLocation;
        private System.Windows.Forms.TextBox txtLogFile;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.GroupBox gpbDataTransferSetting;
        private System.Windows.Forms.NumericUpDown numErrorNumber;
        private System.Windows.Forms.Label lblErrorNumber;
        private System.Windows.Forms.RadioButton rdbOneToOneTransfer;
        private System.Windows.Forms.RadioButton rdbBulkTransfer;
        private System.Windows.Forms.CheckBox chkIgnoreError;
        private System.Windows.Forms.GroupBox gpbDataSaveSettings;
        private System.Windows.Forms.RadioButton rdbCommitRecord;
        private System.Windows.Forms.RadioButton rdbRollback;
    }
}
