/*
 * Runs a six-page wizard: welcome, connections, table mapping, mapping summary, import and finish,
 * with shared state kept in globalClass. Next checks the page being left before it moves on. The
 * SelectedTabChanged handler then sets Previous and Next and builds each page's content control.
 * It rebuilds the mapping control only when IsDataSourceChanged finds that the connections differ
 * from the values the form holds in its own fields. The welcome page can open a saved .mie project
 * instead, which fills both connection descriptions from fixed child positions in its XML and
 * moves on. Closing from any later page offers to save, and outside code can call the
 * Invoke-guarded methods to lock the buttons and enable Finish.
 */
#region namespace used in system and  to manage application data flow etc

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using ImportExportUtility.Class;
using WellaRia.ImportExportWizard.Class;
using WellaRia.ImportExportWizard.Control;

using ImportExportUtility.Control;
using Infragistics.Win.UltraWinTabControl;

#endregion

namespace WellaRia.ImportExportWizard
{
    /// <summary>
    /// This form is startup form, to handle whole application toward source and destination data.
    /// </summary>
    public partial class frmMain : System.Windows.Forms.Form
    {
        #region Local Variables

        /// <summary>
        /// Mapping control used when the destination is not a flat file, or is an XML file. It is
        /// null until the mapping page is first shown with such a destination, and it is replaced
        /// whenever IsDataSourceChanged(1) reports a change.
        /// </summary>
        ctrlTableBinding tableBinding1;
        /// <summary>
        /// Mapping control for flat-file destinations other than XML. IsDataSourceChanged(2)
        /// returns true while this is null, so the tab handler always creates it before it is
        /// focused.
        /// </summary>
        ctrlFlatDataSourceMapping tableBinding2;

        /// <summary>
        /// Connection info as globalClass held it when last taken: on Next from the connection
        /// page, on Previous, after opening a project, and in save. IsDataSourceChanged compares
        /// these fields with globalClass's current values to decide whether the mapping page must
        /// be rebuilt.
        /// </summary>
        structConnectionInfo sourceConnectionInfo;
        structConnectionInfo destinationConnectionInfo;

        /// <summary>
        /// Created the first time the import page is selected and kept for the life of the form, so
        /// going back and forward does not recreate it. btnSettings_Click passes new settings to it
        /// once it exists.
        /// </summary>
        ctrlImportRecordProgressView importRecordProgressView;
        bool IsFinishClick = false;
        #endregion

        #region Constructor

        /// <summary>
        /// Initialize variable required to startup.
        /// </summary>
        public frmMain()
        {
            // Must run first, because every line below uses controls that the designer creates.
            InitializeComponent();

            // Makes this instance reachable through globalClass by code outside the form.
            globalClass.globalForm = this;

            // The existing-project group stays hidden until rbExistingProject is checked;
            // rbNewProject starts checked.
            grbExistingProject.Visible = false;

            // Both flags start false. With IsRestart false, frmMain_FormClosing offers to save;
            // with IsChanged false, save() asks nothing until something sets it.
            globalClass.IsRestart = false;
            globalClass.IsChanged = false;
        }

        #endregion
         
        #region public delegate methods

        /// <summary>
        /// Disables Cancel, Finish, Next and Previous, and leaves Help and Settings alone. Each
        /// control is checked with InvokeRequired and, when called off the UI thread, is set
        /// through Invoke, so this method works from a worker thread as well as from the UI thread.
        /// </summary>
        internal void DisableAllButton()
        {
            if (btnCancel.InvokeRequired == true)
            {
                // Invoke waits until the UI thread has run the delegate, so each button is already
                // disabled when the next check starts.
                btnCancel.Invoke(new MethodInvoker(delegate
                {
                    btnCancel.Enabled = false;
                }));
            }
            else
            {
                btnCancel.Enabled = false;
            }

            if (btnFinish.InvokeRequired == true)
            {
                btnFinish.Invoke(new MethodInvoker(delegate
                {
                    btnFinish.Enabled = false;
                }));
            }
            else
            {
                btnFinish.Enabled = false;
            }

            if (btnNext.InvokeRequired == true)
            {
                btnNext.Invoke(new MethodInvoker(delegate
                {
                    btnNext.Enabled = false;
                }));
            }
            else
            {
                btnNext.Enabled = false;
            }

            if (btnPrevious.InvokeRequired == true)
            {
                btnPrevious.Invoke(new MethodInvoker(delegate
                {
                    btnPrevious.Enabled = false;
                }));
            }
            else
            {
                btnPrevious.Enabled = false; 
            }
        }

