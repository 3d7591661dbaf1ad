using System;
using System.Windows.Forms;

namespace WellaRia.ImportExportWizard.Control
{
    /// <summary>
    /// Dialog opened from the import page that shows the mapping summary through
    /// ctrlShowMappedTable.
    /// </summary>
    public partial class frmShowMappingConfiguration : Form
    {
        /// <summary>
        /// Default constructor to initialize the controls
        /// </summary>
        public frmShowMappingConfiguration()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handles the Click event of the btnClose control: closes the dialog.
        /// </summary>
        /// <param name="sender">The object which fires event</param>
        /// <param name="e">A collection of event parameters</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
