using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Sql;
using System.Windows.Forms;

namespace WellaRia.ImportExportWizard
{
    /// <summary>
    /// Dialog opened by the "&lt;Browse For More&gt;" item of the SQL Server page. It lists the
    /// SQL Server instances that SqlDataSourceEnumerator finds and lets the user pick one. When
    /// none can be listed it says so in the form itself.
    /// </summary>
    public partial class frmBrowseSqlServer : Form
    {
        /// <summary>
        /// The picked server, as server or server\instance. Empty unless OK was chosen with a
        /// server selected.
        /// </summary>
        internal string ServerName { get; private set; }

        /// <summary>
        /// Default constructor to initialize the controls
        /// </summary>
        public frmBrowseSqlServer()
        {
            InitializeComponent();
            ServerName = string.Empty;
        }

        /// <summary>
        /// Form load method: lists the servers found on the network. The search can take some
        /// seconds, so the wait cursor is shown meanwhile.
        /// </summary>
        /// <param name="sender">The object which fires event</param>
        /// <param name="e">A collection of event parameters</param>
        private void frmBrowseSqlServer_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                List<string> servers = new List<string>();
                string failure = string.Empty;
                try
                {
                    servers = getServerNames(SqlDataSourceEnumerator.Instance.GetDataSources());
                }
                catch (Exception ex)
                {
                    // The enumerator may be missing or fail (under Mono it can throw), which
                    // counts as finding none.
                    failure = ex.Message;
                }

                lstServers.Items.Clear();
                foreach (string server in servers)
                {
                    lstServers.Items.Add(server);
                }

                if (servers.Count == 0)
                {
                    lblStatus.Text = string.IsNullOrEmpty(failure)
                        ? "No SQL Server instance could be found."
                        : string.Format("No SQL Server instance could be listed: {0}", failure);
                    lstServers.Enabled = false;
                }
                else
                {
                    lblStatus.Text = "Select a SQL Server instance:";
                    lstServers.Enabled = true;
                }
            }
            finally
            {
                Cursor = Cursors.Default;
                btnOK.Enabled = lstServers.SelectedIndex >= 0;
            }
        }

        /// <summary>
        /// Turns the enumerator's table into names: the server name, with \instance added when
        /// the row names an instance. Rows without a server name are left out, as are repeats.
        /// </summary>
        /// <param name="dataSources">Table returned by GetDataSources; may be null</param>
        /// <returns>The server names, sorted</returns>
        private static List<string> getServerNames(DataTable dataSources)
        {
            List<string> servers = new List<string>();
            if (dataSources == null || !dataSources.Columns.Contains("ServerName"))
            {
                return servers;
            }

            bool hasInstance = dataSources.Columns.Contains("InstanceName");
            foreach (DataRow row in dataSources.Rows)
            {
                string server = Convert.ToString(row["ServerName"]).Trim();
                if (server.Length == 0)
                {
                    continue;
                }

                string instance = hasInstance ? Convert.ToString(row["InstanceName"]).Trim() : string.Empty;
                string name = instance.Length == 0 ? server : string.Format("{0}\\{1}", server, instance);
                if (!servers.Exists(m => m.Equals(name, StringComparison.OrdinalIgnoreCase)))
                {
                    servers.Add(name);
                }
            }

            servers.Sort(StringComparer.OrdinalIgnoreCase);
            return servers;
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the lstServers control: OK is enabled only
        /// while a server is selected.
        /// </summary>
        /// <param name="sender">The object which fires event</param>
        /// <param name="e">A collection of event parameters</param>
        private void lstServers_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = lstServers.SelectedIndex >= 0;
        }

        /// <summary>
        /// Handles the DoubleClick event of the lstServers control: picks the server like OK.
        /// </summary>
        /// <param name="sender">The object which fires event</param>
        /// <param name="e">A collection of event parameters</param>
        private void lstServers_DoubleClick(object sender, EventArgs e)
        {
            if (lstServers.SelectedIndex >= 0)
            {
                btnOK_Click(sender, e);
            }
        }

        /// <summary>
        /// Handles the Click event of the btnOK control: keeps the selected server and closes.
        /// </summary>
        /// <param name="sender">The object which fires event</param>
        /// <param name="e">A collection of event parameters</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lstServers.SelectedItem == null)
            {
                return;
            }

            ServerName = lstServers.SelectedItem.ToString();
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Handles the Click event of the btnCancel control: closes with no server picked.
        /// </summary>
        /// <param name="sender">The object which fires event</param>
        /// <param name="e">A collection of event parameters</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            ServerName = string.Empty;
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