        /// <summary>
        /// Moves the wizard one tab forward and then leaves only Finish and Help enabled. Order
        /// matters here. Selecting the next tab raises SelectedTabChanged, whose
        /// changeWizardButtonStatus turns Next and Previous back on, so DisableAllButton has to
        /// follow the move. Finish has to be enabled after DisableAllButton, or that call would
        /// turn it off again.
        /// </summary>
        internal void EnableFinishStep()
        {
            if (ultraTabContainer.InvokeRequired == true)
            {
                ultraTabContainer.Invoke(new MethodInvoker(delegate
                {
                    ultraTabContainer.PerformAction(UltraTabControlAction.SelectNextTab);
                }));
            }
            else
            {
                ultraTabContainer.PerformAction(UltraTabControlAction.SelectNextTab);
            }

            DisableAllButton();

            if (btnFinish.InvokeRequired == true)
            {
                btnFinish.Invoke(new MethodInvoker(delegate
                {
                    btnFinish.Enabled = true;
                }));
            }
            else
            {
                btnFinish.Enabled = true; 
            }

            if (btnHelp.InvokeRequired == true)
            {
                btnHelp.Invoke(new MethodInvoker(delegate
                {
                    btnHelp.Enabled = true;
                }));
            }
            else
            {
                btnHelp.Enabled = true;
            }
        }

        /// <summary>
        /// Sets Help, Settings, Cancel, Next and Previous to the same state and does not touch
        /// Finish. Unlike the two methods above it has no Invoke guard, so it must be called on the
        /// UI thread.
        /// </summary>
        internal void EnableDisableWizardButton(bool EnableStatus)
        {
            btnHelp.Enabled = EnableStatus;
            btnSettings.Enabled = EnableStatus;
            btnCancel.Enabled = EnableStatus;

            btnNext.Enabled = EnableStatus;
            btnPrevious.Enabled = EnableStatus;
        }

        #endregion  
        
        #region private methods

        /// <summary>
        /// performNavigation used to navigation in different step of wizard.
        /// </summary>
        /// <param name="tempButton"></param>
        private void performNavigation(Button tempButton)
        {
            // Matches on the control's Name, ignoring case, so only Next and Previous move the
            // wizard and any other button does nothing. The tab actions step to the neighbouring
            // tab in Tabs order: welcome, connection, mapping, summary, import, finish.
            if (tempButton.Name.Equals(btnNext.Name, StringComparison.OrdinalIgnoreCase))
            {
                ultraTabContainer.PerformAction(UltraTabControlAction.SelectNextTab);
            }
            if (tempButton.Name.Equals(btnPrevious.Name, StringComparison.OrdinalIgnoreCase))
            {
                ultraTabContainer.PerformAction(UltraTabControlAction.SelectPreviousTab);
            }
        }

        /// <summary>
        /// Change wizard next and previous button status according too currently selected tab.
        /// If wizard step is first step then disable previous step.
        /// If wizard step is last step then disable Next button.
        /// </summary>
        private void changeWizardButtonStatus()
        {
            // Traced with the six tabs: MaxIndex is 4, and CurrentIndex is 4 minus the active
            // tab's index. Welcome (0) gives 4, the MaxIndex branch, so Previous is off and Next
            // is on. Import (4) gives 0, so Previous is on and Next is off. Connection, mapping
            // and summary (1 to 3) give 3 to 1, and the finish page (5) gives -1; all of these
            // take the last branch, which enables both buttons.
            int MaxIndex = ultraTabContainer.Tabs.Count - 2;
            int CurrentIndex = MaxIndex - ultraTabContainer.ActiveTab.Index;

            if (CurrentIndex == 0)
            {
                btnPrevious.Enabled = true;
                btnNext.Enabled = false;
            }
            else if (CurrentIndex == MaxIndex)
            {
                btnPrevious.Enabled = false; 
                btnNext.Enabled = true;
            }
            else
            {
                btnPrevious.Enabled = true; 
                btnNext.Enabled = true;
            }
        }

        #endregion

        #region User Interface events

        /// <summary>
        /// Close raises frmMain_FormClosing, which may offer to save the project first.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }


        /// <summary>
        /// Checks the page being left and only then moves forward. Every failed check resets the
        /// cursor and returns, so the wizard stays on the current page.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            string Message = string.Empty;
            this.Cursor = Cursors.WaitCursor;

            bool IsContinue = true;

            // Leaving the welcome page loads the stored login and configuration tables into
            // globalClass for the later pages.
            if (ultraTabContainer.SelectedTab.TabPage.Name.Equals(tbcWelcomePage.Name))
            {
                loadUserLoginInfo();
            }

