/*
 * Downloads the file behind a fixed link into the Temp folder and then opens it with its
 * associated program. On load the form checks for a network, deletes any earlier copy and starts
 * an asynchronous WebClient download. Progress events drive the progress bar, and the completion
 * event either launches the file or reports a lost connection. Cancel asks for confirmation and
 * then cancels the transfer. The completion handler closes the form whatever the outcome.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Net.NetworkInformation;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;

namespace WellaRia.ImportExportWizard
{
    public partial class frmDownload : Form
    {
        WebClient webClient;
        /// <summary>
        /// The saved file is named after the last path segment of this link, and Load and the
        /// completion handler must both derive the same Temp path from it.
        /// </summary>
        private string downloadLink = "https://www.productvendor.example/Product/ProductIEU.aspx";

        public frmDownload()
        {
            InitializeComponent();
            // The handlers are attached before Load starts the download, so progress and
            // completion both reach this form.
            this.webClient = new WebClient();
            this.webClient.DownloadFileCompleted += new AsyncCompletedEventHandler(webClient_DownloadCompleted);
            this.webClient.DownloadProgressChanged += new System.Net.DownloadProgressChangedEventHandler(this.webClient_DownloadProgressChanged);
        }

        public void webClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // ProgressPercentage runs from 0 to 100, matching the bar's default Minimum and
            // Maximum.
            this.progressBarDownload.Value = e.ProgressPercentage;
        }

        public void webClient_DownloadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // The path is rebuilt exactly as in Load so the same file is found, and if it cannot
            // be opened the reason is only shown in a message.
            if (e.Error == null)
            {
                string tempDir = Environment.GetEnvironmentVariable("Temp");
                string fileName = Path.GetFileName(downloadLink);
                tempDir = Path.Combine(tempDir, fileName);

                try
                {
                    Process.Start(tempDir);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // A message appears only when no network is available; any other failure closes
                // the form without a message.
                if (!NetworkInterface.GetIsNetworkAvailable())
                    MessageBox.Show("Internet is disconnected.");

                Close();
            }

            Close();
        }

        private void frmDownload_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Without a network no download is tried; the user is told and the form closes.
                if (NetworkInterface.GetIsNetworkAvailable())
                {
                    string tempDir = Environment.GetEnvironmentVariable("Temp");
                    string fileName = Path.GetFileName(downloadLink);

                    if (fileName != null)
                    {
                        tempDir = Path.Combine(tempDir, fileName);

                        // Any earlier copy is removed so the download writes a fresh file.
                        if (File.Exists(tempDir))
                            File.Delete(tempDir);

                        // This call returns at once; progress and completion arrive through the
                        // handlers attached in the constructor.
                        webClient.DownloadFileAsync(new Uri(downloadLink), tempDir);
                    }
                    else
                    {
                        Close();
                    }
                }
                else
                {
                    MessageBox.Show("Internet is disconnected.");
                    Close();
                }
            }
            catch (Exception ex)
            {
                // Any exception while preparing or starting the download, such as a missing Temp
                // variable making Path.Combine throw, is shown and then the form closes.
                MessageBox.Show(ex.Message);
                Close();
            }
        }

        /// <summary>
        /// A download still running when the form closes is cancelled.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            webClient.CancelAsync();
            // After disposal the client cannot be used again, so this must stay the last use of
            // it.
            webClient.Dispose();
            base.OnFormClosed(e);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.webClient != null)
                {
                    DialogResult dialogResult = MessageBox.Show("Are you sure want to cancel the downloading?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (dialogResult == DialogResult.Yes)
                    {
                        // This only stops the transfer; the form is then closed by the completion
                        // handler, which calls Close on every branch.
                        webClient.CancelAsync();
                    }
                }
            }
            catch (Exception)
            {
                Close();
            }
        }
    }
}
