/*
 * A user control for picking an ODBC data source name (DSN) from the system list, the user list or
 * both, and entering a login for it. It turns that choice into an ODBC connection string for one
 * side of the transfer, source or destination, as set by the constructor flag. Each time the
 * control becomes visible it refills its fields from the stored connection row and the side's
 * globals. Validating saves or removes the remembered login, and getCredentials copies the fields
 * into the side's globals. Until Load has run, list refreshes and validation leave the global
 * IsChanged flag alone.
 */
using System;
using System.ComponentModel;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using WellaRia.ImportExportWizard;

namespace ImportExportUtility.Control
{
    public partial class ctrlDsn : UserControl
    {
        /// <summary>
        /// Picks the side: the Source or Destination globals, and the connection row whose IsSource
        /// column matches.
        /// </summary>
        bool _IsSource
        {
            get;
            set;
        }
        /// <summary>
        /// Stays false until Load finishes, so list refreshes and validation before that do not
        /// mark the configuration as changed.
        /// </summary>
        bool changed
        {
            get;
            set;
        }        
        public ctrlDsn(bool IsSource)
        {
            InitializeComponent();
            this._IsSource = IsSource;            
            this.changed = false;
        }
        private void chkSystemDSN_CheckedChanged(object sender, EventArgs e)
        {
            // Both check boxes and the Refresh button share this handler. The list is cleared
            // first, so it stays empty when neither box is checked.
            cmbSelectDsn.DataSource = null;
            // With both boxes checked, the combined list replaces the two separate ones.
            if (this.chkSystemDSN.Checked && this.chkUserDSN.Checked)
            {
                this.cmbSelectDsn.DataSource = FindDsnClass.GetAllDataSourceNames();
            }
            else if (this.chkSystemDSN.Checked)
            {
                this.cmbSelectDsn.DataSource = FindDsnClass.GetSystemDataSourceNames();
            }
            else if (this.chkUserDSN.Checked)
            {
                this.cmbSelectDsn.DataSource = FindDsnClass.GetUserDataSourceNames();
            }
            // Only after Load has run does a list change count as an edit to the configuration.
            if (changed)
                Class.globalClass.IsChanged = true;            
        }
        /// <summary>
        /// Returns an empty string and a message when the DSN text is blank or only spaces. When a
        /// file name is set, the string comes from the side's stored globals rather than the
        /// visible fields, so those globals need current values first, which getCredentials writes.
        /// </summary>
        internal string getConnectionString(out string errorMessage)
        {
            errorMessage = string.Empty;
            if (this.cmbSelectDsn.Text.Trim().Length == 0)
            {
                errorMessage = "Please enter dsn name or select dsn from available list.";
                return string.Empty;
            }
            string connectionString = string.Empty;
            if (!string.IsNullOrEmpty(Class.globalClass.Filename))
            {
                if (_IsSource)
                {
                    connectionString = dsnConnectionString(Class.globalClass.dsnNameSource,
                        Class.globalClass.SqlUsernameSource,Class.globalClass.SqlPasswordSource);
                }
                else
                {
                    connectionString = dsnConnectionString(Class.globalClass.dsnNameDestination,
                        Class.globalClass.SqlUsernameDestination,
                        Class.globalClass.SqlPasswordDestination);
                }
            }
            else
            {
                // The password is sent as typed, as the stored globals send it.
                connectionString = dsnConnectionString(
                    this.cmbSelectDsn.Text.Trim(), this.txtUserName.Text.Trim(),
                    this.txtPassword.Text);
            }
            return connectionString;
        }

        /// <summary>
        /// The ODBC string for a DSN and its login, e.g. "Dsn=Sales;UID=bob;PWD=pw;". The builder
        /// keeps to the ODBC rules, so a value holding a semicolon is braced: password "p;w" gives
        /// "PWD={p;w}". A null value is written empty, as "UID=".
        /// </summary>
        internal static string dsnConnectionString(string dsn, string user, string password)
        {
            // The true argument selects ODBC syntax, which sets the quoting rules for values.
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder(true);
            builder["Dsn"] = dsn ?? string.Empty;
            builder["UID"] = user ?? string.Empty;
            builder["PWD"] = password ?? string.Empty;
            // The builder leaves off the final separator, so one is added, giving the
            // "...;PWD=pw;" form.
            return builder.ConnectionString + ";";
        }