            //When user clicked on Next Button on connection info page then validate connection info. 
            if (ultraTabContainer.SelectedTab.TabPage.Name.Equals(tbcConnectionInfo.Name))
            {
                // Taken before the two validations run. The mapping page later compares
                // globalClass's values from this moment with the values it holds when that page is
                // shown.
                sourceConnectionInfo = globalClass.sourceConnectionInfo;
                destinationConnectionInfo = globalClass.destinationConnectionInfo;

                // The source is checked first; if it fails, the destination is not checked at all.
                if (ctrlSourceConnectionInfo.validateConnectionInfo()==false)
                {
                    this.Cursor = Cursors.Default;
                    return;
                }

                if (ctrlDestinationConnectionInfo.validateConnectionInfo() == false)
                {
                    this.Cursor = Cursors.Default;
                    return;
                }

                // An XML source file is test-read into a throwaway DataSet. Any exception is
                // reported as an invalid format and clears IsContinue, so the move at the end is
                // skipped while the cursor is still reset. Other file types and non-file sources
                // skip the read.
                System.Data.DataSet tempDataSet=new System.Data.DataSet();

                try
                {
                    if (globalClass.sourceConnectionInfo.fileType == enumFileType.XML)
                    {
                        tempDataSet.ReadXml(globalClass.sourceConnectionInfo.FilePath);
                    }
                }
                catch
                {
                    MessageBox.Show("Invalid file format!","WellaRia Import/Export Utility",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);

                    IsContinue = false;
                }
                finally
                {
                    tempDataSet.Dispose();
                }
            }

