/*
 * Runs the import step of the wizard: the user sets a log folder and an error limit, confirms, and
 * the tables in globalClass.globalMappedTableCollection are copied one by one on a worker thread.
 * Start validates and saves the settings, sizes the progress bar from the source row counts, then
 * runs startExecution. startExecution picks a database, XML or text-file import path for each
 * table, writes each table's success and error counts back into the collection, and updates the
 * labels through Invoke. Stop pauses the worker to ask for confirmation and aborts it on Yes.
 * Label text changes also nudge the progress bar forward.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Drawing;
using WellaRia.ImportExportWizard.Class;
using System.Threading;

using ImportExportUtility.Class;

namespace WellaRia.ImportExportWizard.Control
{
    public partial class ctrlImportRecordProgressView : UserControl
    {
        /// <summary>
        /// Worker thread that runs startExecution. It is null until Start is confirmed, and the
        /// Stop button stays disabled until then.
        /// </summary>
        Thread newThread;
        public ctrlImportRecordProgressView()
        {
            InitializeComponent();
        }
        private void btnShowConfiguration_Click(object sender, EventArgs e)
        {
            // Opens the mapping dialog modally. A form shown with ShowDialog is not disposed when
            // it closes, so it is disposed here.
            frmShowMappingConfiguration frm = new frmShowMappingConfiguration();
            frm.ShowDialog();
            frm.Dispose();
        }

        private void ctrlImportRecordProgressView_Load(object sender, EventArgs e)
        {
            // The Documents folder is only a default. changeSettings runs last and replaces it
            // with a stored location when one exists.
            txtLogFile.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            lblDestinationNameText.Text = ImportExportUtility.Class.globalClass.getDataSourceText(ImportExportUtility.Class.globalClass.destinationConnectionInfo.dataSourceType);
            lblSourceNameText.Text = ImportExportUtility.Class.globalClass.getDataSourceText(ImportExportUtility.Class.globalClass.sourceConnectionInfo.dataSourceType);
            lblTableProcessedInfo.Text = string.Empty;
            // Publishes this instance on globalClass so other code can reach the running view.
            globalClass.importRecordProgressView = this;

            changeSettings();
        }
        internal void changeSettings()
        {
            // Points the shared static overload at this page's own controls.
            changeSettings(txtLogFile, numErrorNumber, chkIgnoreError);
        }

        /// <summary>
        /// Shows the stored import settings in these fields: the import page's own, or the
        /// Settings dialog's.
        /// </summary>
        internal static void changeSettings(TextBox txtLogFile, NumericUpDown numErrorNumber, CheckBox chkIgnoreError)
        {
            if (globalClass.tableUserConfigInfo != null)
            {
                // Only the first stored settings row is used; no table or no row leaves every
                // field as it is.
                userConfigurationInfo.tblImportDataSettingRow tblRow = (userConfigurationInfo.tblImportDataSettingRow)globalClass.tableUserConfigInfo.tblImportDataSetting.Select().FirstOrDefault();
                if (tblRow != null)
                {
                    string logFileLocation = tblRow.LogFileLocation;
                    if (!String.IsNullOrEmpty(logFileLocation))
                    {
                        txtLogFile.Text = logFileLocation.Trim();
                    }
                    int errorCount = tblRow.NumberOfError;
                    // A stored count of zero or less keeps the control's current value, which is
                    // 50 from the designer.
                    if (errorCount > 0)
                    {
                        numErrorNumber.Value = errorCount;
                    }
                    chkIgnoreError.Checked = tblRow.IsIgnoreError;
                }
            }
        }
        private void saveDataTransferSetting()
        {
            try
            {
                // Replaces the whole global configuration with the values now on screen, then
                // persists the same values through XmlFileUtility.
                globalClass.globalMappedConfiguration = new structMappedConfiguration();
                globalClass.globalMappedConfiguration.LogFileLocation = txtLogFile.Text.Trim();
                globalClass.globalMappedConfiguration.ErrorNumber = Convert.ToInt32(numErrorNumber.Value);
                globalClass.globalMappedConfiguration.IgnoreError = chkIgnoreError.Checked;
                // Any exception from building or saving the settings is swallowed, so Start
                // carries on with whatever was set before the failure.
                XmlFileUtility.addImportDataConfigInfo(txtLogFile.Text.Trim(), Convert.ToInt32(numErrorNumber.Value), chkIgnoreError.Checked);
            }
            catch { }
        }
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // A folder is chosen, not a file, and the text box changes only when the user clicks
            // OK.
            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
            folderBrowserDialog1.RootFolder = Environment.SpecialFolder.Desktop;
            folderBrowserDialog1.ShowNewFolderButton = true;
            if (DialogResult.OK == folderBrowserDialog1.ShowDialog())
            {
                 txtLogFile.Text = folderBrowserDialog1.SelectedPath;
            }
            folderBrowserDialog1.Dispose();
        }
        private bool validateFormValue()
        {
            // The trimmed path must be non-empty and must name an existing directory. On either
            // failure the message is shown, focus returns to the box and Start stops.
            if (txtLogFile.Text.Trim().Length == 0)
            {
                MessageBox.Show("Log File Location can not be empty!", "Message from Import Export Utility.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtLogFile.Focus();
                return false;
            }
            if (!Directory.Exists(txtLogFile.Text.Trim()))
            {
                MessageBox.Show("Specified Directory does not exists!", "Message from Import Export Utility.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtLogFile.Focus();
                return false;
            }
           

            return true;
        }
        private void setTableWeight()
        {
            // Sets the progress bar Maximum to the total source rows of all mapped tables. For
            // example, tables of 120 and 80 rows give a Maximum of 200.
            string strErrDesc = string.Empty;
            int totalRows = 0;

            if (ImportExportUtility.Class.globalClass.sourceConnectionInfo.dataSourceType != ImportExportUtility.Class.enumDataSource.FlatFileSource)
            {
                // Non-flat sources ask the connection for a row count per table.
                foreach (ImportExportUtility.Class.structMappedTableInfo mappedTableInfo in ImportExportUtility.Class.globalClass.globalMappedTableCollection)
                {
                    totalRows += ImportExportUtility.Class.ConnectionFactory.GetTotalRows(ImportExportUtility.Class.globalClass.sourceConnectionInfo, mappedTableInfo.sourceTableName);
                }
            }
            else
            {
                // Flat-file sources load each table's full data (the -1 argument) and count its
                // rows. A table whose data comes back null adds nothing.
                foreach (ImportExportUtility.Class.structMappedTableInfo mappedTableInfo in ImportExportUtility.Class.globalClass.globalMappedTableCollection)
                {
                    DataTable dtTableData = ImportExportUtility.Class.ConnectionFactory.GetTableData(mappedTableInfo, out strErrDesc, -1);
                    if (dtTableData != null)
                    {
                        totalRows += dtTableData.Rows.Count;
                    }
                }
            }
            // With no rows at all the Maximum becomes 0.
            ctrlImportProgress.Maximum = totalRows;
        }
        private void btnStartOperation_Click(object sender, EventArgs e)
        {
            // The report group is shown before validation, so it stays visible even when
            // validation fails.
            gpbDataTransferReport.Visible = true;
            if (!validateFormValue())
            {
                return;
            }

            // Counters are cleared and the settings saved before the confirmation prompt, so
            // answering No still keeps the saved settings.
            globalClass.SuccessRecord = 0;
            globalClass.ErrorGenerated = 0;
            saveDataTransferSetting();

            if (DialogResult.Yes == MessageBox.Show("Are you sure you want to start process ?", "Confirmation Message", MessageBoxButtons.YesNo, MessageBoxIcon.Information))
            {
                // Row totals are computed on the UI thread before the worker starts, so the bar
                // already has its Maximum when progress arrives.
                setTableWeight();
                btnCancel.Enabled = true;
                gpbDataTransferSetting.Enabled = false;
                gpbDataTransferReport.Enabled = true;

                // The first table is announced here. After that, showTableProgress updates this
                // label from the worker.
                lblTableProcessedInfo.Text = string.Format("Processing table {0} of {1}", 1, globalClass.globalMappedTableCollection.Count);

                // Wizard navigation is locked while the import runs; startExecution or Stop
                // re-enables the finish step.
                if(globalClass.globalForm != null)
                {
                    globalClass.globalForm.DisableAllButton();
                }

                
                ThreadStart newTreatStart = new ThreadStart(startExecution);
                newThread = new Thread(newTreatStart);
                // Start is disabled only after the thread starts, which prevents a second
                // concurrent run.
                newThread.Start();
                btnStartOperation.Enabled = false;
              
            }
        }
        /// <summary>
        /// Shows a running count on the label for its message type. Success updates the row label,
        /// and every other type updates the error label. When called off the UI thread it marshals
        /// the change with Invoke. Each change also fires lblRowTransfer_TextChanged, which
        /// advances the bar.
        /// </summary>
        internal void writeTableProgress(enumMessageType messageType, int rowNumber)
        {
            if (messageType == enumMessageType.Success)
            {
                if (lblRowTransfer.InvokeRequired)
                {
                    lblRowTransfer.Invoke(new MethodInvoker(delegate
                    {
                        lblRowTransfer.Text = string.Format("Total row transfer : {0}", rowNumber);
                    }));
                }
                else
                {
                    lblRowTransfer.Text = string.Format("Total row transfer : {0}", rowNumber);
                }
            }
            else
            {
                if (lblErrorRaised.InvokeRequired)
                {
                    lblErrorRaised.Invoke(new MethodInvoker(delegate
                    {
                        lblErrorRaised.Text = string.Format("Total error raised : {0}", rowNumber);
                    }));
                }
                else
                {
                    lblErrorRaised.Text = string.Format("Total error raised : {0}", rowNumber);
                }
            }
        }
        private void showTableProgress(int tableProcess)
        {
            // Called from the worker thread, so the label update is marshalled to the UI thread
            // when required.
            if (lblTableProcessedInfo.InvokeRequired)
            {
                lblTableProcessedInfo.Invoke(new MethodInvoker(delegate {
                    // Math.Min keeps the shown number from going past the table count once the
                    // last table is done.
                    lblTableProcessedInfo.Text = string.Format("Processing table {0} of {1}", Math.Min(tableProcess + 1, globalClass.globalMappedTableCollection.Count), globalClass.globalMappedTableCollection.Count);
                }));
            }
            else
            {
                lblTableProcessedInfo.Text = string.Format("Processing table {0} of {1}", Math.Min(tableProcess + 1, globalClass.globalMappedTableCollection.Count), globalClass.globalMappedTableCollection.Count);
            }
        }
        /// <summary>
        /// Shows the table now being imported and resets both counters to 0. Each of these text
        /// changes on the counter labels also triggers the bar-advancing handler.
        /// </summary>
        private void writeInitialTableInfo(string sourceTableName, string destinationTableName)
        {
            if (lblSourceTableName.InvokeRequired)
            {
                lblSourceTableName.Invoke(new MethodInvoker(delegate
                {
                    lblSourceTableName.Text = string.Format("Source table name : {0}", sourceTableName);
                }));
            }
            else
            {
                lblSourceTableName.Text = string.Format("Source table name : {0}", sourceTableName);
            }
            if (lblDestinationTableName.InvokeRequired)
            {
                lblDestinationTableName.Invoke(new MethodInvoker(delegate
                {
                    lblDestinationTableName.Text = string.Format("Destination table name : {0}", destinationTableName);
                }));
            }
            else
            {
                lblDestinationTableName.Text = string.Format("Destination table name : {0}", destinationTableName);
            }
            if (lblRowTransfer.InvokeRequired)
            {
                lblRowTransfer.Invoke(new MethodInvoker(delegate
                {
                    lblRowTransfer.Text = "Total row transfer : 0";
                }));
            }
            else
            {
                lblRowTransfer.Text = "Total row transfer : 0";
            }
            if (lblErrorRaised.InvokeRequired)
            {
                lblErrorRaised.Invoke(new MethodInvoker(delegate
                {
                    lblErrorRaised.Text = "Total error raised : 0\n";
                }));
            }
            else
            {
                lblErrorRaised.Text = "Total error raised : 0\n";
            }
        }
        /// <summary>
        /// Runs on the worker thread. The destination type picks the path: database destinations
        /// use importReord, while flat-file destinations use importRecordInXmlFile for XML and
        /// importRecordInTextFile otherwise.
        /// </summary>
        private void startExecution()
        {
            string strErrorDesc = string.Empty;
            // Clears previously collected log entries so this run's log holds only this run.
            LogFileUtility.resetLogInfo();

            // Starts at 1 because the first table was already announced by the Start handler.
            int tableProcessed = 1;
            // Running sum of rows for the loaded tables. After each table the bar Value is set to
            // this sum, so the bar reflects completed tables.
            int totalRows = 0;
            
            ImportRecordOneByOne objImportRecordOneByOne = new ImportRecordOneByOne();
            if (ImportExportUtility.Class.globalClass.destinationConnectionInfo.dataSourceType != ImportExportUtility.Class.enumDataSource.FlatFileSource)
            {
                for (int index = 0; index < ImportExportUtility.Class.globalClass.globalMappedTableCollection.Count; index++)
                {
                    structMappedTableInfo mappedTableInfo = ImportExportUtility.Class.globalClass.globalMappedTableCollection.ElementAt<structMappedTableInfo>(index);
                    DataTable dtData = ImportExportUtility.Class.ConnectionFactory.GetTableData(mappedTableInfo, out strErrorDesc, -1);
                    // SuccessRecord and ErrorGenerated are shared globals. They are zeroed before
                    // each table and read after the import call as that table's counts.
                    ImportExportUtility.Class.globalClass.SuccessRecord = 0;
                    ImportExportUtility.Class.globalClass.ErrorGenerated = 0;

                    // In the database path a null DataTable still goes to the importReord overload
                    // that takes only the mapping, and no error is logged here.
                    if (dtData != null)
                    {
                        // Tables with an image-typed source column (the name is compared
                        // case-insensitively) into SQL Server use the overload that does not take
                        // the loaded DataTable, the only destination it copies to. Their rows are
                        // not added to totalRows, so the bar is not set from them.
                        structDataTypeInfo imageColumn = mappedTableInfo.sourceColumnCollection.Find(m => m.dataTypeName.ToLower() == "image");
                        if (imageColumn == null || globalClass.destinationConnectionInfo.dataSourceType != ImportExportUtility.Class.enumDataSource.SqlServer)
                        {
                            totalRows += dtData.Rows.Count;
                            writeInitialTableInfo(mappedTableInfo.sourceTableName, mappedTableInfo.destinationTableName);

                            objImportRecordOneByOne.importReord(dtData, mappedTableInfo);
                            // tableProcessed starts at 1 and showTableProgress adds one, so after
                            // the first of three tables the label reads "Processing table 2 of 3",
                            // and after the last it stays at "3 of 3".
                            showTableProgress(tableProcessed++);

                            // Replaces the entry at the same index with the updated
                            // mappedTableInfo holding this table's counts, which keeps the order
                            // of tables unchanged.
                            globalClass.globalMappedTableCollection.RemoveAt(index);
                            mappedTableInfo.RecordTransfer = ImportExportUtility.Class.globalClass.SuccessRecord;
                            mappedTableInfo.ErrorRaised = ImportExportUtility.Class.globalClass.ErrorGenerated;
                            globalClass.globalMappedTableCollection.Insert(index, mappedTableInfo);
                            // ProgressBar.Value must be set on the UI thread, so the assignment is
                            // marshalled when running on the worker.
                            if (ctrlImportProgress.InvokeRequired)
                            {
                                ctrlImportProgress.Invoke(new MethodInvoker(delegate
                                {
                                    ctrlImportProgress.Value = totalRows;
                                }));
                            }
                            else
                            {
                                ctrlImportProgress.Value = totalRows;
                            }
                        }
                        else
                        {
                            writeInitialTableInfo(mappedTableInfo.sourceTableName, mappedTableInfo.destinationTableName);

                            objImportRecordOneByOne.importReord(mappedTableInfo);
                            showTableProgress(tableProcessed++);

                            globalClass.globalMappedTableCollection.RemoveAt(index);
                            mappedTableInfo.RecordTransfer = ImportExportUtility.Class.globalClass.SuccessRecord;
                            mappedTableInfo.ErrorRaised = ImportExportUtility.Class.globalClass.ErrorGenerated;
                            globalClass.globalMappedTableCollection.Insert(index, mappedTableInfo);
                        }

                    }
                    else
                    {
                        writeInitialTableInfo(mappedTableInfo.sourceTableName, mappedTableInfo.destinationTableName);

                        objImportRecordOneByOne.importReord(mappedTableInfo);
                        showTableProgress(tableProcessed++);

                        globalClass.globalMappedTableCollection.RemoveAt(index);
                        mappedTableInfo.RecordTransfer = ImportExportUtility.Class.globalClass.SuccessRecord;
                        mappedTableInfo.ErrorRaised = ImportExportUtility.Class.globalClass.ErrorGenerated;
                        globalClass.globalMappedTableCollection.Insert(index, mappedTableInfo);
                    }
                    // The termination flag is checked only between tables, so a table already in
                    // progress runs to its end before the loop stops.
                    if (ImportExportUtility.Class.globalClass.IsTerminateProcess)
                    {
                        break;
                    }
                }
            }
            else
            {
                // A flat-file destination with file type XML writes through the XML import; any
                // other file type goes to the text-file path below.
                if(ImportExportUtility.Class.globalClass.destinationConnectionInfo.fileType == ImportExportUtility.Class.enumFileType.XML)
                {

                    for (int index = 0; index < ImportExportUtility.Class.globalClass.globalMappedTableCollection.Count; index++)
                    {
                        structMappedTableInfo mappedTableInfo = ImportExportUtility.Class.globalClass.globalMappedTableCollection.ElementAt<structMappedTableInfo>(index);
                        DataTable dtData = ImportExportUtility.Class.ConnectionFactory.GetTableData(mappedTableInfo, out strErrorDesc, -1);
                        ImportExportUtility.Class.globalClass.SuccessRecord = 0;
                        ImportExportUtility.Class.globalClass.ErrorGenerated = 0;
                        // A table whose data comes back null is not imported; its failure is logged
                        // and counted as one error.
                        if (dtData != null)
                        {
                            totalRows += dtData.Rows.Count;
                            writeInitialTableInfo(mappedTableInfo.sourceTableName, mappedTableInfo.destinationTableName);

                            objImportRecordOneByOne.importRecordInXmlFile(dtData, mappedTableInfo);
                            showTableProgress(tableProcessed++);

                            globalClass.globalMappedTableCollection.RemoveAt(index);
                            mappedTableInfo.RecordTransfer = ImportExportUtility.Class.globalClass.SuccessRecord;
                            mappedTableInfo.ErrorRaised = ImportExportUtility.Class.globalClass.ErrorGenerated;
                            globalClass.globalMappedTableCollection.Insert(index, mappedTableInfo);
                            if (ctrlImportProgress.InvokeRequired)
                            {
                                ctrlImportProgress.Invoke(new MethodInvoker(delegate
                                {
                                    ctrlImportProgress.Value = totalRows;
                                }));
                            }
                            else
                            {
                                
                                ctrlImportProgress.Value = totalRows;
                            }
                        }
                        else
                        {
                            // The error description comes from GetTableData's out parameter, and
                            // the table's entry still gets its error count written back.
                            LogFileUtility.addLogInfo(enumMessageType.Error, mappedTableInfo.sourceTableName, "Unable to initialize source table object.", strErrorDesc);
                            ImportExportUtility.Class.globalClass.ErrorGenerated++;
                            globalClass.globalMappedTableCollection.RemoveAt(index);
                            mappedTableInfo.ErrorRaised = ImportExportUtility.Class.globalClass.ErrorGenerated;
                            globalClass.globalMappedTableCollection.Insert(index, mappedTableInfo);
                        }
                        if (ImportExportUtility.Class.globalClass.IsTerminateProcess)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    // The text-file path mirrors the XML path; only the import call differs.
                    for (int index = 0; index < ImportExportUtility.Class.globalClass.globalMappedTableCollection.Count; index++)
                    {
                        structMappedTableInfo mappedTableInfo = ImportExportUtility.Class.globalClass.globalMappedTableCollection.ElementAt<structMappedTableInfo>(index);
                        DataTable dtData = ImportExportUtility.Class.ConnectionFactory.GetTableData(mappedTableInfo, out strErrorDesc, -1);
                        ImportExportUtility.Class.globalClass.SuccessRecord = 0;
                        ImportExportUtility.Class.globalClass.ErrorGenerated = 0;
                        if (dtData != null)
                        {
                            totalRows += dtData.Rows.Count;
                            writeInitialTableInfo(mappedTableInfo.sourceTableName, mappedTableInfo.destinationTableName);

                            // Append Rows adds to the file; Delete Rows and a new file write it afresh.
                            objImportRecordOneByOne.importRecordInTextFile(dtData, mappedTableInfo.FilePath, mappedTableInfo, mappedTableInfo.mappedRadio != enumMappedRadio.AppendRows);
                            showTableProgress(tableProcessed++);

                            globalClass.globalMappedTableCollection.RemoveAt(index);
                            mappedTableInfo.RecordTransfer = ImportExportUtility.Class.globalClass.SuccessRecord;
                            mappedTableInfo.ErrorRaised = ImportExportUtility.Class.globalClass.ErrorGenerated;
                            globalClass.globalMappedTableCollection.Insert(index, mappedTableInfo);
                            if (ctrlImportProgress.InvokeRequired)
                            {
                                ctrlImportProgress.Invoke(new MethodInvoker(delegate
                                {
                                    ctrlImportProgress.Value = totalRows;
                                }));
                            }
                            else
                            {
                                ctrlImportProgress.Value = totalRows;
                            }
                        }
                        else
                        {
                            // Same handling as the XML path: the failure is logged, one error is
                            // counted, and no rows are added to the bar.
                            LogFileUtility.addLogInfo(enumMessageType.Error, mappedTableInfo.sourceTableName, "Unable to initialize source table object.", strErrorDesc);
                            ImportExportUtility.Class.globalClass.ErrorGenerated++;
                            globalClass.globalMappedTableCollection.RemoveAt(index);
                            mappedTableInfo.ErrorRaised = ImportExportUtility.Class.globalClass.ErrorGenerated;
                            globalClass.globalMappedTableCollection.Insert(index, mappedTableInfo);
                        }
                        
                        if (ImportExportUtility.Class.globalClass.IsTerminateProcess)
                        {
                            break;
                        }
                    }
                }

            }
            // Reached when every table has finished or the termination flag broke the loop. An
            // aborted thread does not get here, so Stop enables the finish step itself.
            if (globalClass.globalForm != null)
            {
                globalClass.globalForm.EnableFinishStep();
            }
        }

        /// <summary>
        /// The worker is suspended while the confirmation box is open so no tables progress during
        /// the question. If the thread has already finished or never started, the call throws and
        /// the outer catch ignores it.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                newThread.Suspend();
                if (DialogResult.Yes == MessageBox.Show("Are you sure you want to stop current process ?", "Message from Import Export Utility", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    // A suspended thread cannot be aborted, so it is resumed first and then
                    // aborted.
                    newThread.Resume();
                    try
                    {
                        newThread.Abort();

                        // Aborting skips the end of startExecution, so the finish step is enabled
                        // here instead.
                        globalClass.globalForm.EnableFinishStep();
                    }
                    catch (Exception) { }
                }
                else
                {
                    // On No the worker continues from where it was paused.
                    newThread.Resume();
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Shared help handler for Browse, Start and Stop. It shows the button's Tag text as a
        /// popup. The point is the button location shifted by the form's position and raised by
        /// btnCancel's client height; for example, a form at (100, 50) and Start at (768, 446) with
        /// height 28 give a popup near (868, 468).
        /// </summary>
        private void btnCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Button btn = sender as Button;
            if (btn != null && btn.Tag != null)
            {
                Point point = btn.Location;
                Point FPoint = this.FindForm().Location;
                point.Offset(FPoint.X, (this.FindForm().Location.Y) - (btnCancel.ClientSize.Height));
                Help.ShowPopup(btn, btn.Tag.ToString(), point);
            }
        }

        /// <summary>
        /// Wired to both counter labels, so every text change on either one moves the bar.
        /// </summary>
        private void lblRowTransfer_TextChanged(object sender, EventArgs e)
        {
            // When both source and destination are SQL Server, the bar advances 100 per change; in
            // every other case it advances 1 per change.
            if (ImportExportUtility.Class.globalClass.sourceConnectionInfo.dataSourceType == enumDataSource.SqlServer && ImportExportUtility.Class.globalClass.destinationConnectionInfo.dataSourceType == enumDataSource.SqlServer)
            {
                try
                {
                    if (ctrlImportProgress.Value < ctrlImportProgress.Maximum)
                    {
                        // Going past Maximum throws ArgumentOutOfRangeException, and the catch
                        // pins the bar at Maximum. For example, with Maximum 250 and Value 200,
                        // adding 100 would give 300, so the bar is set to 250.
                        ctrlImportProgress.Value += 100;
                    }
                }
                catch
                {
                    ctrlImportProgress.Value = ctrlImportProgress.Maximum;
                }
            }
            else
            {
                // Checking Value against Maximum first means a step of 1 cannot overshoot, so no
                // catch is needed here.
                if (ctrlImportProgress.Value < ctrlImportProgress.Maximum)
                {
                    ctrlImportProgress.Value += 1;
                }
            }
        }

        private void chkIgnoreError_CheckedChanged(object sender, EventArgs e)
        {
            // When errors are ignored, the stop-after-N-errors limit no longer applies, so its
            // input is disabled.
            numErrorNumber.Enabled = !chkIgnoreError.Checked;
        }

        private void numErrorNumber_Leave(object sender, EventArgs e)
        {
            // A cleared box leaves Value unchanged, so putting Value's text back restores the last
            // valid number.
            if (String.IsNullOrEmpty(numErrorNumber.Text.Trim()))
            {
                MessageBox.Show("You did not enterd any value in control. Default value is automatically set.", "Message from Import Export Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                numErrorNumber.Text = numErrorNumber.Value.ToString();
            }
        }
    }
}