        private void ctrlDsn_Load(object sender, EventArgs e)
        {
            string username = string.Empty;
            string password = string.Empty;
            bool RememberMe = false;
            // Looks up a remembered login under the "Dsn" kind, keyed by whatever text the DSN box
            // holds when the control loads.
            Class.globalClass.getUserInfo(this.cmbSelectDsn.Text.Trim(), "Dsn", out username, out password, out RememberMe);
            txtUserName.Text = username;
            txtPassword.Text = password;
            chkRemeberMe.Checked = RememberMe;
            // A blank user name and a blank password together leave nothing to remember, so the
            // box is unchecked even if the stored flag was set.
            if (this.txtUserName.Text.Trim().Length == 0 && this.txtPassword.Text.Trim().Length == 0)
            {
                chkRemeberMe.Checked = false;
            }
            changed = true;
        }

        /// <summary>
        /// Never cancels validation. Both branches make the same call, and only the last flag,
        /// taken from Remember Me, differs.
        /// </summary>
        private void ctrlDsn_Validating(object sender, CancelEventArgs e)
        {
            if (chkRemeberMe.Checked)
            {
                Class.globalClass.addRemoveUserInfo(this.txtUserName.Text.Trim(),
                    this.txtPassword.Text, this.cmbSelectDsn.Text.Trim(), "Dsn", true);
            }
            else
            {
                Class.globalClass.addRemoveUserInfo(this.txtUserName.Text.Trim(),
                    this.txtPassword.Text, this.cmbSelectDsn.Text.Trim(), "Dsn", false);
            }
            if (changed)
                Class.globalClass.IsChanged = true;            
        }
        void showDsnInfo()
        {
            if (Class.globalClass.tableUserConfigInfo != null)
            {
                // The bool is written as text, so the filter reads "IsSource = True" or "IsSource
                // = False". Only the first matching row is used.
                userConfigurationInfo.tblConnectionInfoRow row = (userConfigurationInfo.tblConnectionInfoRow)Class.globalClass.tableUserConfigInfo.tblConnectionInfo.Select("IsSource = " + _IsSource).FirstOrDefault();
                if (row != null)
                {
                    string connectionString = row.ConnectionString;
                    if (!string.IsNullOrEmpty(connectionString))
                    {
                        this.cmbSelectDsn.Text = getString("Dsn", connectionString);
                        this.txtUserName.Text = getString("UID", connectionString);
                    }
                }
            }
            // These assignments run whether or not a row was found, so the side's global values
            // replace the DSN and user name taken from the row.
            if (_IsSource)
            {
                this.txtUserName.Text = Class.globalClass.SqlUsernameSource;
                this.txtPassword.Text = Class.globalClass.SqlPasswordSource;
                this.cmbSelectDsn.Text = Class.globalClass.dsnNameSource;
            }
            else
            {
                this.txtUserName.Text = Class.globalClass.SqlUsernameDestination;
                this.txtPassword.Text = Class.globalClass.SqlPasswordDestination;
                this.cmbSelectDsn.Text = Class.globalClass.dsnNameDestination;
            }
        }
        /// <summary>
        /// Returns an empty string for a missing key or an unreadable connection string.
        /// </summary>
        string getString(string findString, string connString)
        {
            string data = string.Empty;
            try
            {
                // Read by the same builder as dsnConnectionString writes, so a braced value stays
                // whole; keys match in any case. For "Dsn=Sales;UID=bob;" and "UID" the result is
                // "bob". A missing key throws, and the catch turns that into an empty string.
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder(true);
                builder.ConnectionString = connString;
                data = builder[findString].ToString();
            }
            catch { }

            return data;
        }

        /// <summary>
        /// Fields are reloaded on every show, so text typed earlier but not copied by
        /// getCredentials is replaced by the stored values.
        /// </summary>
        private void ctrlDsn_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                showDsnInfo();
            }

        }

        internal void getCredentials()
        {
            if (_IsSource)
            {
                // This stores the raw text without trimming, unlike the manual branch of
                // getConnectionString, which trims the DSN and user names.
                Class.globalClass.dsnNameSource = this.cmbSelectDsn.Text;
                Class.globalClass.SqlUsernameSource = this.txtUserName.Text;
                Class.globalClass.SqlPasswordSource = this.txtPassword.Text;
            }
            else
            {
                Class.globalClass.dsnNameDestination = this.cmbSelectDsn.Text;
                Class.globalClass.SqlUsernameDestination = this.txtUserName.Text;
                Class.globalClass.SqlPasswordDestination = this.txtPassword.Text;
            }
        }
    }
}
