using System.Windows.Forms;

namespace WellaRia.ImportExportWizard
{
    /// <summary>
    /// Prompt shown by the import when a table reaches the allowed number of errors. Yes goes on
    /// for the next records, No stops this table, and chkKillProcess, read by the caller after No,
    /// stops the whole run.
    /// </summary>
    public partial class frmMessageBox : Form
    {
        /// <summary>
        /// Creates the prompt with the message to show.
        /// </summary>
        /// <param name="message">The text shown above the buttons; a null message shows nothing</param>
        public frmMessageBox(string message)
        {
            InitializeComponent();
            lblMessage.Text = message ?? string.Empty;
        }
    }
}
