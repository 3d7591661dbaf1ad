/*
 * When the control becomes visible while a global wizard form exists, a background thread reports
 * success or failure in a message box, writes a summary log file, shows that file's text in the
 * read-only box, and then closes the source and destination connections. All run data (mapped
 * tables, connection info, log location and collected log entries) is read from the shared
 * globalClass and LogFileUtility state. The log path is kept in a field so the "Show Log File"
 * button can open it later. The restart button sets global flags, calls save on the global form
 * and restarts the application.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using ImportExportUtility.Class;
using System.Threading;
using WellaRia.ImportExportWizard.Class;
namespace WellaRia.ImportExportWizard.Control
{
    /// <summary>
    /// This class represents finish step UI control.
    /// </summary>
    public partial class ctrlFinishPage : UserControl
    {
        /// <summary>
        /// Stays empty until writeInfo builds the path, so a click on "Show Log File" before then
        /// finds no file and does nothing.
        /// </summary>
        string filePath = string.Empty;
        public ctrlFinishPage()
        {
            InitializeComponent();
        }

        private void ctrlFinishPage_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged fires on both show and hide; only a change to visible starts the
            // work, and each such change starts a new thread.
            if (Visible)
            {
                if (globalClass.globalForm != null)
                {
                    ThreadStart ts = new ThreadStart(showLogInfo);
                    Thread th = new Thread(ts);
                    th.Start();
                }
            }
        }

        void showLogInfo()
        {
            Thread.Sleep(200);
            // MessageBox.Show blocks this worker thread, so the log is written only after the user
            // dismisses the box; any entry of type Error selects the error message.
            List<structLogInfo> logCollection = WellaRia.ImportExportWizard.Class.LogFileUtility.getAllLogs().FindAll(delegate(structLogInfo m) { return (m.MessageType == enumMessageType.Error); });
            if (logCollection != null && logCollection.Count > 0)
            {
                MessageBox.Show("Process complete with error. \nPlease review log files for details.", "Message from Import Export Utility", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                MessageBox.Show("Process completed successfully.", "Message from Import Export Utility", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            writeInfo();
            // Connections are released only after the log has been written.
            disposeAllResources();
        }

        /// <summary>
        /// Source connections are closed and disposed for Access, SqlServer and Excel; flat-file
        /// sources and any other type are left alone. Destination connections follow the second
        /// switch.
        /// </summary>
        void disposeAllResources()
        {
            // Dispose source connection object...
            switch (globalClass.sourceConnectionInfo.dataSourceType)
            {
                case enumDataSource.Access:
                case enumDataSource.SqlServer:
                case enumDataSource.Excel:
                    // A failing Close is swallowed so Dispose is still reached.
                    try
                    {
                        globalClass.sourceConnectionInfo.connectionObject.Close();
                    }
                    catch { }
                    globalClass.sourceConnectionInfo.connectionObject.Dispose();
                    break;
                case enumDataSource.FlatFileSource:
                    break;
            }
            // Dispose destination connection object...
            switch (globalClass.destinationConnectionInfo.dataSourceType)
            {
                // In this switch, break falls through to the close and dispose below, while return
                // skips them, so only Access, SqlServer and Excel destinations are released.
                case enumDataSource.Access:
                    break;
                case enumDataSource.SqlServer:
                    break;
                case enumDataSource.Oracle:
                    return;
                case enumDataSource.Excel:
                    break;
                case enumDataSource.FlatFileSource:
                    return;
                default:
                    return;
            }
            try
            {
                globalClass.destinationConnectionInfo.connectionObject.Close();
            }
            catch { }
            globalClass.destinationConnectionInfo.connectionObject.Dispose();
        }

        void writeInfo()
        {
            string strFilePath = globalClass.globalMappedConfiguration.LogFileLocation;
            // LogFileLocation may name an existing file or a folder; for a file its folder is
            // used.
            if (File.Exists(strFilePath))
            {
                strFilePath = Path.GetDirectoryName(strFilePath);
            }
            if (!Directory.Exists(strFilePath))
            {
                // A failed folder creation is ignored; the writer constructor then fails and is
                // handled by the catch below.
                try
                {
                    Directory.CreateDirectory(strFilePath);
                }
                catch
                {
                }
            }
            // Parts are not zero-padded, so month 1 day 12 and month 11 day 2 both give "112"; a
            // name that repeats makes StreamWriter overwrite the older file.
            filePath = strFilePath + string.Format("\\MSIEU{0}{1}{2}{3}{4}{5}.log", DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Year, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            // This list holds only Success-type messages. Those messages are printed under the
            // table they belong to.
            List<structLogInfo> successLogList = LogFileUtility.getAllLogs().FindAll(delegate(structLogInfo m) { return (m.MessageType == enumMessageType.Success); });
            TextWriter tw = null;
            try
            {
                tw = new StreamWriter(filePath);
                tw.WriteLine(string.Format("This log file is generated by WellaRia Import Export Utility at : {0}", DateTime.Now));
                tw.WriteLine();
                tw.WriteLine(string.Format("Total table processed : {0}", globalClass.globalMappedTableCollection.Count));
                long totalRecordTransferd = 0;
                long totalError = 0;
                // For XML flat-file destinations the per-table "Record Transfer" line is omitted,
                // though transferred counts are still summed.
                if (!(globalClass.destinationConnectionInfo.dataSourceType == enumDataSource.FlatFileSource && globalClass.destinationConnectionInfo.fileType == enumFileType.XML))
                {
                    foreach (structMappedTableInfo currentMappedTable in globalClass.globalMappedTableCollection)
                    {
                        tw.WriteLine(string.Format("Source Table Name : {0}", currentMappedTable.sourceTableName));
                        tw.WriteLine(string.Format("Destination Table Name : {0}", currentMappedTable.destinationTableName));

                        // A success message belongs to a table when its MessageSource equals the
                        // trimmed destination table name, ignoring case.
                        foreach (structLogInfo msg in successLogList.FindAll(delegate(structLogInfo m) { return m.MessageSource.Equals(currentMappedTable.destinationTableName.Trim(), StringComparison.OrdinalIgnoreCase); }))
                        {
                            tw.WriteLine(msg.MessageText);
                        }
                        tw.WriteLine(string.Format("Record Transfer : {0}", currentMappedTable.RecordTransfer));
                        tw.WriteLine(string.Format("Error Raised : {0}", currentMappedTable.ErrorRaised));
                        totalError += currentMappedTable.ErrorRaised;
                        totalRecordTransferd += currentMappedTable.RecordTransfer;
                        tw.WriteLine();
                    }
                }
                else
                {
                    foreach (structMappedTableInfo currentMappedTable in globalClass.globalMappedTableCollection)
                    {
                        tw.WriteLine(string.Format("Source Table Name : {0}", currentMappedTable.sourceTableName));
                        tw.WriteLine(string.Format("Destination Table Name : {0}", currentMappedTable.destinationTableName));

                        foreach (structLogInfo msg in successLogList.FindAll(delegate(structLogInfo m) { return m.MessageSource.Equals(currentMappedTable.destinationTableName.Trim(), StringComparison.OrdinalIgnoreCase); }))
                        {
                            tw.WriteLine(msg.MessageText);
                        }
                        tw.WriteLine(string.Format("Error Raised : {0}", currentMappedTable.ErrorRaised));
                        totalError += currentMappedTable.ErrorRaised;
                        totalRecordTransferd += currentMappedTable.RecordTransfer;
                        tw.WriteLine();
                    }
                }
                tw.WriteLine();
                tw.WriteLine();
                if (!(globalClass.destinationConnectionInfo.dataSourceType == enumDataSource.FlatFileSource && globalClass.destinationConnectionInfo.fileType == enumFileType.XML))
                {
                    tw.WriteLine(string.Format("Total Record transferd  :  {0}", totalRecordTransferd));
                }
                tw.WriteLine();
                tw.WriteLine();
                // The error section appears only when the summed ErrorRaised is above zero, and
                // then lists every collected entry of any type, writing source, text and details
                // on separate lines.
                if (totalError > 0)
                {
                    tw.WriteLine(string.Format("Total Error raised : {0}", totalError));
                    tw.WriteLine();
                    tw.WriteLine("Error discription.");

                    foreach (structLogInfo msg in LogFileUtility.getAllLogs())
                    {
                        tw.WriteLine(msg.MessageSource);
                        tw.WriteLine(msg.MessageText);
                        tw.WriteLine(msg.MessageDetails);
                    }
                }
                tw.Flush();
                tw.Close();
            }
            catch
            {
                // The writer is closed also after a failed write, so the read-back below can open
                // the file.
                try
                {
                    if (tw != null)
                        tw.Close();
                }
                catch { }
            }

            // The file is read back so the box shows exactly what was saved. If the file could not
            // be created, the box stays unchanged.
            StreamReader reader = null;
            try
            {
                reader = new StreamReader(filePath);
                // writeInfo runs on the worker thread, so Invoke normally marshals the read to the
                // UI thread and waits for it; the reader is therefore still open during ReadToEnd
                // and is closed afterwards in finally.
                if (rtbLogInfo.InvokeRequired)
                {
                    rtbLogInfo.Invoke(new MethodInvoker(delegate { rtbLogInfo.Text = reader.ReadToEnd(); }));
                }
                else
                {
                    rtbLogInfo.Text = reader.ReadToEnd();
                }
            }
            catch { }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }

        private void btnRestartApplication_Click(object sender, EventArgs e)
        {
            // Both flags are set before save is called and the application restarts.
            globalClass.IsFinishButtonClicked = true;
            globalClass.IsRestart = true;
            globalClass.globalForm.save();
            // Application.Restart closes the running application and starts a new instance.
            Application.Restart();
        }

        private void btnShowLogFile_Click(object sender, EventArgs e)
        {
            // Notepad is opened with the path only when writeInfo created the file.
            if (File.Exists(filePath) == true)
                Process.Start("Notepad", filePath);
        }

        private void ctrlFinishPage_Load(object sender, EventArgs e)
        {

        }
    }
}
