namespace WellaRia.ImportExportWizard.Control
{
    partial class ctrlShowMappedTable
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
            this.tvwMappedTable = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // tvwMappedTable
            // 
            this.tvwMappedTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwMappedTable.HideSelection = false;
            this.tvwMappedTable.Location = new System.Drawing.Point(0, 0);
            this.tvwMappedTable.Name = "tvwMappedTable";
            this.tvwMappedTable.Size = new System.Drawing.Size(577, 301);
            this.tvwMappedTable.TabIndex = 0;
            // 
            // ctrlShowMappedTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tvwMappedTable);
            this.Name = "ctrlShowMappedTable";
            this.Size = new System.Drawing.Size(577, 301);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView tvwMappedTable;
    }
}
