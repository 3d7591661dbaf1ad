namespace WellaRia.ImportExportWizard.Control
{
    partial class ctrlFinishPage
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
            this.rtbLogInfo = new System.Windows.Forms.RichTextBox();
            this.btnShowLogFile = new System.Windows.Forms.Button();
            this.btnRestartApplication = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rtbLogInfo
            // 
            this.rtbLogInfo.Location = new System.Drawing.Point(3, 3);
            this.rtbLogInfo.Name = "rtbLogInfo";
            this.rtbLogInfo.ReadOnly = true;
            this.rtbLogInfo.Size = new System.Drawing.Size(871, 408);
            this.rtbLogInfo.TabIndex = 0;
            this.rtbLogInfo.Text = "";
            // 
            // btnShowLogFile
            // 
            this.btnShowLogFile.Location = new System.Drawing.Point(780, 421);
            this.btnShowLogFile.Name = "btnShowLogFile";
            this.btnShowLogFile.Size = new System.Drawing.Size(94, 30);
            this.btnShowLogFile.TabIndex = 0;
            this.btnShowLogFile.Text = "Show Log File";
            this.btnShowLogFile.UseVisualStyleBackColor = true;
            this.btnShowLogFile.Click += new System.EventHandler(this.btnShowLogFile_Click);
            // 
            // btnRestartApplication
            // 
            this.btnRestartApplication.Location = new System.Drawing.Point(647, 421);
            this.btnRestartApplication.Name = "btnRestartApplication";
            this.btnRestartApplication.Size = new System.Drawing.Size(118, 30);
            this.btnRestartApplication.TabIndex = 1;
            this.btnRestartApplication.Text = "Restart Application";
            this.btnRestartApplication.UseVisualStyleBackColor = true;
            this.btnRestartApplication.Click += new System.EventHandler(this.btnRestartApplication_Click);
            // 
            // ctrlFinishPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnRestartApplication);
            this.Controls.Add(this.btnShowLogFile);
            this.Controls.Add(this.rtbLogInfo);
            this.Name = "ctrlFinishPage";
            this.Size = new System.Drawing.Size(877, 454);
            this.Load += new System.EventHandler(this.ctrlFinishPage_Load);
            this.VisibleChanged += new System.EventHandler(this.ctrlFinishPage_VisibleChanged);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.RichTextBox rtbLogInfo;
        private System.Windows.Forms.Button btnShowLogFile;
        private System.Windows.Forms.Button btnRestartApplication;
    }
}
