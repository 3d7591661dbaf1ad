using System.Windows.Forms;
using ImportExportUtility.Class;
using WellaRia.ImportExportWizard.Class;

namespace WellaRia.ImportExportWizard.Control
{
    /// <summary>
    /// This class handles the configuration options for the import/export process
    /// </summary>
    public partial class ctrlImportExportConfiguration : UserControl
    {
        /// <summary>
        /// Default constructor to initialize the controls
        /// </summary>
        public ctrlImportExportConfiguration()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Form load method to load the controls
        /// </summary>
        /// <param name="sender">The object which fires event</param>
        /// <param name="e">A collection of event parameters</param>
        private void ctrlImportExportConfiguration_Load(object sender, System.EventArgs e)
        {
            // Loads the file path
            txtLogFile.Text = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
            // Stored settings, where the import page keeps them, replace the defaults.
            ctrlImportRecordProgressView.changeSettings(txtLogFile, numErrorNumber, chkIgnoreError);
        }

        /// <summary>
        /// Saves the import/export configuration settings
        /// </summary>
        internal void saveImportExportConfigurationSetting()
        {
            // Set the file path
            globalClass.globalMappedConfiguration = new structMappedConfiguration();
            // A new structure replaces the whole configuration, so fields set anywhere else are
            // reset. Each setting must be copied here.
            globalClass.globalMappedConfiguration.LogFileLocation = txtLogFile.Text.Trim();

            // The control shows no decimal places, so the value converts to a whole error count.
            globalClass.globalMappedConfiguration.ErrorNumber = System.Convert.ToInt32(numErrorNumber.Value);
            // Only these three values are persisted below. The transfer and rollback choices are
            // assigned after the save and stay in memory only.
            globalClass.globalMappedConfiguration.IgnoreError = chkIgnoreError.Checked;
            // Stored where the import page reads them.
            XmlFileUtility.addImportDataConfigInfo(globalClass.globalMappedConfiguration.LogFileLocation, globalClass.globalMappedConfiguration.ErrorNumber, globalClass.globalMappedConfiguration.IgnoreError);

            // Sets the transfer type
            if (rdbOneToOneTransfer.Checked)
                globalClass.globalMappedConfiguration.TransferType = enumRecordTransferType.RecordTransferOneByOne;
            else
                globalClass.globalMappedConfiguration.TransferType = enumRecordTransferType.RecordTransferInBulk;

            // The commit option is checked by default in the designer.
            if (rdbCommitRecord.Checked)
                globalClass.globalMappedConfiguration.RollbackType = enumRollbackType.Commit;
            else
                globalClass.globalMappedConfiguration.RollbackType = enumRollbackType.Rollback;
        }

        /// <summary>
        /// Handles the Click event of the btnBrowse control
        /// </summary>
        /// <param name="sender">The object which fires event</param>
        /// <param name="e">A collection of event parameters</param>
        private void btnBrowse_Click(object sender, System.EventArgs e)
        {
            // The dialog is disposed once a folder has been picked or the dialog is cancelled.
            FolderBrowserDialog fbdOpenFolderDialog = new FolderBrowserDialog();
            fbdOpenFolderDialog.RootFolder = System.Environment.SpecialFolder.Desktop;
            fbdOpenFolderDialog.ShowNewFolderButton = true;

            // Checks the result of the open folder window.
            if (DialogResult.OK == fbdOpenFolderDialog.ShowDialog())
            {
                // The text box keeps its previous path when the dialog is cancelled.
                txtLogFile.Text = fbdOpenFolderDialog.SelectedPath;
            }
            fbdOpenFolderDialog.Dispose();
        }

        /// <summary>
        /// Handles the Checked Changed event of the RadioButtton Control rdbOneToOneTransfer.
        /// </summary>
        /// <param name="sender">The object which fires event</param>
        /// <param name="e">A collection of event parameters</param>
        private void rdbOneToOneTransfer_CheckedChanged(object sender, System.EventArgs e)
        {
            // Both transfer radio buttons share this handler.
            RadioButton rdbCast = sender as RadioButton;

            if (rdbCast != null)
            {
                // One-to-one mode enables the error limit and disables the save settings. Any
                // other event means bulk mode, which reverses all three.
                if (rdbCast.Name.Equals(rdbOneToOneTransfer.Name) && rdbCast.Checked == true)
                {
                    chkIgnoreError.Enabled = true;
                    numErrorNumber.Enabled = true;
                    gpbDataSaveSettings.Enabled = false;
                }
                else
                {
                    chkIgnoreError.Enabled = false;
                    numErrorNumber.Enabled = false;
                    gpbDataSaveSettings.Enabled = true;
                }
            }
        }
        
    }
}