            //On Table Mapping page validating mapping information.
            if (ultraTabContainer.SelectedTab.TabPage.Name.Equals(tbcMappedTable.Name))
            {
                // Only a binding control that is visible is asked to bind. Both fields can be set
                // after the destination type has changed, because the panel clear leaves the older
                // field in place.
                if (tableBinding1 != null)
                {
                    if (tableBinding1.Visible == true)
                    {
                        if (tableBinding1.bindAllDestinationTable() == false)
                        {
                            this.Cursor = Cursors.Default;
                            return;
                        }
                    }
                }

                if (tableBinding2 != null)
                {
                    if (tableBinding2.Visible)
                    {
                        if (tableBinding2.bindAllDestinationTable() == false)
                        {
                            this.Cursor = Cursors.Default;
                            return;
                        }
                    }
                }

                // Even after a successful bind, this page cannot be left while the global mapping
                // collection is empty; at least one mapped table is required.
                if (globalClass.globalMappedTableCollection.Count <= 0)
                {
                    this.Cursor = Cursors.Default;

                    MessageBox.Show("You did not mapped any table.", "Message from Import Export Utility.",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
                }
            }

            // Here sender is btnNext, so performNavigation selects the next tab, which raises
            // SelectedTabChanged to build the new page.
            if (IsContinue)
            {
                performNavigation(sender as Button);
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Previous runs no validation. It refreshes the stored connection fields from globalClass
        /// before stepping back, so a later return to the mapping page compares against the current
        /// values.
        /// </summary>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            sourceConnectionInfo = globalClass.sourceConnectionInfo;
            destinationConnectionInfo = globalClass.destinationConnectionInfo;

            performNavigation(sender as Button);
        }




        /// <summary>
        /// Decides whether the mapping page must be rebuilt. It returns true when there is no
        /// mapped collection yet, when either side's source type is None, when the binding control
        /// for type is missing (1 selects tableBinding1, any other value tableBinding2), or when
        /// either connection key differs from the key built from the stored fields.
        /// </summary>
        private bool IsDataSourceChanged(int type)
        {
            if (globalClass.globalMappedTableCollection == null)
            {
                return true;
            }

            if (globalClass.sourceConnectionInfo.dataSourceType == enumDataSource.None || globalClass.destinationConnectionInfo.dataSourceType == enumDataSource.None)
            {
                return true;
            }

            if (type == 1)
            {
                if (tableBinding1 == null)
                {
                    return true;
                }
            }
            else
            {
                if (tableBinding2 == null)
                {
                    return true;
                }
            }

            // Each side is reduced to one key string: file path, file type, row and column
            // separators, first-row-names and rows to skip for flat files, otherwise connection
            // string plus provider name. For example, a text file source at C:\data.csv with CR LF
            // rows, commas, a header row and no rows to skip gives "C:\data.csvTextCRLFCommaTrue0".
            // Non-flat sides need a non-null connectionObject.
            // Keys are compared without regard to case.
            string sourceConnectionString = string.Empty;
            string destinationConnectionString = string.Empty;
            string currentSourceConnectionString =string.Empty;
            string currentDestinationConnectionString =string.Empty;

            // The keys from the stored fields are built here and globalClass's current keys below.
            // Each side picks its format only from its own source type, so a side that switched
            // between flat file and database gets a key in a different format, and the keys no
            // longer match.
            if(sourceConnectionInfo.dataSourceType==enumDataSource.FlatFileSource)
            {
                sourceConnectionString=string.Format("{0}{1}{2}{3}{4}{5}", sourceConnectionInfo.FilePath, sourceConnectionInfo.fileType, sourceConnectionInfo.RowSeperator, sourceConnectionInfo.ColumnSeperator, sourceConnectionInfo.IsFirstRowColumnName, sourceConnectionInfo.RowsToSkip);
            }
            else
            {

                sourceConnectionString = string.Format("{0}{1}", sourceConnectionInfo.connectionObject.ConnectionString, sourceConnectionInfo.providerName);      
            }

            if (destinationConnectionInfo.dataSourceType == enumDataSource.FlatFileSource)
            {
                destinationConnectionString=string.Format("{0}{1}{2}{3}{4}{5}", destinationConnectionInfo.FilePath, destinationConnectionInfo.fileType, destinationConnectionInfo.RowSeperator, destinationConnectionInfo.ColumnSeperator, destinationConnectionInfo.IsFirstRowColumnName, destinationConnectionInfo.RowsToSkip);      
            }
            else
            {
               destinationConnectionString = string.Format("{0}{1}", destinationConnectionInfo.connectionObject.ConnectionString, destinationConnectionInfo.providerName);
            }


            if (globalClass.sourceConnectionInfo.dataSourceType == enumDataSource.FlatFileSource)
            {
                currentSourceConnectionString = string.Format("{0}{1}{2}{3}{4}{5}", globalClass.sourceConnectionInfo.FilePath, globalClass.sourceConnectionInfo.fileType, globalClass.sourceConnectionInfo.RowSeperator, globalClass.sourceConnectionInfo.ColumnSeperator, globalClass.sourceConnectionInfo.IsFirstRowColumnName, globalClass.sourceConnectionInfo.RowsToSkip);
            }
            else
            {
                currentSourceConnectionString = string.Format("{0}{1}", globalClass.sourceConnectionInfo.connectionObject.ConnectionString, globalClass.sourceConnectionInfo.providerName);
            }


            if (globalClass.destinationConnectionInfo.dataSourceType == enumDataSource.FlatFileSource)
            {
                currentDestinationConnectionString = string.Format("{0}{1}{2}{3}{4}{5}", globalClass.destinationConnectionInfo.FilePath, globalClass.destinationConnectionInfo.fileType, globalClass.destinationConnectionInfo.RowSeperator, globalClass.destinationConnectionInfo.ColumnSeperator, globalClass.destinationConnectionInfo.IsFirstRowColumnName, globalClass.destinationConnectionInfo.RowsToSkip);
            }
            else
            {
                currentDestinationConnectionString = string.Format("{0}{1}", globalClass.destinationConnectionInfo.connectionObject.ConnectionString, globalClass.destinationConnectionInfo.providerName);
            }

            // Example: if only the destination's column separator changed from comma to tab, the
            // destination keys differ in that part, the method returns true, and the mapping page
            // is rebuilt with an empty collection.
            if (!currentSourceConnectionString.Equals(sourceConnectionString, StringComparison.OrdinalIgnoreCase) ||
                !currentDestinationConnectionString.Equals(destinationConnectionString, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Runs on every selection change, whether it comes from Next, Previous, EnableFinishStep
        /// or openOperation, and prepares the content of the newly selected page.
        /// </summary>
        private void ultraTabContainer_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            changeWizardButtonStatus();

            if (ultraTabContainer.SelectedTab.TabPage.Name.Equals(tbcConnectionInfo.Name))
            {
                // The destination gets focus first and the source last, so the source control ends
                // up focused.
                ctrlDestinationConnectionInfo.Focus();
                ctrlSourceConnectionInfo.Focus();
            }
            if (ultraTabContainer.SelectedTab.TabPage.Name.Equals(tbcMappedTable.Name))
            {
                // The destination decides which mapping control is used: a non-flat destination or
                // an XML file uses ctrlTableBinding, and any other flat file uses
                // ctrlFlatDataSourceMapping.
                if (globalClass.destinationConnectionInfo.dataSourceType != enumDataSource.FlatFileSource || globalClass.destinationConnectionInfo.fileType==enumFileType.XML)
                {
                    // When the connections are unchanged, the existing control and the mapped
                    // collection are kept, so moving back and forth keeps the mapping already
                    // made.
                    if (IsDataSourceChanged(1))
                    {
                        //Changed to every time clear table binding collection.
                        globalClass.globalMappedTableCollection = new List<structMappedTableInfo>();

                        // Clearing the panel drops whichever binding control was shown, of either
                        // kind, before the new one is added to fill it.
                        pnlMappedTableContainer.Controls.Clear();
                        tableBinding1 = new ctrlTableBinding();
                        tableBinding1.Dock = DockStyle.Fill;
                        pnlMappedTableContainer.Controls.Add(tableBinding1);
                        tableBinding1.Focus();
                    }
                }
                else
                {
                    if (IsDataSourceChanged(2))
                    {
                        //Changed to every time clear table binding collection.
                        globalClass.globalMappedTableCollection = new List<structMappedTableInfo>();

                        pnlMappedTableContainer.Controls.Clear();
                        tableBinding2 = new ctrlFlatDataSourceMapping();
                        tableBinding2.Dock = DockStyle.Fill;
                        pnlMappedTableContainer.Controls.Add(tableBinding2);
                    }
                    // tableBinding2 is set on both paths here, because IsDataSourceChanged(2)
                    // returns true whenever it is null.
                    tableBinding2.Focus();
                }
            }
            if (ultraTabContainer.SelectedTab.TabPage.Name.Equals(tbcMappedSummaryTable.Name))
            {
                // The summary control is discarded and rebuilt on every visit, so each visit shows
                // a newly built control.
                pnlMappedTableSummary.Controls.Clear();
                ctrlShowMappedTable showMappedTable = new ctrlShowMappedTable();
                showMappedTable.Dock = DockStyle.Fill;
                pnlMappedTableSummary.Controls.Add(showMappedTable);
                showMappedTable.Focus();
            }

            if (ultraTabContainer.SelectedTab.TabPage.Name.Equals(tbcImportRecord.Name))
            {
                // Created only on the first visit; later visits reuse the same control and its
                // state.
                if (importRecordProgressView == null)
                {
                    importRecordProgressView = new ctrlImportRecordProgressView();
                    importRecordProgressView.Dock = DockStyle.Fill;
                    pnlImportRecord.Controls.Add(importRecordProgressView);
                }
            }
        }

        /// <summary>
        /// Points the login and configuration file settings at files in the user's roaming
        /// application data folder. Save is not called here, and loadUserLoginInfo later reads from
        /// these paths.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            Properties.Settings.Default.loginFilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\userLoginInfo.dat";
            Properties.Settings.Default.configurationFilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\userConfigFile.dat";
        }

        /// <summary>
        /// Replaces both globalClass tables with new instances on every call, then fills each one
        /// from its file when that file exists. A missing file leaves the table as it was
        /// constructed, and a read error is ignored, so the wizard goes on with whatever the table
        /// holds.
        /// </summary>
        private void loadUserLoginInfo()
        {
            globalClass.tableUserLoginInfo = new userLoginInfo();
            globalClass.tableUserConfigInfo = new userConfigurationInfo();

            if (System.IO.File.Exists(Properties.Settings.Default.loginFilePath))
            {
                try
                {
                    globalClass.tableUserLoginInfo.ReadXml(Properties.Settings.Default.loginFilePath);
                }
                catch
                {
                }
            }

            if (System.IO.File.Exists(Properties.Settings.Default.configurationFilePath))
            {
                try
                {
                    globalClass.tableUserConfigInfo.ReadXml(Properties.Settings.Default.configurationFilePath);
                }
                catch
                {
                }
            }
        }
        
        /// <summary>
        /// Offers to save only when globalClass.IsChanged is set. On Yes it binds the mapping page,
        /// checks both connections, refreshes the stored connection fields, and then writes the
        /// project.
        /// </summary>
        internal void save()
        {
            if (globalClass.IsChanged)
            {
                
                DialogResult result = MessageBox.Show("Do you want to save this project ?", "Save Project" 
                    , System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk);

                if (result == System.Windows.Forms.DialogResult.Yes)
                {

                    // Only the binding control that the mapping page holds now is bound; the
                    // other one, if any, was left behind by an earlier destination.
                    if (pnlMappedTableContainer.Controls.Contains(tableBinding1))
                    {
                        tableBinding1.bindAllDestinationTable();
                    }
                    else if (pnlMappedTableContainer.Controls.Contains(tableBinding2))
                    {
                        tableBinding2.bindAllDestinationTable();
                    }

                    // If either connection fails validation, the method returns without writing
                    // anything, even after the user chose Yes.
                    if (ctrlSourceConnectionInfo.validateConnectionInfo() == false)
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }

                    if (ctrlDestinationConnectionInfo.validateConnectionInfo() == false)
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }

                    sourceConnectionInfo = globalClass.sourceConnectionInfo;
                    destinationConnectionInfo = globalClass.destinationConnectionInfo;

                    // A project with no file name goes through the save dialog. A project that has
                    // one, such as a file opened through openOperation, has its XML updated from
                    // globalClass.list.
                    if (string.IsNullOrEmpty(globalClass.Filename))
                    {
                        frmSaveTableMapping openSaveTableMappingForm = new frmSaveTableMapping(globalClass.list);
                        openSaveTableMappingForm.ShowDialog();
                    }
                    else
                    {
                        frmSaveTableMapping.updateXML(globalClass.list);
                    }
                } 
            }
        }


