using System;
using System.Windows.Forms;

namespace WellaRia.ImportExportWizard
{
    /// <summary>
    /// Settings dialog opened by the Settings button. It hosts the import/export configuration
    /// control; OK saves the settings into globalClass.globalMappedConfiguration and the stored
    /// import settings and closes, Cancel closes without saving.
    /// </summary>
    public partial class frmSetting : Form
    {
        /// <summary>
        /// Default constructor to initialize the controls
        /// </summary>
        public frmSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handles the Click event of the btnOK control: saves the settings and closes the dialog.
        /// </summary>
        /// <param name="sender">The object which fires event</param>
        /// <param name="e">A collection of event parameters</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            ctrlConfiguration.saveImportExportConfigurationSetting();
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Handles the Click event of the btnCancel control: closes the dialog without saving.
        /// </summary>
        /// <param name="sender">The object which fires event</param>
        /// <param name="e">A collection of event parameters</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
