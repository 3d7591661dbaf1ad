namespace ImportExportUtility.Control
{
    partial class ctrlDsn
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
            this.lblSelectDsn = new System.Windows.Forms.Label();
            this.cmbSelectDsn = new System.Windows.Forms.ComboBox();
            this.btnRefreshDsn = new System.Windows.Forms.Button();
            this.gpbAuthentication = new System.Windows.Forms.GroupBox();
            this.chkRemeberMe = new System.Windows.Forms.CheckBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.chkSystemDSN = new System.Windows.Forms.CheckBox();
            this.chkUserDSN = new System.Windows.Forms.CheckBox();
            this.gpbAuthentication.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSelectDsn
            // 
            this.lblSelectDsn.AutoSize = true;
            this.lblSelectDsn.Location = new System.Drawing.Point(20, 20);
            this.lblSelectDsn.Name = "lblSelectDsn";
            this.lblSelectDsn.Size = new System.Drawing.Size(63, 13);
            this.lblSelectDsn.TabIndex = 0;
            this.lblSelectDsn.Text = "Select DSN";
            // 
            // cmbSelectDsn
            // 
            this.cmbSelectDsn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbSelectDsn.FormattingEnabled = true;
            this.cmbSelectDsn.Location = new System.Drawing.Point(22, 42);
            this.cmbSelectDsn.Name = "cmbSelectDsn";
            this.cmbSelectDsn.Size = new System.Drawing.Size(205, 21);
            this.cmbSelectDsn.TabIndex = 0;
            // 
            // btnRefreshDsn
            // 
            this.btnRefreshDsn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefreshDsn.Location = new System.Drawing.Point(233, 42);
            this.btnRefreshDsn.Name = "btnRefreshDsn";
            this.btnRefreshDsn.Size = new System.Drawing.Size(73, 23);
            this.btnRefreshDsn.TabIndex = 1;
            this.btnRefreshDsn.Text = "Refresh";
            this.btnRefreshDsn.UseVisualStyleBackColor = true;
            this.btnRefreshDsn.Click += new System.EventHandler(this.chkSystemDSN_CheckedChanged);
            // 
            // gpbAuthentication
            // 
            this.gpbAuthentication.Controls.Add(this.chkRemeberMe);
            this.gpbAuthentication.Controls.Add(this.txtPassword);
            this.gpbAuthentication.Controls.Add(this.lblPassword);
            this.gpbAuthentication.Controls.Add(this.txtUserName);
            this.gpbAuthentication.Controls.Add(this.lblUserName);
            this.gpbAuthentication.Location = new System.Drawing.Point(13, 108);
            this.gpbAuthentication.Name = "gpbAuthentication";
            this.gpbAuthentication.Size = new System.Drawing.Size(299, 125);
            this.gpbAuthentication.TabIndex = 3;
            this.gpbAuthentication.TabStop = false;
            this.gpbAuthentication.Text = "Authentication";
            // 
            // chkRemeberMe
            // 
            this.chkRemeberMe.AutoSize = true;
            this.chkRemeberMe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkRemeberMe.Location = new System.Drawing.Point(117, 93);
            this.chkRemeberMe.Name = "chkRemeberMe";
            this.chkRemeberMe.Size = new System.Drawing.Size(92, 17);
            this.chkRemeberMe.TabIndex = 2;
            this.chkRemeberMe.Text = "Remember Me";
            this.chkRemeberMe.UseVisualStyleBackColor = true;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(117, 60);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(167, 20);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(7, 63);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(53, 13);
            this.lblPassword.TabIndex = 2;
            this.lblPassword.Text = "Password";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(117, 25);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(167, 20);
            this.txtUserName.TabIndex = 0;
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(6, 28);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(60, 13);
            this.lblUserName.TabIndex = 0;
            this.lblUserName.Text = "User Name";
            // 
            // chkSystemDSN
            // 
            this.chkSystemDSN.AutoSize = true;
            this.chkSystemDSN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkSystemDSN.Location = new System.Drawing.Point(22, 76);
            this.chkSystemDSN.Name = "chkSystemDSN";
            this.chkSystemDSN.Size = new System.Drawing.Size(83, 17);
            this.chkSystemDSN.TabIndex = 2;
            this.chkSystemDSN.Text = "System DSN";
            this.chkSystemDSN.UseVisualStyleBackColor = true;
            this.chkSystemDSN.CheckedChanged += new System.EventHandler(this.chkSystemDSN_CheckedChanged);
            // 
            // chkUserDSN
            // 
            this.chkUserDSN.AutoSize = true;
            this.chkUserDSN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkUserDSN.Location = new System.Drawing.Point(151, 76);
            this.chkUserDSN.Name = "chkUserDSN";
            this.chkUserDSN.Size = new System.Drawing.Size(71, 17);
            this.chkUserDSN.TabIndex = 3;
            this.chkUserDSN.Text = "User DSN";
            this.chkUserDSN.UseVisualStyleBackColor = true;
            this.chkUserDSN.CheckedChanged += new System.EventHandler(this.chkSystemDSN_CheckedChanged);
            // 
            // ctrlDsn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkUserDSN);
            this.Controls.Add(this.chkSystemDSN);
            this.Controls.Add(this.gpbAuthentication);
            this.Controls.Add(this.btnRefreshDsn);
            this.Controls.Add(this.cmbSelectDsn);
            this.Controls.Add(this.lblSelectDsn);
            this.Name = "ctrlDsn";
            this.Size = new System.Drawing.Size(323, 242);
            this.Load += new System.EventHandler(this.ctrlDsn_Load);
            this.VisibleChanged += new System.EventHandler(this.ctrlDsn_VisibleChanged);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.ctrlDsn_Validating);
            this.gpbAuthentication.ResumeLayout(false);
            this.gpbAuthentication.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSelectDsn;
        private System.Windows.Forms.ComboBox cmbSelectDsn;
        private System.Windows.Forms.Button btnRefreshDsn;
        private System.Windows.Forms.GroupBox gpbAuthentication;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.CheckBox chkRemeberMe;
        private System.Windows.Forms.CheckBox chkSystemDSN;
        private System.Windows.Forms.CheckBox chkUserDSN;

    }
}
