namespace ImportExportUtility.Control
{
    partial class ctrlAccess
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblFileName = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.btnFileBrowse = new System.Windows.Forms.Button();
            this.chkCreateNewFile = new System.Windows.Forms.CheckBox();
            this.gpbAuthentication = new System.Windows.Forms.GroupBox();
            this.chkRememberMe = new System.Windows.Forms.CheckBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gpbAuthentication.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(23, 27);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(54, 13);
            this.lblFileName.TabIndex = 0;
            this.lblFileName.Text = "File Name";
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(89, 24);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(260, 20);
            this.txtFileName.TabIndex = 0;
            this.txtFileName.TextChanged += new System.EventHandler(this.txtFileName_TextChanged);
            this.txtFileName.MouseEnter += new System.EventHandler(this.txtFileName_MouseEnter);
            // 
            // btnFileBrowse
            // 
            this.btnFileBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFileBrowse.Location = new System.Drawing.Point(357, 22);
            this.btnFileBrowse.Name = "btnFileBrowse";
            this.btnFileBrowse.Size = new System.Drawing.Size(36, 23);
            this.btnFileBrowse.TabIndex = 1;
            this.btnFileBrowse.Text = ".....";
            this.btnFileBrowse.UseVisualStyleBackColor = true;
            this.btnFileBrowse.Click += new System.EventHandler(this.btnFileBrowse_Click);
            // 
            // chkCreateNewFile
            // 
            this.chkCreateNewFile.AutoSize = true;
            this.chkCreateNewFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkCreateNewFile.Location = new System.Drawing.Point(213, 54);
            this.chkCreateNewFile.Name = "chkCreateNewFile";
            this.chkCreateNewFile.Size = new System.Drawing.Size(136, 17);
            this.chkCreateNewFile.TabIndex = 2;
            this.chkCreateNewFile.Text = "Create New Access File";
            this.chkCreateNewFile.UseVisualStyleBackColor = true;
            this.chkCreateNewFile.CheckedChanged += new System.EventHandler(this.chkCreateNewFile_CheckedChanged);
            // 
            // gpbAuthentication
            // 
            this.gpbAuthentication.Controls.Add(this.chkRememberMe);
            this.gpbAuthentication.Controls.Add(this.txtPassword);
            this.gpbAuthentication.Controls.Add(this.lblPassword);
            this.gpbAuthentication.Controls.Add(this.txtUserName);
            this.gpbAuthentication.Controls.Add(this.lblUserName);
            this.gpbAuthentication.Location = new System.Drawing.Point(8, 89);
            this.gpbAuthentication.Name = "gpbAuthentication";
            this.gpbAuthentication.Size = new System.Drawing.Size(388, 136);
            this.gpbAuthentication.TabIndex = 4;
            this.gpbAuthentication.TabStop = false;
            this.gpbAuthentication.Text = "Authentication";
            // 
            // chkRememberMe
            // 
            this.chkRememberMe.AutoSize = true;
            this.chkRememberMe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkRememberMe.Location = new System.Drawing.Point(81, 106);
            this.chkRememberMe.Name = "chkRememberMe";
            this.chkRememberMe.Size = new System.Drawing.Size(92, 17);
            this.chkRememberMe.TabIndex = 6;
            this.chkRememberMe.Text = "Remember Me";
            this.chkRememberMe.UseVisualStyleBackColor = true;
            this.chkRememberMe.CheckedChanged += new System.EventHandler(this.chkRememberMe_CheckedChanged);
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(81, 70);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(260, 20);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(15, 73);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(53, 13);
            this.lblPassword.TabIndex = 3;
            this.lblPassword.Text = "Password";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(81, 34);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(260, 20);
            this.txtUserName.TabIndex = 0;
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(15, 37);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(60, 13);
            this.lblUserName.TabIndex = 0;
            this.lblUserName.Text = "User Name";
            // 
            // ctrlAccess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gpbAuthentication);
            this.Controls.Add(this.chkCreateNewFile);
            this.Controls.Add(this.btnFileBrowse);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.lblFileName);
            this.Name = "ctrlAccess";
            this.Size = new System.Drawing.Size(418, 244);
            this.VisibleChanged += new System.EventHandler(this.ctrlAccess_VisibleChanged);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.ctrlAccess_Validating);
            this.gpbAuthentication.ResumeLayout(false);
            this.gpbAuthentication.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Button btnFileBrowse;
        private System.Windows.Forms.CheckBox chkCreateNewFile;
        private System.Windows.Forms.GroupBox gpbAuthentication;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.CheckBox chkRememberMe;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
