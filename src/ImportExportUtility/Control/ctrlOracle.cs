/*
 * Collects an Oracle data source, user name and password, builds a connection through
 * ConnectionFactory, and stores it as the source or destination connection, both in globalClass
 * and through XmlFileUtility. When the control becomes visible, it prefills the database and user
 * name from the first stored Oracle row. Writing txtDatabaseName raises TextChanged, which calls
 * getUserInfo and refills user name, password and Remember Me from globalClass. Validating hands
 * the current credentials and the checkbox state to globalClass.addRemoveUserInfo.
 * saveConnectionInfo shows a message box and returns false when the name is blank or no connection
 * can be built.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ImportExportUtility.Control
{
    public partial class ctrlOracle : UserControl
    {
        #region Constructor
        public ctrlOracle()
        {
            InitializeComponent();
        }
        #endregion

        #region Internal Functions
        /// <summary>
        /// Save Connection Info in Global Object.
        /// </summary>
        /// <param name="isSource">true to save as source connection; otherwise as destination connection.</param>
        internal bool saveConnectionInfo(bool isSource)
        {
            // A blank or all-space name fails before any connection object is created, and the
            // message box title tells the user whether the source or the destination side is at
            // fault.
            if (txtDatabaseName.Text.Trim().Length == 0)
            {
                if (isSource)
                    MessageBox.Show("Please enter database name.", "Error in source connection string.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show("Please enter database name.", "Error in destination connection string.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            string errorString = string.Empty;
            // All three values are trimmed, so leading or trailing spaces in the password are not
            // sent. The builder quotes a value holding a semicolon, quote, equals sign or space.
            System.Data.Common.DbConnectionStringBuilder builder = new System.Data.Common.DbConnectionStringBuilder();
            builder["Data Source"] = txtDatabaseName.Text.Trim();
            builder["User Id"] = txtUserName.Text.Trim();
            builder["Password"] = txtPassword.Text.Trim();
            string connString = builder.ConnectionString + ";";
            // A null result means the factory could not build the connection; errorString then
            // holds the text shown in the else branch.
            System.Data.Common.DbConnection connObj = Class.ConnectionFactory.CreateConnectionObject("System.Data.OracleClient", connString, out errorString);
            if (connObj != null)
            {
                // The struct always gets the fixed Oracle provider name and type; isSource only
                // decides which global slot it replaces and is passed on unchanged to
                // addConnectionInfo.
                Class.structConnectionInfo connectionInfo = new Class.structConnectionInfo();
                connectionInfo.connectionObject = connObj;
                connectionInfo.providerName = "System.Data.OracleClient";
                connectionInfo.dataSourceType = ImportExportUtility.Class.enumDataSource.Oracle;
                if (isSource)
                {
                    Class.globalClass.sourceConnectionInfo = connectionInfo;
                    WellaRia.ImportExportWizard.Class.XmlFileUtility.addConnectionInfo(connectionInfo, true);
                }
                else
                {
                    Class.globalClass.destinationConnectionInfo = connectionInfo;
                    WellaRia.ImportExportWizard.Class.XmlFileUtility.addConnectionInfo(connectionInfo, false);
                }
                return true;
            }
            else
            {
                if (isSource)
                    MessageBox.Show(errorString, "Error in source connection string.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(errorString, "Error in destination connection string.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        private void txtDatabaseName_TextChanged(object sender, EventArgs e)
        {
            getUserInfo();
        }

        private void getUserInfo()
        {
            string userName = string.Empty;
            string password = string.Empty;
            bool rememberMe = false;
            // Remembered credentials are looked up by the trimmed database name and the enum name
            // of Oracle; the out values overwrite whatever the boxes held, including text the user
            // typed.
            Class.globalClass.getUserInfo(txtDatabaseName.Text.Trim(), Class.enumDataSource.Oracle.ToString(), out userName, out password, out rememberMe);
            txtUserName.Text = userName;
            txtPassword.Text = password;
            chkRememberMe.Checked = rememberMe;
            // Remember Me is cleared whenever both looked-up values are blank, even if the stored
            // flag was true.
            if (txtUserName.Text.Trim().Length == 0 && txtPassword.Text.Trim().Length == 0)
                chkRememberMe.Checked = false;
        }

        private void ctrlOracle_Validating(object sender, CancelEventArgs e)
        {
            // Runs each time the control validates; both branches forward the same trimmed values
            // and differ only in the final flag taken from the checkbox.
            if (chkRememberMe.Checked)
                Class.globalClass.addRemoveUserInfo(txtUserName.Text.Trim(), txtPassword.Text.Trim(), txtDatabaseName.Text.Trim(), Class.enumDataSource.Oracle.ToString(), true);
            else
                Class.globalClass.addRemoveUserInfo(txtUserName.Text.Trim(), txtPassword.Text.Trim(), txtDatabaseName.Text.Trim(), Class.enumDataSource.Oracle.ToString(), false);
        }

        private void ctrlOracle_VisibleChanged(object sender, EventArgs e)
        {
            // Only the change to visible reloads the stored fields, so each time the control is
            // shown the boxes are overwritten.
            if (this.Visible)
            {
                showOracleInfo();
            }
        }

        private void showOracleInfo()
        {
            // With no user configuration table loaded, nothing is prefilled.
            if (Class.globalClass.tableUserConfigInfo != null)
            {
                // The filter and the check below both use the Oracle type id; only the first
                // matching row is used.
                WellaRia.ImportExportWizard.userConfigurationInfo.tblConnectionInfoRow connectionInfo = (from p in Class.globalClass.tableUserConfigInfo.tblConnectionInfo.Select("DataSourceTypeId = " + (int)Class.enumDataSource.Oracle)
                                                                             select p).FirstOrDefault() as WellaRia.ImportExportWizard.userConfigurationInfo.tblConnectionInfoRow;
                if (connectionInfo != null)
                {
                    if (connectionInfo.DataSourceTypeId == (int)Class.enumDataSource.Oracle)
                    {
                        string connectionString = connectionInfo.ConnectionString;
                        if (!string.IsNullOrEmpty(connectionString))
                        {
                            // Setting the database name fires TextChanged and getUserInfo before
                            // the next line runs, so the user name finally shown comes from the
                            // stored string, while password and Remember Me come from the lookup.
                            txtDatabaseName.Text = getString("Data Source", connectionString);
                            txtUserName.Text = getString("User Id", connectionString);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Splits on ';' and then on '=', comparing keys exactly, case-sensitive and untrimmed. For
        /// "Data Source=ABC;User Id=u1;" and "User Id" the result is "u1". A missing key, or a
        /// matching part with no '=', throws inside the try and yields an empty string; a value
        /// containing '=' is cut at that sign.
        /// </summary>
        private string getString(string findString, string connString)
        {
            string value = string.Empty;
            try
            {
                string[] values = connString.Split(';');
                value = (values.Where(s => s.Split('=')[0].Equals(findString))).ToArray()[0].Split('=')[1];
            }
            catch
            {
            }
            return value;
        }
        #endregion
    }
}
