namespace WellaRia.ImportExportWizard
{
    partial class frmMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.tbcWelcomePage = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.grbExistingProject = new System.Windows.Forms.GroupBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.lblFileName = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.rbExistingProject = new System.Windows.Forms.RadioButton();
            this.rbNewProject = new System.Windows.Forms.RadioButton();
            this.pnlWellaRiaLogo = new System.Windows.Forms.Panel();
            this.tbcConnectionInfo = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lblOpenProjectPath = new System.Windows.Forms.Label();
            this.lblDestinationConnectionStringInfo = new System.Windows.Forms.Label();
            this.lblSourceConnectionInfo = new System.Windows.Forms.Label();
            this.tbcMappedTable = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lblProjectPath = new System.Windows.Forms.Label();
            this.pnlMappedTableContainer = new System.Windows.Forms.Panel();
            this.tbcMappedSummaryTable = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lblProjectPath2 = new System.Windows.Forms.Label();
            this.pnlMappedTableSummary = new System.Windows.Forms.Panel();
            this.tbcImportRecord = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lblProjectPath3 = new System.Windows.Forms.Label();
            this.pnlImportRecord = new System.Windows.Forms.Panel();
            this.tbcFinishPage = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lblProjectPath4 = new System.Windows.Forms.Label();
            this.pnlFinishPage = new System.Windows.Forms.Panel();
            this.ultraTabContainer = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.btnFinish = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnSettings = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.ctrlDestinationConnectionInfo = new ImportExportUtility.Control.ctrlConnectionControl();
            this.ctrlSourceConnectionInfo = new ImportExportUtility.Control.ctrlConnectionControl();
            this.ctrlFinishPage1 = new WellaRia.ImportExportWizard.Control.ctrlFinishPage();
            this.tbcWelcomePage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.grbExistingProject.SuspendLayout();
            this.tbcConnectionInfo.SuspendLayout();
            this.tbcMappedTable.SuspendLayout();
            this.tbcMappedSummaryTable.SuspendLayout();
            this.tbcImportRecord.SuspendLayout();
            this.tbcFinishPage.SuspendLayout();
            this.pnlFinishPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabContainer)).BeginInit();
            this.ultraTabContainer.SuspendLayout();
            this.ultraTabSharedControlsPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbcWelcomePage
            // 
            this.tbcWelcomePage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbcWelcomePage.Controls.Add(this.pictureBox1);
            this.tbcWelcomePage.Controls.Add(this.grbExistingProject);
            this.tbcWelcomePage.Controls.Add(this.rbExistingProject);
            this.tbcWelcomePage.Controls.Add(this.rbNewProject);
            this.tbcWelcomePage.Controls.Add(this.pnlWellaRiaLogo);
            this.tbcWelcomePage.Location = new System.Drawing.Point(0, 0);
            this.tbcWelcomePage.Name = "tbcWelcomePage";
            this.tbcWelcomePage.Size = new System.Drawing.Size(907, 605);
            this.tbcWelcomePage.Tag = "This is welcome page.";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 85);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(903, 330);
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // grbExistingProject
            // 
            this.grbExistingProject.Controls.Add(this.btnBrowse);
            this.grbExistingProject.Controls.Add(this.lblFileName);
            this.grbExistingProject.Controls.Add(this.txtFileName);
            this.grbExistingProject.Location = new System.Drawing.Point(20, 479);
            this.grbExistingProject.Name = "grbExistingProject";
            this.grbExistingProject.Size = new System.Drawing.Size(447, 54);
            this.grbExistingProject.TabIndex = 6;
            this.grbExistingProject.TabStop = false;
            // 
            // btnBrowse
            // 
            this.btnBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowse.Location = new System.Drawing.Point(386, 20);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(36, 23);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = ".....";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(18, 23);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(60, 13);
            this.lblFileName.TabIndex = 1;
            this.lblFileName.Text = "File Name :";
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(84, 20);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.ReadOnly = true;
            this.txtFileName.Size = new System.Drawing.Size(296, 20);
            this.txtFileName.TabIndex = 0;
            // 
            // rbExistingProject
            // 
            this.rbExistingProject.AutoSize = true;
            this.rbExistingProject.Location = new System.Drawing.Point(20, 456);
            this.rbExistingProject.Name = "rbExistingProject";
            this.rbExistingProject.Size = new System.Drawing.Size(219, 17);
            this.rbExistingProject.TabIndex = 5;
            this.rbExistingProject.Text = "Open Existing Import/Export Data Project";
            this.rbExistingProject.UseVisualStyleBackColor = true;
            this.rbExistingProject.CheckedChanged += new System.EventHandler(this.rbExistingProject_CheckedChanged);
            // 
            // rbNewProject
            // 
            this.rbNewProject.AutoSize = true;
            this.rbNewProject.Checked = true;
            this.rbNewProject.Location = new System.Drawing.Point(20, 432);
            this.rbNewProject.Name = "rbNewProject";
            this.rbNewProject.Size = new System.Drawing.Size(176, 17);
            this.rbNewProject.TabIndex = 4;
            this.rbNewProject.TabStop = true;
            this.rbNewProject.Text = "New Import/Export Data Project";
            this.rbNewProject.UseVisualStyleBackColor = true;
            // 
            // pnlWellaRiaLogo
            // 
            this.pnlWellaRiaLogo.BackColor = System.Drawing.Color.White;
            this.pnlWellaRiaLogo.Location = new System.Drawing.Point(1, 2);
            this.pnlWellaRiaLogo.Name = "pnlWellaRiaLogo";
            this.pnlWellaRiaLogo.Size = new System.Drawing.Size(904, 80);
            this.pnlWellaRiaLogo.TabIndex = 3;
            // 
            // tbcConnectionInfo
            // 
            this.tbcConnectionInfo.Controls.Add(this.lblOpenProjectPath);
            this.tbcConnectionInfo.Controls.Add(this.ctrlDestinationConnectionInfo);
            this.tbcConnectionInfo.Controls.Add(this.ctrlSourceConnectionInfo);
            this.tbcConnectionInfo.Controls.Add(this.lblDestinationConnectionStringInfo);
            this.tbcConnectionInfo.Controls.Add(this.lblSourceConnectionInfo);
            this.tbcConnectionInfo.Location = new System.Drawing.Point(-10000, -10000);
            this.tbcConnectionInfo.Name = "tbcConnectionInfo";
            this.tbcConnectionInfo.Size = new System.Drawing.Size(907, 605);
            // 
            // lblOpenProjectPath
            // 
            this.lblOpenProjectPath.AutoSize = true;
            this.lblOpenProjectPath.Location = new System.Drawing.Point(9, 592);
            this.lblOpenProjectPath.Name = "lblOpenProjectPath";
            this.lblOpenProjectPath.Size = new System.Drawing.Size(71, 13);
            this.lblOpenProjectPath.TabIndex = 11;
            this.lblOpenProjectPath.Text = "Project Path :";
            this.lblOpenProjectPath.Visible = false;
            // 
            // lblDestinationConnectionStringInfo
            // 
            this.lblDestinationConnectionStringInfo.AutoSize = true;
            this.lblDestinationConnectionStringInfo.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.lblDestinationConnectionStringInfo.Location = new System.Drawing.Point(458, 96);
            this.lblDestinationConnectionStringInfo.Name = "lblDestinationConnectionStringInfo";
            this.lblDestinationConnectionStringInfo.Size = new System.Drawing.Size(196, 25);
            this.lblDestinationConnectionStringInfo.TabIndex = 8;
            this.lblDestinationConnectionStringInfo.Text = "Destination Connection";
            // 
            // lblSourceConnectionInfo
            // 
            this.lblSourceConnectionInfo.AutoSize = true;
            this.lblSourceConnectionInfo.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSourceConnectionInfo.Location = new System.Drawing.Point(6, 96);
            this.lblSourceConnectionInfo.Name = "lblSourceConnectionInfo";
            this.lblSourceConnectionInfo.Size = new System.Drawing.Size(163, 25);
            this.lblSourceConnectionInfo.TabIndex = 7;
            this.lblSourceConnectionInfo.Text = "Source Connection";
            // 
            // tbcMappedTable
            // 
            this.tbcMappedTable.Controls.Add(this.lblProjectPath);
            this.tbcMappedTable.Controls.Add(this.pnlMappedTableContainer);
            this.tbcMappedTable.Location = new System.Drawing.Point(-10000, -10000);
            this.tbcMappedTable.Name = "tbcMappedTable";
            this.tbcMappedTable.Size = new System.Drawing.Size(907, 605);
            // 
            // lblProjectPath
            // 
            this.lblProjectPath.AutoSize = true;
            this.lblProjectPath.Location = new System.Drawing.Point(9, 592);
            this.lblProjectPath.Name = "lblProjectPath";
            this.lblProjectPath.Size = new System.Drawing.Size(71, 13);
            this.lblProjectPath.TabIndex = 6;
            this.lblProjectPath.Text = "Project Path :";
            this.lblProjectPath.Visible = false;
            // 
            // pnlMappedTableContainer
            // 
            this.pnlMappedTableContainer.Location = new System.Drawing.Point(3, 85);
            this.pnlMappedTableContainer.Name = "pnlMappedTableContainer";
            this.pnlMappedTableContainer.Size = new System.Drawing.Size(899, 486);
            this.pnlMappedTableContainer.TabIndex = 5;
            // 
            // tbcMappedSummaryTable
            // 
            this.tbcMappedSummaryTable.Controls.Add(this.lblProjectPath2);
            this.tbcMappedSummaryTable.Controls.Add(this.pnlMappedTableSummary);
            this.tbcMappedSummaryTable.Location = new System.Drawing.Point(-10000, -10000);
            this.tbcMappedSummaryTable.Name = "tbcMappedSummaryTable";
            this.tbcMappedSummaryTable.Size = new System.Drawing.Size(907, 605);
            // 
            // lblProjectPath2
            // 
            this.lblProjectPath2.AutoSize = true;
            this.lblProjectPath2.Location = new System.Drawing.Point(9, 592);
            this.lblProjectPath2.Name = "lblProjectPath2";
            this.lblProjectPath2.Size = new System.Drawing.Size(71, 13);
            this.lblProjectPath2.TabIndex = 7;
            this.lblProjectPath2.Text = "Project Path :";
            this.lblProjectPath2.Visible = false;
            // 
            // pnlMappedTableSummary
            // 
            this.pnlMappedTableSummary.Location = new System.Drawing.Point(3, 85);
            this.pnlMappedTableSummary.Name = "pnlMappedTableSummary";
            this.pnlMappedTableSummary.Size = new System.Drawing.Size(899, 488);
            this.pnlMappedTableSummary.TabIndex = 6;
            // 
            // tbcImportRecord
            // 
            this.tbcImportRecord.Controls.Add(this.lblProjectPath3);
            this.tbcImportRecord.Controls.Add(this.pnlImportRecord);
            this.tbcImportRecord.Location = new System.Drawing.Point(-10000, -10000);
            this.tbcImportRecord.Name = "tbcImportRecord";
            this.tbcImportRecord.Size = new System.Drawing.Size(907, 605);
            // 
            // lblProjectPath3
            // 
            this.lblProjectPath3.AutoSize = true;
            this.lblProjectPath3.Location = new System.Drawing.Point(9, 592);
            this.lblProjectPath3.Name = "lblProjectPath3";
            this.lblProjectPath3.Size = new System.Drawing.Size(71, 13);
            this.lblProjectPath3.TabIndex = 6;
            this.lblProjectPath3.Text = "Project Path :";
            this.lblProjectPath3.Visible = false;
            // 
            // pnlImportRecord
            // 
            this.pnlImportRecord.Location = new System.Drawing.Point(3, 85);
            this.pnlImportRecord.Name = "pnlImportRecord";
            this.pnlImportRecord.Size = new System.Drawing.Size(899, 492);
            this.pnlImportRecord.TabIndex = 5;
            // 
            // tbcFinishPage
            // 
            this.tbcFinishPage.Controls.Add(this.lblProjectPath4);
            this.tbcFinishPage.Controls.Add(this.pnlFinishPage);
            this.tbcFinishPage.Location = new System.Drawing.Point(-10000, -10000);
            this.tbcFinishPage.Name = "tbcFinishPage";
            this.tbcFinishPage.Size = new System.Drawing.Size(907, 605);
            // 
            // lblProjectPath4
            // 
            this.lblProjectPath4.AutoSize = true;
            this.lblProjectPath4.Location = new System.Drawing.Point(9, 592);
            this.lblProjectPath4.Name = "lblProjectPath4";
            this.lblProjectPath4.Size = new System.Drawing.Size(71, 13);
            this.lblProjectPath4.TabIndex = 4;
            this.lblProjectPath4.Text = "Project Path :";
            this.lblProjectPath4.Visible = false;
            // 
            // pnlFinishPage
            // 
            this.pnlFinishPage.Controls.Add(this.ctrlFinishPage1);
            this.pnlFinishPage.Location = new System.Drawing.Point(3, 88);
            this.pnlFinishPage.Name = "pnlFinishPage";
            this.pnlFinishPage.Size = new System.Drawing.Size(899, 487);
            this.pnlFinishPage.TabIndex = 0;
            // 
            // ultraTabContainer
            // 
            this.ultraTabContainer.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabContainer.Controls.Add(this.tbcWelcomePage);
            this.ultraTabContainer.Controls.Add(this.tbcConnectionInfo);
            this.ultraTabContainer.Controls.Add(this.tbcMappedTable);
            this.ultraTabContainer.Controls.Add(this.tbcMappedSummaryTable);
            this.ultraTabContainer.Controls.Add(this.tbcImportRecord);
            this.ultraTabContainer.Controls.Add(this.tbcFinishPage);
            this.ultraTabContainer.Location = new System.Drawing.Point(0, 1);
            this.ultraTabContainer.Name = "ultraTabContainer";
            this.ultraTabContainer.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.pnlWellaRiaLogo});
            this.ultraTabContainer.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabContainer.Size = new System.Drawing.Size(907, 605);
            this.ultraTabContainer.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
            this.ultraTabContainer.TabIndex = 0;
            ultraTab1.TabPage = this.tbcWelcomePage;
            ultraTab1.Text = "tab1";
            ultraTab2.TabPage = this.tbcConnectionInfo;
            ultraTab2.Text = "tab2";
            ultraTab3.TabPage = this.tbcMappedTable;
            ultraTab3.Text = "tab3";
            ultraTab4.TabPage = this.tbcMappedSummaryTable;
            ultraTab4.Text = "tab4";
            ultraTab6.TabPage = this.tbcImportRecord;
            ultraTab6.Text = "tab6";
            ultraTab5.TabPage = this.tbcFinishPage;
            ultraTab5.Text = "tab5";
            this.ultraTabContainer.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab6,
            ultraTab5});
            this.ultraTabContainer.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2007;
            this.ultraTabContainer.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabContainer_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Controls.Add(this.pnlWellaRiaLogo);
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(907, 605);
            // 
            // btnFinish
            // 
            this.btnFinish.Enabled = false;
            this.btnFinish.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFinish.Location = new System.Drawing.Point(820, 612);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(76, 31);
            this.btnFinish.TabIndex = 6;
            this.btnFinish.Tag = "Click on Finish button to Finish process.";
            this.btnFinish.Text = "&Finish";
            this.btnFinish.UseVisualStyleBackColor = true;
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            this.btnFinish.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.btnHelp_HelpRequested);
            // 
            // btnNext
            // 
            this.btnNext.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.Image = global::WellaRia.ImportExportWizard.Properties.Resources.media_seek_forward;
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNext.Location = new System.Drawing.Point(738, 612);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(76, 31);
            this.btnNext.TabIndex = 5;
            this.btnNext.Tag = "Click on Next button to move forward.";
            this.btnNext.Text = "&Next";
            this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            this.btnNext.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.btnHelp_HelpRequested);
            // 
            // btnSettings
            // 
            this.btnSettings.CausesValidation = false;
            this.btnSettings.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSettings.Image = global::WellaRia.ImportExportWizard.Properties.Resources.settings;
            this.btnSettings.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSettings.Location = new System.Drawing.Point(94, 612);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(89, 31);
            this.btnSettings.TabIndex = 2;
            this.btnSettings.Tag = "Click on Settings button to change configuration.";
            this.btnSettings.Text = "&Settings";
            this.btnSettings.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSettings.UseVisualStyleBackColor = true;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            this.btnSettings.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.btnHelp_HelpRequested);
            // 
            // btnHelp
            // 
            this.btnHelp.CausesValidation = false;
            this.btnHelp.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp.Image")));
            this.btnHelp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHelp.Location = new System.Drawing.Point(12, 612);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(76, 31);
            this.btnHelp.TabIndex = 1;
            this.btnHelp.Tag = "You can click Help button to see document related with Import Export Utility help.";
            this.btnHelp.Text = "&Help";
            this.btnHelp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            this.btnHelp.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.btnHelp_HelpRequested);
            // 
            // btnCancel
            // 
            this.btnCancel.CausesValidation = false;
            this.btnCancel.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Image = global::WellaRia.ImportExportWizard.Properties.Resources.gnome_process_stop;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(555, 612);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 31);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Tag = "Close on Cancel button to close application.";
            this.btnCancel.Text = "&Close";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.btnHelp_HelpRequested);
            // 
            // btnPrevious
            // 
            this.btnPrevious.CausesValidation = false;
            this.btnPrevious.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrevious.Image = global::WellaRia.ImportExportWizard.Properties.Resources.media_skip_backward;
            this.btnPrevious.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrevious.Location = new System.Drawing.Point(637, 612);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(95, 31);
            this.btnPrevious.TabIndex = 4;
            this.btnPrevious.Tag = "Click on Previous button to move back.";
            this.btnPrevious.Text = "&Previous";
            this.btnPrevious.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            this.btnPrevious.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.btnHelp_HelpRequested);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog";
            // 
            // ctrlDestinationConnectionInfo
            // 
            this.ctrlDestinationConnectionInfo.IsSource = false;
            this.ctrlDestinationConnectionInfo.Location = new System.Drawing.Point(463, 124);
            this.ctrlDestinationConnectionInfo.Name = "ctrlDestinationConnectionInfo";
            this.ctrlDestinationConnectionInfo.Size = new System.Drawing.Size(423, 403);
            this.ctrlDestinationConnectionInfo.TabIndex = 10;
            // 
            // ctrlSourceConnectionInfo
            // 
            this.ctrlSourceConnectionInfo.IsSource = true;
            this.ctrlSourceConnectionInfo.Location = new System.Drawing.Point(11, 124);
            this.ctrlSourceConnectionInfo.Name = "ctrlSourceConnectionInfo";
            this.ctrlSourceConnectionInfo.Size = new System.Drawing.Size(423, 403);
            this.ctrlSourceConnectionInfo.TabIndex = 9;
            // 
            // ctrlFinishPage1
            // 
            this.ctrlFinishPage1.Location = new System.Drawing.Point(10, 13);
            this.ctrlFinishPage1.Name = "ctrlFinishPage1";
            this.ctrlFinishPage1.Size = new System.Drawing.Size(877, 454);
            this.ctrlFinishPage1.TabIndex = 0;
            // 
            // frmMain
            // 
            this.AcceptButton = this.btnNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(908, 650);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.ultraTabContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WellaRia Import Export Utility";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.tbcWelcomePage.ResumeLayout(false);
            this.tbcWelcomePage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.grbExistingProject.ResumeLayout(false);
            this.grbExistingProject.PerformLayout();
            this.tbcConnectionInfo.ResumeLayout(false);
            this.tbcConnectionInfo.PerformLayout();
            this.tbcMappedTable.ResumeLayout(false);
            this.tbcMappedTable.PerformLayout();
            this.tbcMappedSummaryTable.ResumeLayout(false);
            this.tbcMappedSummaryTable.PerformLayout();
            this.tbcImportRecord.ResumeLayout(false);
            this.tbcImportRecord.PerformLayout();
            this.tbcFinishPage.ResumeLayout(false);
            this.tbcFinishPage.PerformLayout();
            this.pnlFinishPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabContainer)).EndInit();
            this.ultraTabContainer.ResumeLayout(false);
            this.ultraTabSharedControlsPage1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tbcWelcomePage;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tbcConnectionInfo;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tbcMappedTable;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tbcMappedSummaryTable;
        private System.Windows.Forms.Button btnFinish;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Label lblDestinationConnectionStringInfo;
        private System.Windows.Forms.Label lblSourceConnectionInfo;
        private System.Windows.Forms.Panel pnlMappedTableContainer;
        private System.Windows.Forms.Panel pnlMappedTableSummary;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tbcImportRecord;
        private System.Windows.Forms.Panel pnlImportRecord;
        private ImportExportUtility.Control.ctrlConnectionControl ctrlDestinationConnectionInfo;
        private ImportExportUtility.Control.ctrlConnectionControl ctrlSourceConnectionInfo;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tbcFinishPage;
        private System.Windows.Forms.Panel pnlFinishPage;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Panel pnlWellaRiaLogo;
        private WellaRia.ImportExportWizard.Control.ctrlFinishPage ctrlFinishPage1;
        internal Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabContainer;
        private System.Windows.Forms.RadioButton rbExistingProject;
        private System.Windows.Forms.RadioButton rbNewProject;
        private System.Windows.Forms.GroupBox grbExistingProject;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Label lblOpenProjectPath;
        private System.Windows.Forms.Label lblProjectPath;
        private System.Windows.Forms.Label lblProjectPath2;
        private System.Windows.Forms.Label lblProjectPath3;
        private System.Windows.Forms.Label lblProjectPath4;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
