/*
 * A WinForms user control that collects an Access database path and an optional user name and
 * password for the source or the destination side of an import or export, then builds an OLE DB
 * connection and hands it to globalClass and XmlFileUtility. The constructor fixes the side. Each
 * time the control becomes visible, it reloads that side's saved file path and user name and arms
 * the changed flag, so later edits set globalClass.IsChanged. Editing the path looks up stored
 * credentials for it, and Validating stores or removes them depending on Remember Me.
 * saveConnectionInfo(bool) checks the path, offers to create a missing destination file, then
 * tries the Jet provider and falls back to ACE.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.Common;
using WellaRia.ImportExportWizard;
using WellaRia.ImportExportWizard.Class;
using ImportExportUtility.Class;
using System.IO;

namespace ImportExportUtility.Control
{
    public partial class ctrlAccess : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Stays false until the first time the control is shown; the edit handlers only set
        /// globalClass.IsChanged when it is true. On that first show, showAccessInfo fills the
        /// fields before the flag is set, so its own text changes do not mark the settings as
        /// changed.
        /// </summary>
        private bool changed { get; set; }

        /// <summary>
        /// Chooses which saved row showAccessInfo reads; saveConnectionInfo takes its side as a
        /// parameter instead.
        /// </summary>
        private bool _IsSource { get; set; }

        public ctrlAccess(bool IsSource)
        {
            InitializeComponent();

            // Only a destination can be created from scratch, so the create option is hidden on
            // the source side.
            chkCreateNewFile.Visible = !IsSource;
            _IsSource = IsSource;
            changed = false;
        }

        #region event
        private void btnFileBrowse_Click(object sender, EventArgs e)
        {
            // A cancelled dialog yields an empty string, which leaves the current path untouched.
            string target = Class.globalClass.OpenFile("Access File(*.mdb)|*.mdb|Access File(*.accdb)|*.accdb|All Files(*.*)|*.*");
            if (!string.IsNullOrEmpty(target))
            {
                txtFileName.Text = target;
            }
        }

        private void chkCreateNewFile_CheckedChanged(object sender, EventArgs e)
        {
            // Credentials cannot be entered while a new file is being created.
            gpbAuthentication.Enabled = !chkCreateNewFile.Checked;

            if (chkCreateNewFile.Checked)
            {
                // If the save dialog is cancelled, unchecking the box raises this handler again
                // with Checked false, and that second pass re-enables the authentication group.
                string target = Class.globalClass.SaveFile("Access File(*.mdb)|*.mdb|Access File(*.accdb)|*.accdb|All Files(*.*)|*.*");
                if (!string.IsNullOrEmpty(target))
                {
                    // Setting the text raises txtFileName_TextChanged, which loads any stored
                    // credentials for the new path.
                    txtFileName.Text = target;
                }

                if (string.IsNullOrEmpty(target))
                {
                    chkCreateNewFile.Checked = false;
                }
            }

            if (changed)
            {
                Class.globalClass.IsChanged = true;
            }
        }

        private void txtFileName_TextChanged(object sender, EventArgs e)
        {
            // A blank or whitespace-only path cannot be a file to create, so the create option is
            // cleared.
            if (txtFileName.Text.Trim().Length == 0)
            {
                chkCreateNewFile.Checked = false;
            }

            // Runs on every text change, including each keystroke, and looks up credentials for
            // the trimmed path as typed so far.
            getUserInfo();

            if (changed)
            {
                Class.globalClass.IsChanged = true;
            }
        }
        #endregion event

        private void getUserInfo()
        {
            // Any exception from the lookup is swallowed, so the fields keep whatever they held
            // before.
            try
            {
                string username = string.Empty;
                string password = string.Empty;
                bool remember;

                Class.globalClass.getUserInfo(txtFileName.Text.Trim(),
                    enumDataSource.Access.ToString(),
                    out username, out password, out remember);

                txtUserName.Text = username;
                txtPassword.Text = password;
                chkRememberMe.Checked = remember;
                // When both stored values come back blank, Remember Me is forced off, so an empty
                // entry is not shown as remembered.
                if (txtUserName.Text.Trim().Length == 0 && txtPassword.Text.Trim().Length == 0)
                {
                    chkRememberMe.Checked = false;
                }
            }
            catch
            {
            }
        }

        #region save Connection Info
        /// <summary>
        /// Returns true only when a connection object was created and published for the given side.
        /// The order is: path check, credential copy, existence check or creation, then a
        /// connection attempt with Jet and a fallback to ACE.
        /// </summary>
        internal bool saveConnectionInfo(bool isSource)
        {
            if (txtFileName.Text.Trim().Length == 0)
            {
                if (isSource)
                {
                    System.Windows.Forms.MessageBox.Show("Please enter file path with name.",
                        "Source connection string info.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Please enter file path with name.",
                        "Destination connection string info.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                }

                return false;
            }

            try
            {
                if (isSource)
                {
                    // The credentials are copied before any other check, so they stay in
                    // globalClass even when a later step returns false.
                    Class.globalClass.SqlUsernameSource = txtUserName.Text;
                    Class.globalClass.SqlPasswordSource = txtPassword.Text;
                }
                else
                {
                    Class.globalClass.SqlUsernameDestination = txtUserName.Text;
                    Class.globalClass.SqlPasswordDestination = txtPassword.Text;
                }
            }
            catch
            {
            }

            string error = string.Empty;

            #region create Access file if not exists
            // A missing source file is an error. A missing destination file can be created, and
            // its extension decides which provider creates it.
            if (!System.IO.File.Exists(txtFileName.Text.Trim()))
            {
                if (isSource)
                {
                    System.Windows.Forms.MessageBox.Show("Specified file does not exists.",
                        "Source File does not exists.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                    return false;
                }

                string ext = System.IO.Path.GetExtension(txtFileName.Text.Trim());
                string providerName = string.Empty;
                // For example, "out.ACCDB" gives ".ACCDB", which matches ignoring case and selects
                // ACE, while ".mdb" selects Jet. Any other extension, or none (""), is rejected.
                if (ext.Equals(".accdb", StringComparison.OrdinalIgnoreCase))
                {
                    providerName = "Microsoft.ACE.OLEDB.12.0";
                }
                else if (ext.Equals(".mdb", StringComparison.OrdinalIgnoreCase))
                {
                    providerName = "Microsoft.Jet.OLEDB.4.0";
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Invalid file type is provided. Please check file name.");
                    return false;
                }


                string connString = string.Format("Provider={0};Data Source={1};", providerName, txtFileName.Text.Trim());
                // The credentials are appended only when both the user name and the password are
                // non-blank after trimming; one of them alone is ignored.
                if (txtUserName.Text.Trim().Length > 0 && txtPassword.Text.Trim().Length > 0)
                {
                    connString = string.Format("Provider={0};Data Source={1};{2}",
                        providerName, txtFileName.Text.Trim(), credentials());
                }

                // Yes creates the file; No returns false so the user can pick another path.
                if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show(string.Format("Destination file will created at {0} with FileName {1}.\n Click Yes to continue or Click No to choose another file.",
                    System.IO.Path.GetDirectoryName(txtFileName.Text), System.IO.Path.GetFileName(txtFileName.Text)),
                        "Destination File does not exists.", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question))
                {
                    if (!AccessFileUtility.CreateAccessFile(connString, out error))
                    {
                        System.Windows.Forms.MessageBox.Show(error, "Message from Import Export Utility",
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            #endregion Create access if not exists

            // Once the file exists, the connection is first attempted with Jet, whatever the
            // extension.
            string connStr = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};", txtFileName.Text.Trim());
            if (txtUserName.Text.Trim().Length > 0 && txtPassword.Text.Trim().Length > 0)
            {
                connStr = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};{1}", txtFileName.Text.Trim(), credentials());
            }

            DbConnection connection = ConnectionFactory.CreateConnectionObject("System.Data.OleDb", connStr, out error);
            //try connecting with ACE provider if Jet is not installed on machine
            if (connection == null)
            {
                connStr = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};", txtFileName.Text.Trim());
                if (txtUserName.Text.Trim().Length > 0 && txtPassword.Text.Trim().Length > 0)
                {
                    connStr = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};{1}", txtFileName.Text.Trim(), credentials());
                }
                connection = ConnectionFactory.CreateConnectionObject("System.Data.OleDb", connStr, out error);
            }

            if (connection != null)
            {
                // The connection is tagged with the OLE DB provider name and the Access type
                // before being stored for the side and passed to XmlFileUtility.
                structConnectionInfo connInfo = new structConnectionInfo();
                connInfo.connectionObject = connection;
                connInfo.providerName = "System.Data.OleDb";
                connInfo.dataSourceType = enumDataSource.Access;

                if (isSource)
                {
                    Class.globalClass.sourceConnectionInfo = connInfo;
                    XmlFileUtility.addConnectionInfo(connInfo, true);
                }
                else
                {
                    Class.globalClass.destinationConnectionInfo = connInfo;
                    XmlFileUtility.addConnectionInfo(connInfo, false);
                }
                return true;
            }
            else
            {
                if (isSource)
                {
                    System.Windows.Forms.MessageBox.Show(error,
                        "Error in source connection string.", System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Stop);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(error,
                        "Error in destination connection string.", System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Stop);
                }
            }

            return false;
        }

        /// <summary>
        /// The Uid and Password pairs of the connection string, e.g. "Uid=admin;Password=pw". A
        /// value holding a semicolon, quote, equals sign or space is quoted, so it stays one value.
        /// </summary>
        private string credentials()
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            // Both values are trimmed, so leading or trailing spaces in a password are dropped
            // from the connection string.
            builder["Uid"] = txtUserName.Text.Trim();
            builder["Password"] = txtPassword.Text.Trim();
            return builder.ConnectionString;
        }

        #endregion save Connection Info

        /// <summary>
        /// Rebuilds the connection info for the given side from the connection already held in
        /// globalClass, re-registers it, and refreshes the form from it. An exception ends that
        /// branch and keeps the steps already done; the method returns true in every case.
        /// </summary>
        internal bool saveConnectionInfo(bool isSource, enumDataSource dataSource)
        {
            if (isSource)
            {
                try
                {
                    structConnectionInfo connInfo = new structConnectionInfo();
                    connInfo.connectionObject = globalClass.sourceConnectionInfo.connectionObject;
                    connInfo.providerName = "System.Data.OleDb";
                    connInfo.dataSourceType = enumDataSource.Access;

                    globalClass.sourceConnectionInfo = connInfo;
                    XmlFileUtility.addConnectionInfo(connInfo, true);
                    // Setting the path raises TextChanged, and getUserInfo may then overwrite the
                    // credential fields, so the next two lines must run afterwards to restore the
                    // values held in globalClass.
                    txtFileName.Text = globalClass.sourceConnectionInfo.connectionObject.DataSource;
                    txtUserName.Text = globalClass.SqlUsernameSource;
                    txtPassword.Text = globalClass.SqlPasswordSource;
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    structConnectionInfo connInfo = new structConnectionInfo();
                    connInfo.connectionObject = globalClass.destinationConnectionInfo.connectionObject;
                    connInfo.providerName = "System.Data.OleDb";
                    connInfo.dataSourceType = enumDataSource.Access;

                    globalClass.destinationConnectionInfo = connInfo;
                    XmlFileUtility.addConnectionInfo(connInfo, false);
                    txtFileName.Text = globalClass.destinationConnectionInfo.connectionObject.DataSource;
                    txtUserName.Text = globalClass.SqlUsernameDestination;
                    txtPassword.Text = globalClass.SqlPasswordDestination;
                }
                catch
                {
                }
            }

            return true;
        }

        /// <summary>
        /// The credentials are saved or removed, keyed by the trimmed path and the Access type.
        /// Validation is never cancelled here.
        /// </summary>
        private void ctrlAccess_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (chkRememberMe.Checked)
            {
                Class.globalClass.addRemoveUserInfo(txtUserName.Text.Trim(), txtPassword.Text.Trim(),
                    txtFileName.Text.Trim(), enumDataSource.Access.ToString(), true);
            }
            else
            {
                Class.globalClass.addRemoveUserInfo(txtUserName.Text.Trim(), txtPassword.Text.Trim(),
                    txtFileName.Text.Trim(), enumDataSource.Access.ToString(), false);
            }
        }

        /// <summary>
        /// Runs on every show, so saved settings are reloaded each time; changed is set only after
        /// the load.
        /// </summary>
        private void ctrlAccess_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                showAccessInfo();
                changed = true;
            }
        }

        /// <summary>
        /// Takes the first row whose IsSource matches this control's side, e.g. "IsSource = True".
        /// The row is applied only when it is an Access row. The password is not restored from it;
        /// getUserInfo, triggered by the path change, may supply it.
        /// </summary>
        private void showAccessInfo()
        {
            if (Class.globalClass.tableUserConfigInfo != null)
            {
                userConfigurationInfo.tblConnectionInfoRow tableInfo = (userConfigurationInfo.tblConnectionInfoRow)Class.globalClass.tableUserConfigInfo.tblConnectionInfo.Select("IsSource = " + _IsSource.ToString()).FirstOrDefault();

                if (tableInfo != null)
                {
                    if (tableInfo.DataSourceTypeId == (int)enumDataSource.Access)
                    {
                        string connString = tableInfo.ConnectionString;
                        if (!string.IsNullOrEmpty(connString))
                        {
                            txtFileName.Text = getString("Data Source", connString);
                            txtUserName.Text = getString("Uid", connString);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Splits on ';' and then on '=' and matches the key exactly, case included, returning the
        /// text after the first '=' up to any next '='. For example, with
        /// "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=C:\db.mdb;", "Data Source" gives
        /// "C:\db.mdb". A missing key throws an index error, which is caught, and the method
        /// returns "".
        /// </summary>
        private string getString(string findString, string connString)
        {
            string value = string.Empty;
            try
            {
                string[] strArray = connString.Split(';');
                value = strArray.Where(s => s.Split('=')[0].Equals(findString)).ToArray()[0].Split('=')[1];
            }
            catch { }
            return value;
        }

        private void txtFileName_MouseEnter(object sender, EventArgs e)
        {
            // Clears the tooltip text bound to the box, then shows the trimmed path as a tooltip
            // on the control, so a path wider than the box can be read in full.
            toolTip1.SetToolTip(this.txtFileName, "");
            toolTip1.Show(txtFileName.Text.Trim(), this);
        }

        private void chkRememberMe_CheckedChanged(object sender, EventArgs e)
        {
            // getUserInfo also sets this checkbox in code, so after the first show a
            // stored-credential lookup can mark the settings as changed too.
            if (changed)
            {
                Class.globalClass.IsChanged = true;
            }
        }
    }
}
