/*
 * A WinForms user control that collects SQL Server connection details (server, authentication
 * type, login and database) for either the source or the destination side of an import/export, and
 * turns them into a SqlClient connection. Its handlers keep the server list, the remembered login
 * and the database list in step with what the user types. The IsPopulated flag says whether the
 * database drop-down still matches the current server and login. The changed flag stays false
 * until the control is first shown, so the setup done by the constructor and by showSqlServerInfo
 * does not mark globalClass.IsChanged. A saveConnectionInfo overload is then called to check the
 * input, build the connection and store it in globalClass and through XmlFileUtility.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ImportExportUtility.Class;
using WellaRia.ImportExportWizard;
using WellaRia.ImportExportWizard.Class;
using Infragistics.Win.UltraWinGrid;
using System.Data.OracleClient;

namespace ImportExportUtility.Control
{
    public class ctrlSqlServer : UserControl
    {
        /// <summary>
        /// True once the database drop-down has been filled for the current server and login. It is
        /// reset by a typed server name, a server selection change, and edits to the user name or
        /// password, so the next drop-down queries the server again.
        /// </summary>
        bool IsPopulated = false;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblServerName;
        private System.Windows.Forms.ComboBox cmbServerName;
        private System.Windows.Forms.ComboBox cmbAuthenticationType;
        private System.Windows.Forms.Label lblAuthentication;
        private System.Windows.Forms.GroupBox gpbAuthentication;
        private System.Windows.Forms.CheckBox chkRememberMe;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label lblSelectDataBase;
        private System.Windows.Forms.ComboBox cmbSelectDatabase;
        private System.Windows.Forms.CheckBox chkCreateNewDatabase;

        /// <summary>
        /// IsSource picks the side this control edits; it decides whether the create-database
        /// option is shown and which saved row showSqlServerInfo reads.
        /// </summary>
        public ctrlSqlServer(bool IsSource)
        {
            InitializeComponent();
            changed = false;
            chkCreateNewDatabase.Visible = !IsSource;            
            // Setting index 0 raises cmbAuthenticationType_SelectedIndexChanged, which disables
            // the login group; changed is still false here, so IsChanged is not set.
            cmbAuthenticationType.SelectedIndex = 0;
            _IsSource = IsSource;      
        }
        #region [ "Sql Server Connection " ]

        /// <summary>
        /// Server text captured when the server combo gains focus;
        /// cmbServerName_SelectedValueChanged compares against it to tell a real server switch from
        /// a reselection.
        /// </summary>
        string serverName = string.Empty;
        #region [ "property define" ]

        /// <summary>
        /// Stays false until the control first becomes visible, and gates every write to
        /// globalClass.IsChanged.
        /// </summary>
        bool changed { get; set; }
        bool _IsSource { get; set; }

        /// <summary>
        /// Appends to the existing items, so callers clear the list first.
        /// </summary>
        private void bindSqlServerName()
        {
            foreach (string serverName in XmlFileUtility.getServerList())
            {
                cmbServerName.Items.Add(serverName);
            }
        }

        #endregion

        /// <summary>
        /// Rebuilds the server list from XmlFileUtility on every focus entry, saving the text
        /// present on entry and putting it back afterwards.
        /// </summary>
        private void cmbServerName_Enter(object sender, EventArgs e)
        {
            serverName = cmbServerName.Text.Trim();
            cmbServerName.Items.Clear();
            bindSqlServerName();

            if (!string.IsNullOrEmpty(serverName))
            {
                cmbServerName.Text = serverName;
            }
        }

        /// <summary>
        /// Checking the box opens frmCreateDatabase with ConnString; the database text is cleared
        /// first so that string carries an empty Initial Catalog.
        /// </summary>
        private void chkCreateNewDatabase_CheckedChanged(object sender, EventArgs e)
        {
            if (chkCreateNewDatabase.Checked)
            {
                cmbSelectDatabase.Text = string.Empty;
                frmCreateDatabase frmCreateDatabase = new frmCreateDatabase(ConnString);
                frmCreateDatabase.ShowDialog();
                if (!string.IsNullOrEmpty(frmCreateDatabase.databaseName))
                {
                    cmbSelectDatabase.Text = frmCreateDatabase.databaseName;
                }
                else
                {
                    // No name came back from the dialog, so the box is unticked again.
                    chkCreateNewDatabase.Checked = false;
                }
                frmCreateDatabase.Dispose();
            }

            if (changed)
            {
                globalClass.IsChanged = true;
            }
        }

        /// <summary>
        /// Choosing the "&lt;Browse For More&gt;" item opens frmBrowseSqlServer; cancelling falls
        /// back to the first item.
        /// </summary>
        private void cmbServerName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbServerName.SelectedItem.ToString().Equals("<Browse For More>"))
            {
                frmBrowseSqlServer frmBrowseSqlServer = new frmBrowseSqlServer();
                frmBrowseSqlServer.ShowDialog();
                if (!string.IsNullOrEmpty(frmBrowseSqlServer.ServerName))
                {
                    if (!cmbServerName.Items.Contains(frmBrowseSqlServer.ServerName))
                    {
                        // A new name is inserted before the last item. Example: items [A, B, X]
                        // (count 3) get the new name at index 2, giving [A, B, New, X].
                        cmbServerName.Items.Insert(cmbServerName.Items.Count - 1, frmBrowseSqlServer.ServerName);
                        cmbServerName.Text = frmBrowseSqlServer.ServerName;
                    }
                    else
                    {
                        cmbServerName.Text = frmBrowseSqlServer.ServerName;
                    }
                }
                else
                {
                    cmbServerName.SelectedIndex = 0;
                }
                frmBrowseSqlServer.Dispose();
            }
            if (changed)
            {
                globalClass.IsChanged = true;
            }

        }

        /// <summary>
        /// Index 0 is Windows Authentication, which needs no login, so the group is disabled; any
        /// other index enables it and loads a remembered login for the current server.
        /// </summary>
        private void cmbAuthenticationType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbAuthenticationType.SelectedIndex == 0)
            {
                gpbAuthentication.Enabled = false;
            }
            else
            {
                gpbAuthentication.Enabled = true;
                getUserInfo();
            }
            if (changed)
            {
                globalClass.IsChanged = true;
            }
        }

        /// <summary>
        /// Asks globalClass for the login remembered for this server under the SqlServer source
        /// kind and copies it into the fields. If both fields come back blank, Remember Me is
        /// unticked. Any exception is swallowed, leaving the fields as far as they were set.
        /// </summary>
        private void getUserInfo()
        {
            try
            {
                if (cmbAuthenticationType.SelectedItem != null && cmbAuthenticationType.SelectedItem.ToString().Equals("Sql Server Authentication"))
                {
                    string sqlusername = string.Empty; string sqlpassword = string.Empty;
                    bool rememberme = false;
                    globalClass.getUserInfo(cmbServerName.Text.Trim(), enumDataSource.SqlServer.ToString(), out sqlusername, out sqlpassword, out rememberme);
                    txtUserName.Text = sqlusername;
                    txtPassword.Text = sqlpassword;
                    chkRememberMe.Checked = rememberme;
                    if (txtUserName.Text.Trim().Length == 0 && txtPassword.Text.Trim().Length == 0)
                    {
                        chkRememberMe.Checked = false;
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Builds the SqlClient connection string from the controls. The database name is trimmed
        /// and the server name is not; the SQL login's password is sent as typed, quoted where it
        /// holds a semicolon, quote, equals sign or space. Example: server SRV01, database Sales
        /// and Windows login give "Data Source=SRV01;Initial Catalog=Sales;Integrated Security=true". With no database
        /// chosen the catalog is empty, and that is the string passed to frmCreateDatabase and used
        /// to list databases.
        /// </summary>
        private string ConnString
        {
            get
            {
                string strconnString = String.Empty;
                if (cmbAuthenticationType.SelectedIndex == 0)
                {
                    strconnString = String.Format("Data Source={0};Initial Catalog={1};Integrated Security=true", cmbServerName.Text,
                     cmbSelectDatabase.Text.Trim());

                }
                else
                {
                    // Only the User Id and Password pair goes through the builder; Data Source and
                    // Initial Catalog are formatted in as raw text.
                    DbConnectionStringBuilder login = new DbConnectionStringBuilder();
                    login["User Id"] = txtUserName.Text.Trim();
                    login["Password"] = txtPassword.Text;
                    strconnString = String.Format("Data Source={0};Initial Catalog={1};{2}", cmbServerName.Text,
                   cmbSelectDatabase.Text.Trim(), login.ConnectionString);
                }
                return strconnString;
            }
        }

        /// <summary>
        /// Returns true only when ConnectionFactory produced a connection object. A blank database
        /// name stops a source with an error. For a destination the user is offered
        /// frmCreateDatabase, and the save continues only if a name comes back. On success the
        /// connection is stored as the source or destination connection in globalClass and through
        /// XmlFileUtility, along with the login. On failure the factory's message is shown.
        /// </summary>
        internal bool saveConnectionInfo(bool isSource)
        {
            if (cmbSelectDatabase.Text.Trim().Length == 0)
            {
                if (isSource)
                {
                    MessageBox.Show("Missing source database name.", "Error in source connection string info.",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else
                {
                    if (DialogResult.Yes == MessageBox.Show("Destination database name is not provided. Would you like to create new destination database?", "Error in destination connection string info.",
                   MessageBoxButtons.YesNo, MessageBoxIcon.Error))
                    {
                        // ConnString is built here with an empty catalog, since no database name
                        // was given.
                        frmCreateDatabase frmCreateDatabase = new frmCreateDatabase(ConnString);
                        frmCreateDatabase.ShowDialog();
                        if (!string.IsNullOrEmpty(frmCreateDatabase.databaseName))
                        {
                            // The new name is now in the combo, so the ConnString read below
                            // includes it as the Initial Catalog.
                            cmbSelectDatabase.Text = frmCreateDatabase.databaseName;
                            frmCreateDatabase.Dispose();
                        }
                        else
                        {
                            frmCreateDatabase.Dispose();
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            string message = string.Empty;

            DbConnection sqlConnection = ConnectionFactory.CreateConnectionObject("System.Data.SqlClient", ConnString, out message);

            if (sqlConnection != null)
            {
                structConnectionInfo sConnInfo = new structConnectionInfo()
                {
                    connectionObject = sqlConnection,
                    providerName = "System.Data.SqlClient",
                    dataSourceType = enumDataSource.SqlServer
                };
                // Only non-blank server names are added to the saved server list.
                if (!string.IsNullOrEmpty(cmbServerName.Text.Trim()))
                {
                    XmlFileUtility.addServerInfo(cmbServerName.Text.Trim());
                }

                if (isSource)
                {
                    globalClass.sourceConnectionInfo = sConnInfo;
                    XmlFileUtility.addConnectionInfo(sConnInfo, true);
                    // The login is stored as typed, untrimmed, while ConnString uses the trimmed
                    // user name.
                    globalClass.SqlUsernameSource = txtUserName.Text;
                    globalClass.SqlPasswordSource = txtPassword.Text;
                }
                else
                {
                    globalClass.destinationConnectionInfo = sConnInfo;
                    XmlFileUtility.addConnectionInfo(sConnInfo, false);
                    globalClass.SqlUsernameDestination = txtUserName.Text;
                    globalClass.SqlPasswordDestination = txtPassword.Text;
                }

                return true;
            }
            else
            {
                if (isSource)
                {
                    MessageBox.Show(message, "Error in source connection string.",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(message, "Error in destination connection string.",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
                return false;
            }
        }

        /// <summary>
        /// Builds no new connection from the fields: it rewraps the connection object already held
        /// in globalClass for that side as a SqlServer entry, saves it, then writes the stored
        /// login and the connection's DataSource and Database back into the controls. Any
        /// exception, such as a missing connection object, is swallowed, and the method returns
        /// true in every case.
        /// </summary>
        internal bool saveConnectionInfo(bool isSource, enumDataSource dataSource)
        {

            string message = string.Empty;
            try
            {
                if (isSource)
                {
                    structConnectionInfo sConnInfo = new structConnectionInfo()
                    {
                        connectionObject = globalClass.sourceConnectionInfo.connectionObject,
                        providerName = "System.Data.SqlClient",
                        dataSourceType = enumDataSource.SqlServer
                    };

                    if (!string.IsNullOrEmpty(cmbServerName.Text.Trim()))
                    {
                        XmlFileUtility.addServerInfo(cmbServerName.Text.Trim());
                    }

                    globalClass.sourceConnectionInfo = sConnInfo;
                    XmlFileUtility.addConnectionInfo(sConnInfo, true);

                    if (!string.IsNullOrEmpty(ImportExportUtility.Class.globalClass.SqlUsernameSource))
                    {
                        // The index is set before the texts because a change to index 1 runs
                        // getUserInfo, which would otherwise overwrite the stored login.
                        cmbAuthenticationType.SelectedIndex = 1;
                        txtUserName.Text = ImportExportUtility.Class.globalClass.SqlUsernameSource;
                        txtPassword.Text = ImportExportUtility.Class.globalClass.SqlPasswordSource;
                    }
                    // Setting the server text raises cmbServerName_TextChanged, so the database
                    // list is reloaded on the next drop-down.
                    cmbServerName.Text = ImportExportUtility.Class.globalClass.sourceConnectionInfo.connectionObject.DataSource;
                    cmbSelectDatabase.Text = ImportExportUtility.Class.globalClass.sourceConnectionInfo.connectionObject.Database;
                }
                else
                {
                    structConnectionInfo sConnInfo = new structConnectionInfo()
                    {
                        connectionObject = globalClass.destinationConnectionInfo.connectionObject,
                        providerName = "System.Data.SqlClient",
                        dataSourceType = enumDataSource.SqlServer
                    };
                    if (!string.IsNullOrEmpty(cmbServerName.Text.Trim()))
                    {
                        XmlFileUtility.addServerInfo(cmbServerName.Text.Trim());
                    }

                    globalClass.destinationConnectionInfo = sConnInfo;
                    XmlFileUtility.addConnectionInfo(sConnInfo, false);

                    if (!string.IsNullOrEmpty(ImportExportUtility.Class.globalClass.SqlUsernameDestination))
                    {
                        cmbAuthenticationType.SelectedIndex = 1;
                        txtUserName.Text = ImportExportUtility.Class.globalClass.SqlUsernameDestination;
                        txtPassword.Text = ImportExportUtility.Class.globalClass.SqlPasswordDestination;
                    }
                    cmbServerName.Text = ImportExportUtility.Class.globalClass.destinationConnectionInfo.connectionObject.DataSource;
                    cmbSelectDatabase.Text = ImportExportUtility.Class.globalClass.destinationConnectionInfo.connectionObject.Database;
                }
            }
            catch
            {
            }
            return true;
        }

        /// <summary>
        /// Follows the same steps and returns the same results as saveConnectionInfo(bool); only
        /// the prompts for a missing database differ.
        /// </summary>
        internal bool saveConnectionInfoSQL(bool isSource)
        {
            if (cmbSelectDatabase.Text.Trim().Length == 0)
            {
                if (isSource)
                {
                    MessageBox.Show("Please select source database.", "Error in source connection string info.",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else
                {
                    if (DialogResult.Yes == MessageBox.Show("Destination database name is not specify.\nClick Yes to create new database or Click No to select database.", "Error in destination connection string info.",
                   MessageBoxButtons.YesNo, MessageBoxIcon.Error))
                    {
                        frmCreateDatabase frmCreateDatabase = new frmCreateDatabase(ConnString);
                        frmCreateDatabase.ShowDialog();
                        if (!string.IsNullOrEmpty(frmCreateDatabase.databaseName))
                        {
                            cmbSelectDatabase.Text = frmCreateDatabase.databaseName;
                            frmCreateDatabase.Dispose();
                        }
                        else
                        {
                            frmCreateDatabase.Dispose();
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            string message = string.Empty;

            DbConnection sqlConnection = ConnectionFactory.CreateConnectionObject("System.Data.SqlClient", ConnString, out message);

            if (sqlConnection != null)
            {
                structConnectionInfo sConnInfo = new structConnectionInfo()
                {
                    connectionObject = sqlConnection,
                    providerName = "System.Data.SqlClient",
                    dataSourceType = enumDataSource.SqlServer
                };
                if (!string.IsNullOrEmpty(cmbServerName.Text.Trim()))
                {
                    XmlFileUtility.addServerInfo(cmbServerName.Text.Trim());
                }

                if (isSource)
                {
                    globalClass.sourceConnectionInfo = sConnInfo;
                    XmlFileUtility.addConnectionInfo(sConnInfo, true);
                    globalClass.SqlUsernameSource = txtUserName.Text;
                    globalClass.SqlPasswordSource = txtPassword.Text;
                }
                else
                {
                    globalClass.destinationConnectionInfo = sConnInfo;
                    XmlFileUtility.addConnectionInfo(sConnInfo, false);
                    globalClass.SqlUsernameDestination = txtUserName.Text;
                    globalClass.SqlPasswordDestination = txtPassword.Text;
                }

                return true;
            }
            else
            {
                if (isSource)
                {
                    MessageBox.Show(message, "Error in source connection string.",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(message, "Error in destination connection string.",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
                return false;
            }
        }

        /// <summary>
        /// Runs whenever the control validates, whether or not a save succeeds. With SQL Server
        /// Authentication selected, it passes the current login and server to
        /// globalClass.addRemoveUserInfo, with the Remember Me state as the last argument.
        /// </summary>
        private void ctrlSqlServer_Validating(object sender, CancelEventArgs e)
        {
            if (cmbAuthenticationType.SelectedItem != null && cmbAuthenticationType.SelectedItem.ToString().Equals("Sql Server Authentication"))
            {
                if (chkRememberMe.Checked)
                {
                    globalClass.addRemoveUserInfo(txtUserName.Text.Trim(), txtPassword.Text, cmbServerName.Text.Trim(), enumDataSource.SqlServer.ToString(), true);
                }
                else
                {
                    globalClass.addRemoveUserInfo(txtUserName.Text.Trim(), txtPassword.Text, cmbServerName.Text.Trim(), enumDataSource.SqlServer.ToString(), false);
                }
            }
        }

        private void cmbServerName_TextChanged(object sender, EventArgs e)
        {
            // A typed server name is another server, so its databases are listed again.
            IsPopulated = false;
        }

        private void cmbSelectDatabase_Enter(object sender, EventArgs e)
        {
       
        }

        /// <summary>
        /// The saved values are reloaded over the fields each time the control becomes visible.
        /// changed is set only after showSqlServerInfo, so those reloads do not count as user
        /// edits.
        /// </summary>
        private void ctrlSqlServer_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                showSqlServerInfo();
                changed = true;

            }
        }

        /// <summary>
        /// Takes the first tblConnectionInfo row whose IsSource matches this control, and uses it
        /// only if its data source type is SqlServer. The server is set before the authentication
        /// index, so the login lookup run by that index change uses the right server. The
        /// authentication type comes from a case-sensitive search for the literal "Integrated
        /// Security=true". Only the User Id is read back from the string.
        /// </summary>
        private void showSqlServerInfo()
        {
            if (globalClass.tableUserConfigInfo != null)
            {
                userConfigurationInfo.tblConnectionInfoRow sRow = (userConfigurationInfo.tblConnectionInfoRow)globalClass.tableUserConfigInfo.tblConnectionInfo.Select("IsSource = " + _IsSource).FirstOrDefault();
                if (sRow != null && sRow.DataSourceTypeId == (int)enumDataSource.SqlServer)
                {
                    string strConnString = sRow.ConnectionString;
                    if (!string.IsNullOrEmpty(strConnString))
                    {
                        cmbServerName.Text = getString("Data Source", strConnString);
                        cmbSelectDatabase.Text = getString("Initial Catalog", strConnString);
                        if (strConnString.Contains("Integrated Security=true"))
                        {
                            cmbAuthenticationType.SelectedIndex = 0;
                        }
                        else
                        {
                            cmbAuthenticationType.SelectedIndex = 1;
                            txtUserName.Text = getString("User Id", strConnString);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Splits on ';' and takes the first pair whose text before its first '=' equals findString
        /// exactly, case and spaces included; it returns the text between the first and second '='.
        /// Example: "Initial Catalog" in "Data Source=SRV01;Initial Catalog=Sales" gives "Sales".
        /// With no matching pair, indexing the empty result throws and an empty string is returned.
        /// </summary>
        private string getString(string findString, string connString)
        {
            string stringValue = string.Empty;
            try
            {
                string[] pairs = connString.Split(new char[] { ';' });
                stringValue = pairs.Where(s => s.Split(new char[] { '=' })[0].Equals(findString)).ToArray()[0].Split(new char[] { '=' })[1];
            }
            catch
            {
            }
            return stringValue;
        }

        /// <summary>
        /// An emptied database name unticks Create New Database.
        /// </summary>
        private void cmbSelectDatabase_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cmbSelectDatabase.Text.Trim()))
            {
                chkCreateNewDatabase.Checked = false;
            }
        }

        /// <summary>
        /// Loads the database list once per server and login. DataSource is set to null before
        /// Items.Clear because WinForms does not allow editing Items while a data source is bound.
        /// The connection gets the current ConnString, including any typed catalog, and
        /// GetSchema("Databases") supplies the database_name column the combo binds to. IsPopulated
        /// becomes true even after a failed load, so no retry happens until a server or login edit
        /// resets it.
        /// </summary>
        private void cmbSelectDatabase_DropDown(object sender, EventArgs e)
        {
            if (!IsPopulated)
            {
                this.Cursor = Cursors.WaitCursor;
                string message = string.Empty;
                cmbSelectDatabase.DataSource = null;
                cmbSelectDatabase.Items.Clear();
                DbConnection sqlConnection = ConnectionFactory.GetConnectionObject("System.Data.SqlClient", out message);
                if (sqlConnection == null)
                {
                    MessageBox.Show(message, "Message from Import Export Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Cursor = Cursors.Default;
                    return;
                }
                sqlConnection.ConnectionString = ConnString;
                try
                {
                    sqlConnection.Open();
                    DataTable databases = sqlConnection.GetSchema("Databases");
                    cmbSelectDatabase.ValueMember = "database_name";
                    cmbSelectDatabase.DisplayMember = "database_name";
                    cmbSelectDatabase.DataSource = databases;
                    if (!string.IsNullOrEmpty(cmbServerName.Text.Trim()))
                    {
                        XmlFileUtility.addServerInfo(cmbServerName.Text.Trim());
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Message from Import Export Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Cursor = Cursors.Default;
                }
                finally
                {
                    try
                    {
                        // Close is wrapped on its own so a failure while closing does not escape
                        // the handler.
                        sqlConnection.Close();
                    }
                    catch { }
                }
                this.Cursor = Cursors.Default;
                IsPopulated = true;
                // Opens the newly bound list for the user.
                cmbSelectDatabase.DroppedDown = true;
            }
            if (changed)
            {
                globalClass.IsChanged = true;
            }
        }

        /// <summary>
        /// Clears the database list and text, reloads the remembered login and marks the list
        /// stale. This happens when no server was captured on entry or the trimmed text differs
        /// from it. Example: entered with SRV01 and SRV02 chosen, everything is cleared; choosing
        /// SRV01 again keeps the database.
        /// </summary>
        private void cmbServerName_SelectedValueChanged(object sender, EventArgs e)
        {
            string serverName = string.Empty;
            serverName = cmbServerName.Text.Trim();
            if (string.IsNullOrEmpty(this.serverName) || !serverName.Equals(this.serverName))
            {
                cmbSelectDatabase.DataSource = null;
                cmbSelectDatabase.Items.Clear();
                cmbSelectDatabase.Text = string.Empty;
                getUserInfo();
                IsPopulated = false;
            }
            if (changed)
            {
                ImportExportUtility.Class.globalClass.IsChanged = true;
            }
        }

        /// <summary>
        /// Also wired to txtUserName.TextChanged, so any login edit means the database list is
        /// queried again.
        /// </summary>
        private void txtPassword_TextChanged(object sender, EventArgs e)
        {
            IsPopulated = false;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the child controls and wires every event handler used above; the
        /// authentication combo is a fixed two-item list whose order index 0 and 1 rely on.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblServerName = new System.Windows.Forms.Label();
            this.cmbServerName = new System.Windows.Forms.ComboBox();
            this.cmbAuthenticationType = new System.Windows.Forms.ComboBox();
            this.lblAuthentication = new System.Windows.Forms.Label();
            this.gpbAuthentication = new System.Windows.Forms.GroupBox();
            this.chkRememberMe = new System.Windows.Forms.CheckBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblSelectDataBase = new System.Windows.Forms.Label();
            this.cmbSelectDatabase = new System.Windows.Forms.ComboBox();
            this.chkCreateNewDatabase = new System.Windows.Forms.CheckBox();
            this.gpbAuthentication.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblServerName
            // 
            this.lblServerName.AutoSize = true;
            this.lblServerName.Location = new System.Drawing.Point(12, 21);
            this.lblServerName.Name = "lblServerName";
            this.lblServerName.Size = new System.Drawing.Size(69, 13);
            this.lblServerName.TabIndex = 0;
            this.lblServerName.Text = "Server Name";
            // 
            // cmbServerName
            // 
            this.cmbServerName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbServerName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbServerName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbServerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbServerName.FormattingEnabled = true;
            this.cmbServerName.Location = new System.Drawing.Point(120, 16);
            this.cmbServerName.Name = "cmbServerName";
            this.cmbServerName.Size = new System.Drawing.Size(215, 21);
            this.cmbServerName.TabIndex = 0;
            this.cmbServerName.SelectedIndexChanged += new System.EventHandler(this.cmbServerName_SelectedIndexChanged);
            this.cmbServerName.SelectedValueChanged += new System.EventHandler(this.cmbServerName_SelectedValueChanged);
            this.cmbServerName.TextChanged += new System.EventHandler(this.cmbServerName_TextChanged);
            this.cmbServerName.Enter += new System.EventHandler(this.cmbServerName_Enter);
            // 
            // cmbAuthenticationType
            // 
            this.cmbAuthenticationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAuthenticationType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbAuthenticationType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAuthenticationType.FormattingEnabled = true;
            this.cmbAuthenticationType.Items.AddRange(new object[] {
            "Windows Authentication",
            "Sql Server Authentication"});
            this.cmbAuthenticationType.Location = new System.Drawing.Point(120, 54);
            this.cmbAuthenticationType.Name = "cmbAuthenticationType";
            this.cmbAuthenticationType.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbAuthenticationType.Size = new System.Drawing.Size(215, 21);
            this.cmbAuthenticationType.TabIndex = 1;
            this.cmbAuthenticationType.SelectedIndexChanged += new System.EventHandler(this.cmbAuthenticationType_SelectedIndexChanged);
            // 
            // lblAuthentication
            // 
            this.lblAuthentication.AutoSize = true;
            this.lblAuthentication.Location = new System.Drawing.Point(12, 59);
            this.lblAuthentication.Name = "lblAuthentication";
            this.lblAuthentication.Size = new System.Drawing.Size(102, 13);
            this.lblAuthentication.TabIndex = 4;
            this.lblAuthentication.Text = "Authentication Type";
            // 
            // gpbAuthentication
            // 
            this.gpbAuthentication.Controls.Add(this.chkRememberMe);
            this.gpbAuthentication.Controls.Add(this.txtPassword);
            this.gpbAuthentication.Controls.Add(this.txtUserName);
            this.gpbAuthentication.Controls.Add(this.lblPassword);
            this.gpbAuthentication.Controls.Add(this.lblUserName);
            this.gpbAuthentication.Location = new System.Drawing.Point(3, 100);
            this.gpbAuthentication.Name = "gpbAuthentication";
            this.gpbAuthentication.Size = new System.Drawing.Size(349, 115);
            this.gpbAuthentication.TabIndex = 4;
            this.gpbAuthentication.TabStop = false;
            this.gpbAuthentication.Text = "Authentication";
            // 
            // chkRememberMe
            // 
            this.chkRememberMe.AutoSize = true;
            this.chkRememberMe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkRememberMe.Location = new System.Drawing.Point(117, 86);
            this.chkRememberMe.Name = "chkRememberMe";
            this.chkRememberMe.Size = new System.Drawing.Size(92, 17);
            this.chkRememberMe.TabIndex = 4;
            this.chkRememberMe.Text = "Remember Me";
            this.chkRememberMe.UseVisualStyleBackColor = true;
            // 
            // txtPassword
            // 
            this.txtPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword.Location = new System.Drawing.Point(117, 57);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(215, 20);
            this.txtPassword.TabIndex = 3;
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtPassword.TextChanged += new System.EventHandler(this.txtPassword_TextChanged);
            // 
            // txtUserName
            // 
            this.txtUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUserName.Location = new System.Drawing.Point(117, 23);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(215, 20);
            this.txtUserName.TabIndex = 2;
            this.txtUserName.TextChanged += new System.EventHandler(this.txtPassword_TextChanged);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(9, 60);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(53, 13);
            this.lblPassword.TabIndex = 2;
            this.lblPassword.Text = "Password";
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(9, 26);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(60, 13);
            this.lblUserName.TabIndex = 1;
            this.lblUserName.Text = "User Name";
            // 
            // lblSelectDataBase
            // 
            this.lblSelectDataBase.AutoSize = true;
            this.lblSelectDataBase.Location = new System.Drawing.Point(12, 231);
            this.lblSelectDataBase.Name = "lblSelectDataBase";
            this.lblSelectDataBase.Size = new System.Drawing.Size(86, 13);
            this.lblSelectDataBase.TabIndex = 7;
            this.lblSelectDataBase.Text = "Select Database";
            // 
            // cmbSelectDatabase
            // 
            this.cmbSelectDatabase.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSelectDatabase.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSelectDatabase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbSelectDatabase.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSelectDatabase.FormattingEnabled = true;
            this.cmbSelectDatabase.Location = new System.Drawing.Point(120, 228);
            this.cmbSelectDatabase.Name = "cmbSelectDatabase";
            this.cmbSelectDatabase.Size = new System.Drawing.Size(215, 21);
            this.cmbSelectDatabase.TabIndex = 5;
            this.cmbSelectDatabase.DropDown += new System.EventHandler(this.cmbSelectDatabase_DropDown);
            this.cmbSelectDatabase.TextChanged += new System.EventHandler(this.cmbSelectDatabase_TextChanged);
            this.cmbSelectDatabase.Enter += new System.EventHandler(this.cmbSelectDatabase_Enter);
            // 
            // chkCreateNewDatabase
            // 
            this.chkCreateNewDatabase.AutoSize = true;
            this.chkCreateNewDatabase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkCreateNewDatabase.Location = new System.Drawing.Point(120, 261);
            this.chkCreateNewDatabase.Name = "chkCreateNewDatabase";
            this.chkCreateNewDatabase.Size = new System.Drawing.Size(128, 17);
            this.chkCreateNewDatabase.TabIndex = 6;
            this.chkCreateNewDatabase.Text = "Create New Database";
            this.chkCreateNewDatabase.UseVisualStyleBackColor = true;
            this.chkCreateNewDatabase.CheckedChanged += new System.EventHandler(this.chkCreateNewDatabase_CheckedChanged);
            // 
            // ctrlSqlServer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkCreateNewDatabase);
            this.Controls.Add(this.cmbSelectDatabase);
            this.Controls.Add(this.lblSelectDataBase);
            this.Controls.Add(this.gpbAuthentication);
            this.Controls.Add(this.cmbAuthenticationType);
            this.Controls.Add(this.lblAuthentication);
            this.Controls.Add(this.cmbServerName);
            this.Controls.Add(this.lblServerName);
            this.Name = "ctrlSqlServer";
            this.Size = new System.Drawing.Size(367, 295);
            this.VisibleChanged += new System.EventHandler(this.ctrlSqlServer_VisibleChanged);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.ctrlSqlServer_Validating);
            this.gpbAuthentication.ResumeLayout(false);
            this.gpbAuthentication.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