        /// <summary>
        /// Returns the control's Tag as text; Tag must be set, because calling ToString on a null
        /// Tag throws.
        /// </summary>
        private string getControlHelpString(System.Windows.Forms.Control control)
        {
            return control.Tag.ToString();
        }
        
        #endregion

        /// <summary>
        /// Saving is offered only when no restart is under way and the welcome page is not
        /// selected. e.Cancel is never set, so the form closes whatever the user answers.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (globalClass.IsRestart == false)
            {
                if (!ultraTabContainer.SelectedTab.TabPage.Name.Equals(tbcWelcomePage.Name))
                {
                    save();
                }
            }
        }

        private void btnFinish_Click(object sender, EventArgs e)
        {
            // Close raises frmMain_FormClosing, so Finish also leads to the save prompt when
            // IsChanged is set.
            IsFinishClick = true;
            Close();
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            // The stored settings are read on leaving the welcome page; Settings may come first.
            if (globalClass.tableUserConfigInfo == null)
            {
                loadUserLoginInfo();
            }
            frmSetting openSettingForm = new frmSetting();
            // An import page already shown takes the new settings.
            if (openSettingForm.ShowDialog() == DialogResult.OK && importRecordProgressView != null)
            {
                importRecordProgressView.changeSettings();
            }
        }

