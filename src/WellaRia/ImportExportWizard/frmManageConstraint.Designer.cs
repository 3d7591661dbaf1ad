namespace WellaRia.ImportExportWizard {
    partial class frmManageConstraint {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmManageConstraint));
            this.btnApply = new System.Windows.Forms.Button();
            this.listBoxColumn = new System.Windows.Forms.ListBox();
            this.pnlCheckBoxContainer = new System.Windows.Forms.Panel();
            this.gpbIdentityInfo = new System.Windows.Forms.GroupBox();
            this.lblIncrement = new System.Windows.Forms.Label();
            this.lblSeed = new System.Windows.Forms.Label();
            this.txtIncrement = new System.Windows.Forms.TextBox();
            this.chkIdentityKey = new System.Windows.Forms.CheckBox();
            this.txtSeed = new System.Windows.Forms.TextBox();
            this.chkNullable = new System.Windows.Forms.CheckBox();
            this.chkUniqueKey = new System.Windows.Forms.CheckBox();
            this.chkPrimaryKey = new System.Windows.Forms.CheckBox();
            this.lblTableName = new System.Windows.Forms.Label();
            this.lblColumnList = new System.Windows.Forms.Label();
            this.lblConstraintInfo = new System.Windows.Forms.Label();
            this.pnlCheckBoxContainer.SuspendLayout();
            this.gpbIdentityInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(311, 220);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 2;
            this.btnApply.Text = "&Close";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // listBoxColumn
            // 
            this.listBoxColumn.FormattingEnabled = true;
            this.listBoxColumn.Location = new System.Drawing.Point(11, 50);
            this.listBoxColumn.Name = "listBoxColumn";
            this.listBoxColumn.Size = new System.Drawing.Size(169, 160);
            this.listBoxColumn.Sorted = true;
            this.listBoxColumn.TabIndex = 0;
            this.listBoxColumn.SelectedIndexChanged += new System.EventHandler(this.listBoxColumn_SelectedIndexChanged);
            // 
            // pnlCheckBoxContainer
            // 
            this.pnlCheckBoxContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlCheckBoxContainer.Controls.Add(this.gpbIdentityInfo);
            this.pnlCheckBoxContainer.Controls.Add(this.chkNullable);
            this.pnlCheckBoxContainer.Controls.Add(this.chkUniqueKey);
            this.pnlCheckBoxContainer.Controls.Add(this.chkPrimaryKey);
            this.pnlCheckBoxContainer.Location = new System.Drawing.Point(196, 50);
            this.pnlCheckBoxContainer.Name = "pnlCheckBoxContainer";
            this.pnlCheckBoxContainer.Size = new System.Drawing.Size(190, 160);
            this.pnlCheckBoxContainer.TabIndex = 1;
            this.pnlCheckBoxContainer.Validating += new System.ComponentModel.CancelEventHandler(this.pnlCheckBoxContainer_Validating);
            // 
            // gpbIdentityInfo
            // 
            this.gpbIdentityInfo.Controls.Add(this.lblIncrement);
            this.gpbIdentityInfo.Controls.Add(this.lblSeed);
            this.gpbIdentityInfo.Controls.Add(this.txtIncrement);
            this.gpbIdentityInfo.Controls.Add(this.chkIdentityKey);
            this.gpbIdentityInfo.Controls.Add(this.txtSeed);
            this.gpbIdentityInfo.Location = new System.Drawing.Point(3, 53);
            this.gpbIdentityInfo.Name = "gpbIdentityInfo";
            this.gpbIdentityInfo.Size = new System.Drawing.Size(177, 60);
            this.gpbIdentityInfo.TabIndex = 2;
            this.gpbIdentityInfo.TabStop = false;
            // 
            // lblIncrement
            // 
            this.lblIncrement.AutoSize = true;
            this.lblIncrement.Location = new System.Drawing.Point(117, 12);
            this.lblIncrement.Name = "lblIncrement";
            this.lblIncrement.Size = new System.Drawing.Size(54, 13);
            this.lblIncrement.TabIndex = 7;
            this.lblIncrement.Text = "Increment";
            // 
            // lblSeed
            // 
            this.lblSeed.AutoSize = true;
            this.lblSeed.Location = new System.Drawing.Point(65, 12);
            this.lblSeed.Name = "lblSeed";
            this.lblSeed.Size = new System.Drawing.Size(32, 13);
            this.lblSeed.TabIndex = 6;
            this.lblSeed.Text = "Seed";
            // 
            // txtIncrement
            // 
            this.txtIncrement.Enabled = false;
            this.txtIncrement.Location = new System.Drawing.Point(120, 28);
            this.txtIncrement.MaxLength = 5;
            this.txtIncrement.Name = "txtIncrement";
            this.txtIncrement.ShortcutsEnabled = false;
            this.txtIncrement.Size = new System.Drawing.Size(50, 20);
            this.txtIncrement.TabIndex = 2;
            this.txtIncrement.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSeed_KeyPress);
            this.txtIncrement.Validating += new System.ComponentModel.CancelEventHandler(this.txtIncrement_Validating);
            // 
            // chkIdentityKey
            // 
            this.chkIdentityKey.AutoSize = true;
            this.chkIdentityKey.Location = new System.Drawing.Point(5, 29);
            this.chkIdentityKey.Name = "chkIdentityKey";
            this.chkIdentityKey.Size = new System.Drawing.Size(60, 17);
            this.chkIdentityKey.TabIndex = 0;
            this.chkIdentityKey.Text = "Identity";
            this.chkIdentityKey.UseVisualStyleBackColor = true;
            this.chkIdentityKey.CheckedChanged += new System.EventHandler(this.chkIdentityKey_CheckedChanged);
            this.chkIdentityKey.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkIdentityKey_MouseDown);
            // 
            // txtSeed
            // 
            this.txtSeed.Enabled = false;
            this.txtSeed.Location = new System.Drawing.Point(68, 28);
            this.txtSeed.MaxLength = 5;
            this.txtSeed.Name = "txtSeed";
            this.txtSeed.ShortcutsEnabled = false;
            this.txtSeed.Size = new System.Drawing.Size(44, 20);
            this.txtSeed.TabIndex = 1;
            this.txtSeed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSeed_KeyPress);
            // 
            // chkNullable
            // 
            this.chkNullable.AutoSize = true;
            this.chkNullable.Location = new System.Drawing.Point(8, 126);
            this.chkNullable.Name = "chkNullable";
            this.chkNullable.Size = new System.Drawing.Size(75, 17);
            this.chkNullable.TabIndex = 3;
            this.chkNullable.Text = "Is Nullable";
            this.chkNullable.UseVisualStyleBackColor = true;
            this.chkNullable.CheckedChanged += new System.EventHandler(this.chkUniqueKey_CheckedChanged);
            this.chkNullable.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkPrimaryKey_MouseDown);
            // 
            // chkUniqueKey
            // 
            this.chkUniqueKey.AutoSize = true;
            this.chkUniqueKey.Location = new System.Drawing.Point(8, 31);
            this.chkUniqueKey.Name = "chkUniqueKey";
            this.chkUniqueKey.Size = new System.Drawing.Size(81, 17);
            this.chkUniqueKey.TabIndex = 1;
            this.chkUniqueKey.Text = "Unique Key";
            this.chkUniqueKey.UseVisualStyleBackColor = true;
            this.chkUniqueKey.CheckedChanged += new System.EventHandler(this.chkUniqueKey_CheckedChanged);
            this.chkUniqueKey.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkPrimaryKey_MouseDown);
            // 
            // chkPrimaryKey
            // 
            this.chkPrimaryKey.AutoSize = true;
            this.chkPrimaryKey.Location = new System.Drawing.Point(8, 5);
            this.chkPrimaryKey.Name = "chkPrimaryKey";
            this.chkPrimaryKey.Size = new System.Drawing.Size(81, 17);
            this.chkPrimaryKey.TabIndex = 0;
            this.chkPrimaryKey.Text = "Primary Key";
            this.chkPrimaryKey.UseVisualStyleBackColor = true;
            this.chkPrimaryKey.CheckedChanged += new System.EventHandler(this.chkPrimaryKey_CheckedChanged);
            this.chkPrimaryKey.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkPrimaryKey_MouseDown);
            // 
            // lblTableName
            // 
            this.lblTableName.AutoSize = true;
            this.lblTableName.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTableName.Location = new System.Drawing.Point(8, 9);
            this.lblTableName.Name = "lblTableName";
            this.lblTableName.Size = new System.Drawing.Size(39, 16);
            this.lblTableName.TabIndex = 4;
            this.lblTableName.Text = "label1";
            // 
            // lblColumnList
            // 
            this.lblColumnList.AutoSize = true;
            this.lblColumnList.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblColumnList.Location = new System.Drawing.Point(8, 31);
            this.lblColumnList.Name = "lblColumnList";
            this.lblColumnList.Size = new System.Drawing.Size(62, 16);
            this.lblColumnList.TabIndex = 5;
            this.lblColumnList.Text = "Column List";
            // 
            // lblConstraintInfo
            // 
            this.lblConstraintInfo.AutoSize = true;
            this.lblConstraintInfo.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConstraintInfo.Location = new System.Drawing.Point(193, 31);
            this.lblConstraintInfo.Name = "lblConstraintInfo";
            this.lblConstraintInfo.Size = new System.Drawing.Size(75, 16);
            this.lblConstraintInfo.TabIndex = 6;
            this.lblConstraintInfo.Text = "Constraint Info";
            // 
            // frmManageConstraint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(398, 252);
            this.Controls.Add(this.lblConstraintInfo);
            this.Controls.Add(this.lblColumnList);
            this.Controls.Add(this.lblTableName);
            this.Controls.Add(this.pnlCheckBoxContainer);
            this.Controls.Add(this.listBoxColumn);
            this.Controls.Add(this.btnApply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmManageConstraint";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Manage Constraint";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmManageConstraint_FormClosing);
            this.Load += new System.EventHandler(this.frmManageConstraint_Load);
            this.pnlCheckBoxContainer.ResumeLayout(false);
            this.pnlCheckBoxContainer.PerformLayout();
            this.gpbIdentityInfo.ResumeLayout(false);
            this.gpbIdentityInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.ListBox listBoxColumn;
        private System.Windows.Forms.Panel pnlCheckBoxContainer;
        private System.Windows.Forms.CheckBox chkNullable;
        private System.Windows.Forms.CheckBox chkUniqueKey;
        private System.Windows.Forms.CheckBox chkPrimaryKey;
        private System.Windows.Forms.Label lblTableName;
        private System.Windows.Forms.Label lblColumnList;
        private System.Windows.Forms.Label lblConstraintInfo;
        private System.Windows.Forms.CheckBox chkIdentityKey;
        private System.Windows.Forms.TextBox txtIncrement;
        private System.Windows.Forms.TextBox txtSeed;
        private System.Windows.Forms.GroupBox gpbIdentityInfo;
        private System.Windows.Forms.Label lblIncrement;
        private System.Windows.Forms.Label lblSeed;
    }
}
