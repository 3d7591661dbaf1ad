namespace ImportExportUtility.Control
{
    partial class ctrlConnectionControl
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
            this.lblSelectDataSource = new System.Windows.Forms.Label();
            this.cmbSelectDataSourceType = new System.Windows.Forms.ComboBox();
            this.chkUseDsn = new System.Windows.Forms.CheckBox();
            this.chkCustomeConnectionString = new System.Windows.Forms.CheckBox();
            this.pnlDataSourceContainer = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // lblSelectDataSource
            // 
            this.lblSelectDataSource.AutoSize = true;
            this.lblSelectDataSource.Location = new System.Drawing.Point(7, 14);
            this.lblSelectDataSource.Name = "lblSelectDataSource";
            this.lblSelectDataSource.Size = new System.Drawing.Size(94, 13);
            this.lblSelectDataSource.TabIndex = 0;
            this.lblSelectDataSource.Text = "Data Source Type";
            // 
            // cmbSelectDataSourceType
            // 
            this.cmbSelectDataSourceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSelectDataSourceType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbSelectDataSourceType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSelectDataSourceType.FormattingEnabled = true;
            this.cmbSelectDataSourceType.ItemHeight = 13;
            this.cmbSelectDataSourceType.Location = new System.Drawing.Point(130, 8);
            this.cmbSelectDataSourceType.Name = "cmbSelectDataSourceType";
            this.cmbSelectDataSourceType.Size = new System.Drawing.Size(270, 21);
            this.cmbSelectDataSourceType.TabIndex = 0;
            this.cmbSelectDataSourceType.SelectedIndexChanged += new System.EventHandler(this.cmbSelectDataSourceType_SelectedIndexChanged);
            // 
            // chkUseDsn
            // 
            this.chkUseDsn.AutoSize = true;
            this.chkUseDsn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkUseDsn.Location = new System.Drawing.Point(130, 45);
            this.chkUseDsn.Name = "chkUseDsn";
            this.chkUseDsn.Size = new System.Drawing.Size(116, 17);
            this.chkUseDsn.TabIndex = 1;
            this.chkUseDsn.Text = "I already have DSN";
            this.chkUseDsn.UseVisualStyleBackColor = true;
            this.chkUseDsn.CheckedChanged += new System.EventHandler(this.chkUseDsn_CheckedChanged);
            // 
            // chkCustomeConnectionString
            // 
            this.chkCustomeConnectionString.AutoSize = true;
            this.chkCustomeConnectionString.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkCustomeConnectionString.Location = new System.Drawing.Point(250, 45);
            this.chkCustomeConnectionString.Name = "chkCustomeConnectionString";
            this.chkCustomeConnectionString.Size = new System.Drawing.Size(145, 17);
            this.chkCustomeConnectionString.TabIndex = 2;
            this.chkCustomeConnectionString.Text = "Custom Connection String";
            this.chkCustomeConnectionString.UseVisualStyleBackColor = true;
            this.chkCustomeConnectionString.CheckedChanged += new System.EventHandler(this.chkUseDsn_CheckedChanged);
            // 
            // pnlDataSourceContainer
            // 
            this.pnlDataSourceContainer.Location = new System.Drawing.Point(10, 78);
            this.pnlDataSourceContainer.Name = "pnlDataSourceContainer";
            this.pnlDataSourceContainer.Size = new System.Drawing.Size(405, 335);
            this.pnlDataSourceContainer.TabIndex = 3;
            // 
            // ctrlConnectionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlDataSourceContainer);
            this.Controls.Add(this.chkCustomeConnectionString);
            this.Controls.Add(this.chkUseDsn);
            this.Controls.Add(this.cmbSelectDataSourceType);
            this.Controls.Add(this.lblSelectDataSource);
            this.Name = "ctrlConnectionControl";
            this.Size = new System.Drawing.Size(423, 416);
            this.VisibleChanged += new System.EventHandler(this.ctrlConnectionControl_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSelectDataSource;
        private System.Windows.Forms.ComboBox cmbSelectDataSourceType;
        private System.Windows.Forms.CheckBox chkUseDsn;
        private System.Windows.Forms.CheckBox chkCustomeConnectionString;
        private System.Windows.Forms.Panel pnlDataSourceContainer;
    }
}