        /// <summary>
        /// Shared by every wizard button. When help is requested through the form's help button or
        /// F1, it shows the button's Tag text in a popup near the button; a button without a Tag
        /// shows nothing.
        /// </summary>
        private void btnHelp_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Button CurrentButton = sender as Button;
            if (CurrentButton != null)
            {
                if (CurrentButton.Tag != null)
                {
                    //Point goes from top left corner of the button, moved to screen position above the button.
                    Point pt = CurrentButton.Location;
                    Point formLocation = this.Location;
                    // Example: Next at (738, 612) on a form located at (100, 50), with Cancel 31
                    // pixels high, gives a popup point of (838, 631).
                    pt.Offset(formLocation.X, formLocation.Y - this.btnCancel.ClientSize.Height);

                    Help.ShowPopup(CurrentButton, CurrentButton.Tag.ToString(), pt);
                }
            }
        }

        private void rbExistingProject_CheckedChanged(object sender, EventArgs e)
        {
            // The group with the browse button is shown only while the existing-project option is
            // selected. Selecting the new-project option unchecks this one and hides the group
            // again.
            if (rbExistingProject.Checked == true)
            {
                grbExistingProject.Visible = true;
            }
            else
            {
                grbExistingProject.Visible = false;
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // Uses its own dialog limited to .mie files; cancelling it leaves the file name and
            // the wizard unchanged.
            OpenFileDialog open = new OpenFileDialog();
            open.Filter = "MIE (*.mie)|*.mie";
            open.FilterIndex = 1;

            if (open.ShowDialog() == DialogResult.OK)
            {
                txtFileName.Text = open.FileName;
                // Choosing a file opens the project at once, without waiting for Next.
                openOperation();
            }
        }

        /// <summary>
        /// Opens a project file while the welcome page is shown. It reads both connection
        /// descriptions into globalClass, checks them, test-reads an XML source file, and moves to
        /// the next page. An empty file name does nothing.
        /// </summary>
        private void openOperation()
        {
            if (!string.IsNullOrEmpty(txtFileName.Text))
            {
                if (ultraTabContainer.SelectedTab.TabPage.Name.Equals(tbcWelcomePage.Name))
                {
                    // Leaving the welcome page by opening a project loads the stored login and
                    // configuration tables, as Next does.
                    loadUserLoginInfo();

                    try
                    {
                        System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                        // With no resolver set, loading does not fetch external resources, such as
                        // DTDs, that the file refers to.
                        xmlDoc.XmlResolver = null;
                        // The file name and the path labels are set before the file is loaded, so
                        // they stay set even when the file is then rejected.
                        globalClass.Filename = txtFileName.Text;
                        lblOpenProjectPath.Visible = true;
                        lblOpenProjectPath.Text = "Project Path : " + globalClass.Filename;
                        lblProjectPath.Visible = true;
                        lblProjectPath.Text = "Project Path : " + globalClass.Filename;
                        lblProjectPath2.Visible = true;
                        lblProjectPath2.Text = "Project Path : " + globalClass.Filename;
                        lblProjectPath3.Visible = true;
                        lblProjectPath3.Text = "Project Path : " + globalClass.Filename;
                        lblProjectPath4.Visible = true;
                        lblProjectPath4.Text = "Project Path : " + globalClass.Filename; 

                        xmlDoc.Load(globalClass.Filename);
                        // Fields are read by child position, not by name: 0 is the connection
                        // string, 4 the data source type, and 5 to 20 the other settings in the
                        // order assigned below. Children 1 to 3 are not read.
                        System.Xml.XmlNode sourceConnectionNode = xmlDoc.SelectSingleNode(".//SourceConnectionStringInfo");

                        // Only SqlServer, Access and Excel, compared in lower case, get a new
                        // connection object; for any other type, connectionObject keeps whatever
                        // it held before.
                        if (sourceConnectionNode.ChildNodes[4].InnerText.ToLower() == "sqlserver")
                        {
                            globalClass.sourceConnectionInfo.connectionObject = new System.Data.SqlClient.SqlConnection(sourceConnectionNode.ChildNodes[0].InnerText);
                        }
                        else
                            if (sourceConnectionNode.ChildNodes[4].InnerText.ToLower() == "access" || sourceConnectionNode.ChildNodes[4].InnerText.ToLower() == "excel")
                            {
                                globalClass.sourceConnectionInfo.connectionObject = new System.Data.OleDb.OleDbConnection(sourceConnectionNode.ChildNodes[0].InnerText);
                            }

                        // Enum names are parsed ignoring case; an unknown name throws, which ends
                        // in the invalid-format message.
                        globalClass.sourceConnectionInfo.dataSourceType = (enumDataSource)Enum.Parse(typeof(enumDataSource), sourceConnectionNode.ChildNodes[4].InnerText, true);
                        globalClass.sourceConnectionInfo.DirectoryLocation = sourceConnectionNode.ChildNodes[5].InnerText;
                        globalClass.sourceConnectionInfo.excelVersion = (enumExcelVersion)Enum.Parse(typeof(enumExcelVersion), sourceConnectionNode.ChildNodes[6].InnerText, true);
                        globalClass.sourceConnectionInfo.FilePath = sourceConnectionNode.ChildNodes[7].InnerText;
                        globalClass.sourceConnectionInfo.fileType = (enumFileType)Enum.Parse(typeof(enumFileType), sourceConnectionNode.ChildNodes[8].InnerText, true);
                        globalClass.sourceConnectionInfo.IsCustomConnectionString = Convert.ToBoolean(sourceConnectionNode.ChildNodes[9].InnerText);
                        globalClass.sourceConnectionInfo.IsDsnEnabled = Convert.ToBoolean(sourceConnectionNode.ChildNodes[10].InnerText);
                        globalClass.sourceConnectionInfo.IsFirstRowColumnName = Convert.ToBoolean(sourceConnectionNode.ChildNodes[11].InnerText);
                        globalClass.sourceConnectionInfo.IsNewFile = Convert.ToBoolean(sourceConnectionNode.ChildNodes[12].InnerText);
                        globalClass.sourceConnectionInfo.providerName = sourceConnectionNode.ChildNodes[13].InnerText;
                        globalClass.sourceConnectionInfo.RowSeperator = (enumTextFileSeperator)Enum.Parse(typeof(enumTextFileSeperator), sourceConnectionNode.ChildNodes[14].InnerText, true);
                        globalClass.sourceConnectionInfo.RowsToSkip = Convert.ToInt32(sourceConnectionNode.ChildNodes[15].InnerText);
                        globalClass.sourceConnectionInfo.ColumnSeperator = (enumTextFileSeperator)Enum.Parse(typeof(enumTextFileSeperator), sourceConnectionNode.ChildNodes[16].InnerText, true);
                        globalClass.SqlUsernameSource = sourceConnectionNode.ChildNodes[17].InnerText;
                        // A non-empty stored password is passed through Security.DecryptString; an
                        // empty one is stored as it is, with no decryption attempted.
                        if (!string.IsNullOrEmpty(sourceConnectionNode.ChildNodes[18].InnerText))
                        {
                            globalClass.SqlPasswordSource = Security.DecryptString(sourceConnectionNode.ChildNodes[18].InnerText, "Password");
                        }
                        else
                        {
                            globalClass.SqlPasswordSource = sourceConnectionNode.ChildNodes[18].InnerText;
                        }


                        globalClass.dsnNameSource = sourceConnectionNode.ChildNodes[19].InnerText;
                        // The custom connection string follows the same rule as the password: it
                        // is decrypted when non-empty and copied as it is when empty.
                        if (!string.IsNullOrEmpty(sourceConnectionNode.ChildNodes[20].InnerText))
                        {
                            globalClass.customConnectionStringSource = Security.DecryptString(sourceConnectionNode.ChildNodes[20].InnerText, "CustomString");
                        }
                        else
                        {
                            globalClass.customConnectionStringSource = sourceConnectionNode.ChildNodes[20].InnerText;
                        }

                        // The destination node uses the same child positions and rules as the
                        // source node, and its values go to the destination fields.
                        System.Xml.XmlNode destinationConnectionNode = xmlDoc.SelectSingleNode(".//DestinationConnectionStringInfo");

                        if (destinationConnectionNode.ChildNodes[4].InnerText.ToLower() == "sqlserver")
                        {
                            globalClass.destinationConnectionInfo.connectionObject = new System.Data.SqlClient.SqlConnection(destinationConnectionNode.ChildNodes[0].InnerText);
                        }
                        else
                            if (destinationConnectionNode.ChildNodes[4].InnerText.ToLower() == "access" || destinationConnectionNode.ChildNodes[4].InnerText.ToLower() == "excel")
                            {
                                globalClass.destinationConnectionInfo.connectionObject = new System.Data.OleDb.OleDbConnection(destinationConnectionNode.ChildNodes[0].InnerText);
                            }

                        globalClass.destinationConnectionInfo.dataSourceType = (enumDataSource)Enum.Parse(typeof(enumDataSource), destinationConnectionNode.ChildNodes[4].InnerText, true);
                        globalClass.destinationConnectionInfo.DirectoryLocation = destinationConnectionNode.ChildNodes[5].InnerText;
                        globalClass.destinationConnectionInfo.excelVersion = (enumExcelVersion)Enum.Parse(typeof(enumExcelVersion), destinationConnectionNode.ChildNodes[6].InnerText, true);
                        globalClass.destinationConnectionInfo.FilePath = destinationConnectionNode.ChildNodes[7].InnerText;
                        globalClass.destinationConnectionInfo.fileType = (enumFileType)Enum.Parse(typeof(enumFileType), destinationConnectionNode.ChildNodes[8].InnerText, true);
                        globalClass.destinationConnectionInfo.IsCustomConnectionString = Convert.ToBoolean(destinationConnectionNode.ChildNodes[9].InnerText);
                        globalClass.destinationConnectionInfo.IsDsnEnabled = Convert.ToBoolean(destinationConnectionNode.ChildNodes[10].InnerText);
                        globalClass.destinationConnectionInfo.IsFirstRowColumnName = Convert.ToBoolean(destinationConnectionNode.ChildNodes[11].InnerText);
                        globalClass.destinationConnectionInfo.IsNewFile = Convert.ToBoolean(destinationConnectionNode.ChildNodes[12].InnerText);
                        globalClass.destinationConnectionInfo.providerName = destinationConnectionNode.ChildNodes[13].InnerText;
                        globalClass.destinationConnectionInfo.RowSeperator = (enumTextFileSeperator)Enum.Parse(typeof(enumTextFileSeperator), destinationConnectionNode.ChildNodes[14].InnerText, true);
                        globalClass.destinationConnectionInfo.RowsToSkip = Convert.ToInt32(destinationConnectionNode.ChildNodes[15].InnerText);
                        globalClass.destinationConnectionInfo.ColumnSeperator = (enumTextFileSeperator)Enum.Parse(typeof(enumTextFileSeperator), destinationConnectionNode.ChildNodes[16].InnerText, true);
                        globalClass.SqlUsernameDestination = destinationConnectionNode.ChildNodes[17].InnerText;
                        if (!string.IsNullOrEmpty(destinationConnectionNode.ChildNodes[18].InnerText))
                        {
                            globalClass.SqlPasswordDestination = Security.DecryptString(destinationConnectionNode.ChildNodes[18].InnerText, "Password");
                        }
                        else
                        {
                            globalClass.SqlPasswordDestination = destinationConnectionNode.ChildNodes[18].InnerText;
                        }


                        globalClass.dsnNameDestination = destinationConnectionNode.ChildNodes[19].InnerText;
                        if (!string.IsNullOrEmpty(destinationConnectionNode.ChildNodes[20].InnerText))
                        {
                            globalClass.customConnectionStringDestination = Security.DecryptString(destinationConnectionNode.ChildNodes[20].InnerText, "CustomString");
                        }
                        else
                        {
                            globalClass.customConnectionStringDestination = destinationConnectionNode.ChildNodes[20].InnerText;
                        }


                    }
                    catch (Exception)
                    {
                        // A file that fails part way, such as with a missing node, a short child
                        // list or an unknown enum name, is reported and not opened.
                        MessageBox.Show("Invalid file format!", "WellaRia Import/Export Utility",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // Refreshes the stored connection fields so the mapping page compares later
                    // changes against the values just loaded.
                    sourceConnectionInfo = globalClass.sourceConnectionInfo;
                    destinationConnectionInfo = globalClass.destinationConnectionInfo;

                    //Validate connection info loaded from the project file. 
                    if (ultraTabContainer.SelectedTab.TabPage.Name.Equals(tbcWelcomePage.Name))
                    {
                        // This overload passes the loaded source type, the custom-string and DSN
                        // flags, and true for the source side (false below for the destination). A
                        // failure returns before the wizard moves.
                        if (ctrlSourceConnectionInfo.validateConnectionInfo(sourceConnectionInfo.dataSourceType
                            , sourceConnectionInfo.IsCustomConnectionString
                            , sourceConnectionInfo.IsDsnEnabled, true) == false)
                        {
                            this.Cursor = Cursors.Default;
                            return;
                        }

                        if (ctrlDestinationConnectionInfo.validateConnectionInfo(destinationConnectionInfo.dataSourceType
                            , destinationConnectionInfo.IsCustomConnectionString
                            , destinationConnectionInfo.IsDsnEnabled, false) == false)
                        {
                            this.Cursor = Cursors.Default;
                            return;
                        }

                        // Unlike btnNext_Click, a failed read of an XML source here only shows the
                        // message and does not return, so the move forward still happens.
                        System.Data.DataSet tempDataSet = new System.Data.DataSet();

                        try
                        {
                            if (globalClass.sourceConnectionInfo.fileType == enumFileType.XML)
                            {
                                tempDataSet.ReadXml(globalClass.sourceConnectionInfo.FilePath);
                            }
                        }
                        catch
                        {
                            MessageBox.Show("Invalid file format!", "WellaRia Import/Export Utility",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        finally
                        {
                            tempDataSet.Dispose();
                        }
                    }
                }

                // Moves forward once the file has been read, unless reading it or a connection
                // validation returned above.
                ultraTabContainer.PerformAction(UltraTabControlAction.SelectNextTab);
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens the compiled help file Help.chm with no parent control.
            Help.ShowHelp(null, "Help.chm");
        }
    }
}
