namespace WellaRia.ImportExportWizard.Control
{
    partial class ctrlImportRecordProgressView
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
            this.lblSourceNameHeading = new System.Windows.Forms.Label();
            this.lblSourceNameText = new System.Windows.Forms.Label();
            this.lblDestinationNameHeading = new System.Windows.Forms.Label();
            this.lblDestinationNameText = new System.Windows.Forms.Label();
            this.ctrlImportProgress = new System.Windows.Forms.ProgressBar();
            this.gpbDataTransferReport = new System.Windows.Forms.GroupBox();
            this.lblTableProcessedInfo = new System.Windows.Forms.Label();
            this.gpbCurrentTableInformation = new System.Windows.Forms.GroupBox();
            this.lblErrorRaised = new System.Windows.Forms.Label();
            this.lblRowTransfer = new System.Windows.Forms.Label();
            this.lblDestinationTableName = new System.Windows.Forms.Label();
            this.lblSourceTableName = new System.Windows.Forms.Label();
            this.gpbDataTransferSetting = new System.Windows.Forms.GroupBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtLogFile = new System.Windows.Forms.TextBox();
            this.lblLogFileLocation = new System.Windows.Forms.Label();
            this.chkIgnoreError = new System.Windows.Forms.CheckBox();
            this.numErrorNumber = new System.Windows.Forms.NumericUpDown();
            this.lblErrorNumber = new System.Windows.Forms.Label();
            this.btnStartOperation = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gpbDataTransferReport.SuspendLayout();
            this.gpbCurrentTableInformation.SuspendLayout();
            this.gpbDataTransferSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numErrorNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSourceNameHeading
            // 
            this.lblSourceNameHeading.AutoSize = true;
            this.lblSourceNameHeading.Font = new System.Drawing.Font("Book Antiqua", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSourceNameHeading.Location = new System.Drawing.Point(58, 16);
            this.lblSourceNameHeading.Name = "lblSourceNameHeading";
            this.lblSourceNameHeading.Size = new System.Drawing.Size(133, 23);
            this.lblSourceNameHeading.TabIndex = 0;
            this.lblSourceNameHeading.Text = "Source Name :";
            // 
            // lblSourceNameText
            // 
            this.lblSourceNameText.AutoSize = true;
            this.lblSourceNameText.Font = new System.Drawing.Font("Book Antiqua", 14.25F);
            this.lblSourceNameText.Location = new System.Drawing.Point(250, 16);
            this.lblSourceNameText.Name = "lblSourceNameText";
            this.lblSourceNameText.Size = new System.Drawing.Size(153, 23);
            this.lblSourceNameText.TabIndex = 1;
            this.lblSourceNameText.Text = "sourceNameText";
            // 
            // lblDestinationNameHeading
            // 
            this.lblDestinationNameHeading.AutoSize = true;
            this.lblDestinationNameHeading.Font = new System.Drawing.Font("Book Antiqua", 14.25F);
            this.lblDestinationNameHeading.Location = new System.Drawing.Point(58, 50);
            this.lblDestinationNameHeading.Name = "lblDestinationNameHeading";
            this.lblDestinationNameHeading.Size = new System.Drawing.Size(175, 23);
            this.lblDestinationNameHeading.TabIndex = 2;
            this.lblDestinationNameHeading.Text = "Destination Name :";
            // 
            // lblDestinationNameText
            // 
            this.lblDestinationNameText.AutoSize = true;
            this.lblDestinationNameText.Font = new System.Drawing.Font("Book Antiqua", 14.25F);
            this.lblDestinationNameText.Location = new System.Drawing.Point(250, 50);
            this.lblDestinationNameText.Name = "lblDestinationNameText";
            this.lblDestinationNameText.Size = new System.Drawing.Size(194, 23);
            this.lblDestinationNameText.TabIndex = 3;
            this.lblDestinationNameText.Text = "destinationNameText";
            // 
            // ctrlImportProgress
            // 
            this.ctrlImportProgress.Location = new System.Drawing.Point(32, 50);
            this.ctrlImportProgress.Maximum = 1000;
            this.ctrlImportProgress.Name = "ctrlImportProgress";
            this.ctrlImportProgress.Size = new System.Drawing.Size(727, 19);
            this.ctrlImportProgress.TabIndex = 4;
            // 
            // gpbDataTransferReport
            // 
            this.gpbDataTransferReport.Controls.Add(this.lblTableProcessedInfo);
            this.gpbDataTransferReport.Controls.Add(this.ctrlImportProgress);
            this.gpbDataTransferReport.Enabled = false;
            this.gpbDataTransferReport.Location = new System.Drawing.Point(53, 351);
            this.gpbDataTransferReport.Name = "gpbDataTransferReport";
            this.gpbDataTransferReport.Size = new System.Drawing.Size(791, 87);
            this.gpbDataTransferReport.TabIndex = 5;
            this.gpbDataTransferReport.TabStop = false;
            this.gpbDataTransferReport.Text = "Data Transfer Progress Report";
            this.gpbDataTransferReport.Visible = false;
            // 
            // lblTableProcessedInfo
            // 
            this.lblTableProcessedInfo.AutoSize = true;
            this.lblTableProcessedInfo.Location = new System.Drawing.Point(28, 23);
            this.lblTableProcessedInfo.Name = "lblTableProcessedInfo";
            this.lblTableProcessedInfo.Size = new System.Drawing.Size(122, 13);
            this.lblTableProcessedInfo.TabIndex = 6;
            this.lblTableProcessedInfo.Text = "Table processed 0 of 10";
            // 
            // gpbCurrentTableInformation
            // 
            this.gpbCurrentTableInformation.Controls.Add(this.lblErrorRaised);
            this.gpbCurrentTableInformation.Controls.Add(this.lblRowTransfer);
            this.gpbCurrentTableInformation.Controls.Add(this.lblDestinationTableName);
            this.gpbCurrentTableInformation.Controls.Add(this.lblSourceTableName);
            this.gpbCurrentTableInformation.Location = new System.Drawing.Point(53, 196);
            this.gpbCurrentTableInformation.Name = "gpbCurrentTableInformation";
            this.gpbCurrentTableInformation.Size = new System.Drawing.Size(791, 148);
            this.gpbCurrentTableInformation.TabIndex = 7;
            this.gpbCurrentTableInformation.TabStop = false;
            this.gpbCurrentTableInformation.Text = "Current Table Information";
            // 
            // lblErrorRaised
            // 
            this.lblErrorRaised.AutoSize = true;
            this.lblErrorRaised.Font = new System.Drawing.Font("Book Antiqua", 12F);
            this.lblErrorRaised.ForeColor = System.Drawing.Color.Maroon;
            this.lblErrorRaised.Location = new System.Drawing.Point(27, 121);
            this.lblErrorRaised.Name = "lblErrorRaised";
            this.lblErrorRaised.Size = new System.Drawing.Size(133, 20);
            this.lblErrorRaised.TabIndex = 3;
            this.lblErrorRaised.Text = "Total error raised";
            this.lblErrorRaised.TextChanged += new System.EventHandler(this.lblRowTransfer_TextChanged);
            // 
            // lblRowTransfer
            // 
            this.lblRowTransfer.AutoSize = true;
            this.lblRowTransfer.Font = new System.Drawing.Font("Book Antiqua", 12F);
            this.lblRowTransfer.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblRowTransfer.Location = new System.Drawing.Point(27, 91);
            this.lblRowTransfer.Name = "lblRowTransfer";
            this.lblRowTransfer.Size = new System.Drawing.Size(136, 20);
            this.lblRowTransfer.TabIndex = 2;
            this.lblRowTransfer.Text = "Total row transfer";
            this.lblRowTransfer.TextChanged += new System.EventHandler(this.lblRowTransfer_TextChanged);
            // 
            // lblDestinationTableName
            // 
            this.lblDestinationTableName.AutoSize = true;
            this.lblDestinationTableName.Font = new System.Drawing.Font("Book Antiqua", 12F);
            this.lblDestinationTableName.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.lblDestinationTableName.Location = new System.Drawing.Point(27, 57);
            this.lblDestinationTableName.Name = "lblDestinationTableName";
            this.lblDestinationTableName.Size = new System.Drawing.Size(173, 20);
            this.lblDestinationTableName.TabIndex = 1;
            this.lblDestinationTableName.Text = "Destination table name";
            // 
            // lblSourceTableName
            // 
            this.lblSourceTableName.AutoSize = true;
            this.lblSourceTableName.Font = new System.Drawing.Font("Book Antiqua", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSourceTableName.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.lblSourceTableName.Location = new System.Drawing.Point(27, 26);
            this.lblSourceTableName.Name = "lblSourceTableName";
            this.lblSourceTableName.Size = new System.Drawing.Size(139, 20);
            this.lblSourceTableName.TabIndex = 0;
            this.lblSourceTableName.Text = "Source table name";
            // 
            // gpbDataTransferSetting
            // 
            this.gpbDataTransferSetting.Controls.Add(this.btnBrowse);
            this.gpbDataTransferSetting.Controls.Add(this.txtLogFile);
            this.gpbDataTransferSetting.Controls.Add(this.lblLogFileLocation);
            this.gpbDataTransferSetting.Controls.Add(this.chkIgnoreError);
            this.gpbDataTransferSetting.Controls.Add(this.numErrorNumber);
            this.gpbDataTransferSetting.Controls.Add(this.lblErrorNumber);
            this.gpbDataTransferSetting.Location = new System.Drawing.Point(53, 88);
            this.gpbDataTransferSetting.Name = "gpbDataTransferSetting";
            this.gpbDataTransferSetting.Size = new System.Drawing.Size(791, 103);
            this.gpbDataTransferSetting.TabIndex = 9;
            this.gpbDataTransferSetting.TabStop = false;
            this.gpbDataTransferSetting.Text = "Data Transfer Settings";
            // 
            // btnBrowse
            // 
            this.btnBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowse.Location = new System.Drawing.Point(569, 20);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(36, 23);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Tag = "You can use browse button to tell location of Log file.";
            this.btnBrowse.Text = ".....";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            this.btnBrowse.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.btnCancel_HelpRequested);
            // 
            // txtLogFile
            // 
            this.txtLogFile.Location = new System.Drawing.Point(157, 23);
            this.txtLogFile.Name = "txtLogFile";
            this.txtLogFile.Size = new System.Drawing.Size(406, 20);
            this.txtLogFile.TabIndex = 0;
            // 
            // lblLogFileLocation
            // 
            this.lblLogFileLocation.AutoSize = true;
            this.lblLogFileLocation.Location = new System.Drawing.Point(37, 26);
            this.lblLogFileLocation.Name = "lblLogFileLocation";
            this.lblLogFileLocation.Size = new System.Drawing.Size(88, 13);
            this.lblLogFileLocation.TabIndex = 5;
            this.lblLogFileLocation.Text = "Log File Location";
            // 
            // chkIgnoreError
            // 
            this.chkIgnoreError.AutoSize = true;
            this.chkIgnoreError.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkIgnoreError.Location = new System.Drawing.Point(348, 77);
            this.chkIgnoreError.Name = "chkIgnoreError";
            this.chkIgnoreError.Size = new System.Drawing.Size(220, 17);
            this.chkIgnoreError.TabIndex = 3;
            this.chkIgnoreError.Text = "Ignore Error and continue until last record.";
            this.chkIgnoreError.UseVisualStyleBackColor = true;
            this.chkIgnoreError.CheckedChanged += new System.EventHandler(this.chkIgnoreError_CheckedChanged);
            // 
            // numErrorNumber
            // 
            this.numErrorNumber.Location = new System.Drawing.Point(532, 51);
            this.numErrorNumber.Name = "numErrorNumber";
            this.numErrorNumber.Size = new System.Drawing.Size(73, 20);
            this.numErrorNumber.TabIndex = 2;
            this.numErrorNumber.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numErrorNumber.Leave += new System.EventHandler(this.numErrorNumber_Leave);
            // 
            // lblErrorNumber
            // 
            this.lblErrorNumber.AutoSize = true;
            this.lblErrorNumber.Location = new System.Drawing.Point(345, 53);
            this.lblErrorNumber.Name = "lblErrorNumber";
            this.lblErrorNumber.Size = new System.Drawing.Size(181, 13);
            this.lblErrorNumber.TabIndex = 1;
            this.lblErrorNumber.Text = "Stop Insertion after number of error(s)";
            // 
            // btnStartOperation
            // 
            this.btnStartOperation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStartOperation.Font = new System.Drawing.Font("Book Antiqua", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStartOperation.Image = global::WellaRia.ImportExportWizard.Properties.Resources.process;
            this.btnStartOperation.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnStartOperation.Location = new System.Drawing.Point(768, 446);
            this.btnStartOperation.Name = "btnStartOperation";
            this.btnStartOperation.Size = new System.Drawing.Size(70, 28);
            this.btnStartOperation.TabIndex = 0;
            this.btnStartOperation.Tag = "Start Process button is used to start process of importing record.";
            this.btnStartOperation.Text = "Start";
            this.btnStartOperation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnStartOperation.UseVisualStyleBackColor = true;
            this.btnStartOperation.Click += new System.EventHandler(this.btnStartOperation_Click);
            this.btnStartOperation.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.btnCancel_HelpRequested);
            // 
            // btnCancel
            // 
            this.btnCancel.Enabled = false;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Book Antiqua", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Image = global::WellaRia.ImportExportWizard.Properties.Resources.gnome_process_stop;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(683, 446);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 28);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Tag = "Stop Process button is used to stop importing of records.";
            this.btnCancel.Text = "Stop";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.btnCancel_HelpRequested);
            // 
            // ctrlImportRecordProgressView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gpbCurrentTableInformation);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.gpbDataTransferSetting);
            this.Controls.Add(this.btnStartOperation);
            this.Controls.Add(this.gpbDataTransferReport);
            this.Controls.Add(this.lblDestinationNameText);
            this.Controls.Add(this.lblDestinationNameHeading);
            this.Controls.Add(this.lblSourceNameText);
            this.Controls.Add(this.lblSourceNameHeading);
            this.Name = "ctrlImportRecordProgressView";
            this.Size = new System.Drawing.Size(874, 509);
            this.Load += new System.EventHandler(this.ctrlImportRecordProgressView_Load);
            this.gpbDataTransferReport.ResumeLayout(false);
            this.gpbDataTransferReport.PerformLayout();
            this.gpbCurrentTableInformation.ResumeLayout(false);
            this.gpbCurrentTableInformation.PerformLayout();
            this.gpbDataTransferSetting.ResumeLayout(false);
            this.gpbDataTransferSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numErrorNumber)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblSourceNameHeading;
        private System.Windows.Forms.Label lblSourceNameText;
        private System.Windows.Forms.Label lblDestinationNameHeading;
        private System.Windows.Forms.Label lblDestinationNameText;
        private System.Windows.Forms.ProgressBar ctrlImportProgress;
        private System.Windows.Forms.GroupBox gpbDataTransferReport;
        private System.Windows.Forms.Label lblTableProcessedInfo;
        private System.Windows.Forms.GroupBox gpbCurrentTableInformation;
        private System.Windows.Forms.Button btnStartOperation;
        private System.Windows.Forms.Label lblSourceTableName;
        private System.Windows.Forms.Label lblDestinationTableName;
        private System.Windows.Forms.Label lblRowTransfer;
        private System.Windows.Forms.Label lblErrorRaised;
        private System.Windows.Forms.GroupBox gpbDataTransferSetting;
        private System.Windows.Forms.CheckBox chkIgnoreError;
        private System.Windows.Forms.NumericUpDown numErrorNumber;
        private System.Windows.Forms.Label lblErrorNumber;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.TextBox txtLogFile;
        private System.Windows.Forms.Label lblLogFileLocation;
        private System.Windows.Forms.Button btnCancel;
    }
}
