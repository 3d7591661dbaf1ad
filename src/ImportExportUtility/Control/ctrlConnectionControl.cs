/*
 * Lets the user pick a data source type for one side of a transfer, source or destination as set
 * by IsSource, and then either a DSN, a custom connection string or a type-specific login control.
 * It then validates and stores the resulting connection. The combo and the two mutually exclusive
 * checkboxes each rebuild the panel through addLoginControl. On first show, the saved choice for
 * this side is restored from globalClass. validateConnectionInfo takes one of two routes. In the
 * DSN or custom route, a connection is built through ConnectionFactory, a native one is rebuilt
 * from its data source, database and UID/PWD, and the result is stored in globalClass and the XML
 * file. In the other route, the child login control saves itself. The changed flag decides when UI
 * events mark globalClass.IsChanged.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ImportExportUtility.Class;
using System.Data.Common;

namespace ImportExportUtility.Control
{
    public partial class ctrlConnectionControl : UserControl
    {
        #region Constructor

        /// <summary>
        /// The combo's list is bound here, but the saved selection is restored only on first show,
        /// because IsSource can only be set after construction.
        /// </summary>
        public ctrlConnectionControl()
        {
            InitializeComponent();
            // Cleared before binding, so that any SelectedIndexChanged raised while the combo's
            // list is bound does not set globalClass.IsChanged.
            changed = false;
            BindAllDataSource();
        }

        #endregion

        #region Resuable Member Variables

        /// <summary>
        /// Created once and kept across panel rebuilds, since addLoginControl never disposes it, so
        /// typed text survives switching between DSN, custom string and login control;
        /// getConnectionType and the stored-values save also fill it.
        /// </summary>
        TextBox txtCustomConnection = new TextBox();

        #endregion

        #region Properties




        /// <summary>
        /// Chooses which side the control edits: the source or destination fields of globalClass,
        /// the row filter in getConnectionType, the flag passed to child controls, and the flag
        /// given to XmlFileUtility.addConnectionInfo.
        /// </summary>
        public bool IsSource { get; set; }
        /// <summary> 
        /// Whether it is starting user interaction form
        /// </summary>
        internal bool IsStart { get; set; }

        /// <summary>
        /// While false, combo and checkbox events leave globalClass.IsChanged alone; it becomes
        /// true on first show, once getConnectionType has restored the saved choice.
        /// </summary>
        private bool changed { get; set; }


        #endregion

        #region UI Events
        /// <summary>
        /// Makes the restore in ctrlConnectionControl_VisibleChanged run once, the first time the
        /// control becomes visible; later hide and show cycles keep the user's edits.
        /// </summary>
        bool IsFirstTimes = true;
        /// <summary>
        /// Re-entry guard for chkUseDsn_CheckedChanged: false while the handler itself unticks the
        /// other box, so the nested event does not rebuild the panel a second time.
        /// </summary>
        bool IsUserChecked = true;
        private void ctrlConnectionControl_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires when the control is hidden, hence the Visible test
            // alongside the first-time flag.
            if (this.Visible && IsFirstTimes)
            {
                IsFirstTimes = false;
                getConnectionType();
                // Set after getConnectionType so the choices it restores are not counted as a user
                // change.
                changed = true;
                // With a file name in globalClass, a stored DSN name or custom string for this
                // side ticks the matching box, and a DSN name wins over a custom string; each tick
                // raises the checkbox handler, which rebuilds the panel.
                if (!string.IsNullOrEmpty(globalClass.Filename))
                {
                    try
                    {
                        if (IsSource)
                        {
                            if (!string.IsNullOrEmpty(globalClass.dsnNameSource))
                            {
                                chkUseDsn.Checked = true;
                            }
                            else if (!string.IsNullOrEmpty(globalClass.customConnectionStringSource))
                            {
                                chkCustomeConnectionString.Checked = true;
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(globalClass.dsnNameDestination))
                            {
                                chkUseDsn.Checked = true;
                            }
                            else if (!string.IsNullOrEmpty(globalClass.customConnectionStringDestination))
                            {
                                chkCustomeConnectionString.Checked = true;
                            }
                        }
                    }
                    catch
                    {
                        
                    }
                }
            }
        }
        /// <summary>
        /// Load All the Data Source
        /// </summary>
        private void BindAllDataSource()
        {
            // DisplayMember and ValueMember are set before DataSource, so the first binding
            // already shows DataSourceText and yields DataSourceTypeID as SelectedValue.
            cmbSelectDataSourceType.DisplayMember = "DataSourceText";
            cmbSelectDataSourceType.ValueMember = "DataSourceTypeID";
            cmbSelectDataSourceType.DataSource = globalClass.getAllDataSource();
        }
        private void cmbSelectDataSourceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue can be null, for example while the list is empty; the panel is then
            // left as it is.
            if (cmbSelectDataSourceType.SelectedValue != null)
            {
                // For these three types both boxes are disabled and unticked; each untick that
                // changes a box raises chkUseDsn_CheckedChanged, which rebuilds the panel before
                // the rebuild below runs.
                if (cmbSelectDataSourceType.SelectedValue.Equals(enumDataSource.SelectDataSource) || cmbSelectDataSourceType.SelectedValue.Equals(enumDataSource.FlatFileSource) || cmbSelectDataSourceType.SelectedValue.Equals(enumDataSource.Advance))
                {
                    chkUseDsn.Enabled = false;
                    chkCustomeConnectionString.Enabled = false;
                    chkUseDsn.Checked = false;
                    chkCustomeConnectionString.Checked = false;
                }
                else
                {
                    chkCustomeConnectionString.Enabled = true;
                    chkUseDsn.Enabled = true;
                }

                // Rebuilds the panel for the new type; a box that is still ticked keeps the DSN or
                // custom view, since those take priority in addLoginControl.
                addLoginControl();

            }
            if (changed)
                globalClass.IsChanged = true;
        }
        /// <summary>
        /// Shared by both checkboxes, because the designer wires chkCustomeConnectionString here
        /// too, and keeps them mutually exclusive. Example: with DSN ticked, the user ticks custom;
        /// IsUserChecked goes false, chkUseDsn is unticked, its nested event skips the body, the
        /// panel is rebuilt once with the text box, and the guard is restored.
        /// </summary>
        private void chkUseDsn_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            if (IsUserChecked)
            {
                if (chk != null)
                {
                    IsUserChecked = false;
                    if (chk.Checked)
                    {
                        // The two boxes are told apart by Name.
                        if (chk.Name.Equals(chkUseDsn.Name))
                        {
                            chkCustomeConnectionString.Checked = false;
                        }
                        if (chk.Name.Equals(chkCustomeConnectionString.Name))
                        {
                            chkUseDsn.Checked = false;
                        }
                    }
                    // Runs on an untick as well, so clearing a box returns the panel to the login
                    // control for the selected type.
                    addLoginControl();
                    IsUserChecked = true;
                }
            }
            // Outside the guard, so the nested event from the programmatic untick also marks the
            // change once changed is true.
            if (changed)
                globalClass.IsChanged = true;
        }
        #endregion

        #region private method
        /// <summary>
        /// Restores the last saved choice for this side from the first tblConnectionInfo row whose
        /// IsSource matches; the filter reads, for example, "IsSource = True". Setting
        /// SelectedValue raises the combo handler and each tick raises the checkbox handler, each
        /// rebuilding the panel. When a row has both flags, custom is ticked first and DSN second,
        /// and the DSN tick unticks custom, so the DSN panel is what remains.
        /// </summary>
        private void getConnectionType()
        {
            if (globalClass.tableUserConfigInfo != null)
            {
                WellaRia.ImportExportWizard.userConfigurationInfo.tblConnectionInfoRow drConnection;
                drConnection = (WellaRia.ImportExportWizard.userConfigurationInfo.tblConnectionInfoRow)globalClass.tableUserConfigInfo.tblConnectionInfo.Select("IsSource = " + IsSource).FirstOrDefault();
                if (drConnection != null)
                {
                    cmbSelectDataSourceType.SelectedValue = (enumDataSource)drConnection.DataSourceTypeId;
                    if (drConnection.CustomConnectionStringEnable)
                    {
                        chkCustomeConnectionString.Checked = true;
                        // The text goes into the shared box, which keeps it even if a later DSN
                        // tick takes the box off the panel.
                        txtCustomConnection.Text = drConnection.ConnectionString;
                    }
                    if (drConnection.DsnEnabled)
                    {
                        chkUseDsn.Checked = true;
                    }

                }
            }
        }
        /// <summary>
        /// The last child created for each type; saveConnectionViaControl reads the one for the
        /// selected type, so addLoginControl must have built it before a control-based save.
        /// </summary>
        ctrlAccess access;
        ctrlSqlServer sqlserver;
        ctrlOracle oracle;
        ctrlExcel excel;
        ctrlFlatFileSource flatFileSource;
        ctrlDsn dsn;
        /// <summary>
        /// The panel is cleared and a new child control is created on every call, so input in the
        /// previous child is discarded and the child disposed; the custom string box is kept. Only
        /// the field for the chosen type is reassigned; the others keep their last instance. Types
        /// without a case leave the panel empty.
        /// </summary>
        private void addLoginControl()
        {
            // ToList takes a snapshot, because disposing a child removes it from the Controls
            // collection being walked.
            foreach (System.Windows.Forms.Control child in pnlDataSourceContainer.Controls.Cast<System.Windows.Forms.Control>().ToList())
            {
                if (child != txtCustomConnection)
                    child.Dispose();
            }
            // Clear then detaches what is left, the custom string box, without disposing it.
            pnlDataSourceContainer.Controls.Clear();

            // Priority is DSN, then custom string, then the login control for the selected type.
            if (chkUseDsn.Checked)
            {
                // A fresh ctrlDsn each time; saveConnectionViaDsn reads credentials and the
                // connection string from this field.
                dsn = new ctrlDsn(IsSource);
                pnlDataSourceContainer.Controls.Add(dsn);
                dsn.Dock = DockStyle.Left;
            }
            else if(chkCustomeConnectionString.Checked)
            {
                txtCustomConnection.Multiline = true;
                pnlDataSourceContainer.Controls.Add(txtCustomConnection);
                txtCustomConnection.Dock = DockStyle.Top;
                txtCustomConnection.Height = 200;
            }

            else
            {
                // The cast expects SelectedValue to hold an enumDataSource; SelectDataSource and
                // Advance have no case here.
                switch ((enumDataSource)cmbSelectDataSourceType.SelectedValue)
                {
                    case enumDataSource.Access:
                        access = new ctrlAccess(IsSource);
                        pnlDataSourceContainer.Controls.Add(access);
                        access.Dock = DockStyle.Left;
                        break;
                    case enumDataSource.SqlServer:
                        sqlserver = new ctrlSqlServer(IsSource);
                        pnlDataSourceContainer.Controls.Add(sqlserver);
                        sqlserver.Dock = DockStyle.Left;
                        break;
                    case enumDataSource.Oracle:
                        // Unlike the other children, ctrlOracle is built without the side flag.
                        oracle = new ctrlOracle();
                        pnlDataSourceContainer.Controls.Add(oracle);
                        oracle.Dock = DockStyle.Left;
                        break;
                    case enumDataSource.Excel:
                        excel = new ctrlExcel(IsSource);
                        pnlDataSourceContainer.Controls.Add(excel);
                        excel.Dock = DockStyle.Left;
                        break;
                                        
                    case enumDataSource.FlatFileSource:
                        flatFileSource = new ctrlFlatFileSource(IsSource);
                        pnlDataSourceContainer.Controls.Add(flatFileSource);
                        flatFileSource.Dock = DockStyle.Left;
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion

        #region public methods

        #region Old validated info
        /// <summary>
        /// Interactive path: reads the current combo, boxes and text box, shows a message box for
        /// each failure it finds itself, and otherwise returns the result of saveConnectionViaDsn
        /// or saveConnectionViaControl.
        /// </summary>
        internal bool validateConnectionInfo()
        {
            // Index 0, the first entry of the bound list, counts as no data source chosen.
            if (cmbSelectDataSourceType.SelectedIndex == 0)
            {
                if (IsSource)
                    MessageBox.Show("Invalid Source Connection Information.",
                     "Error in source connection string.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show("Invalid Destination Connection Information.", "Error in destination connection string.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (chkCustomeConnectionString.Checked)
            {
                // Blank or whitespace-only text is rejected before any connection is attempted.
                if (txtCustomConnection != null && txtCustomConnection.Text.Trim().Length == 0)
                {
                    if (IsSource)
                        MessageBox.Show("Please write down source connection string in text box.", "Error in source connection string.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        MessageBox.Show("Please write down destination connection string in text box.", "Error in destination connection string.", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
                }
            }
            bool canSave = false;
            // DSN and custom strings share one save path that builds the connection here;
            // otherwise the child login control saves its own fields.
            if (chkCustomeConnectionString.Checked || chkUseDsn.Checked)
            {
                canSave = this.saveConnectionViaDsn();
            }
            else
            {
                canSave = this.saveConnectionViaControl();
            }
            return canSave;
        }
        #endregion

        #region Overload method


        /// <summary>
        /// Non-interactive path: saves from the values held in globalClass rather than from the
        /// boxes. IsCustomConnection and IsDSN only pick the route; on the DSN route, globalClass
        /// decides between DSN and custom string.
        /// </summary>
        internal bool validateConnectionInfo(enumDataSource dataSource, bool IsCustomConnection, bool IsDSN, bool Source)
        {
            // Selecting dataSource may raise the combo handler and rebuild the panel, which gives
            // the control route a child for this type.
            cmbSelectDataSourceType.SelectedValue = dataSource;
            // Set here so the save methods and their messages use the same side as Source.
            IsSource = Source;
            bool canSave = false;
            if (IsCustomConnection || IsDSN)
            {
                canSave = this.saveConnectionViaDsn(dataSource, Source);
            }
            else
            {
                canSave = this.saveConnectionViaControl(dataSource);
            }
            return canSave;
        }
        #endregion
        #region Dsn

        /// <summary>
        /// Save Dsn
        /// </summary>
        /// <returns></returns>
        private bool saveConnectionViaDsn()
        {
            string connectionString = string.Empty;
            string providerName = string.Empty;
            string errorMessage = string.Empty;
            string adoProviderName = string.Empty;
            // Types outside these four cases leave providerName and adoProviderName empty and
            // databaseType as Access.
            enumDataSource databaseType = enumDataSource.Access;
            switch ((enumDataSource)cmbSelectDataSourceType.SelectedValue)
            {
                case enumDataSource.Access:
                    // adoProviderName keeps the managed provider for the rebuilt connection, while
                    // providerName may later be replaced by Odbc for a DSN.
                    providerName = adoProviderName = "System.Data.OleDb";
                    databaseType = enumDataSource.Access;
                    break;
                case enumDataSource.SqlServer:
                    providerName = adoProviderName = "System.Data.SqlClient";
                    databaseType = enumDataSource.SqlServer;
                    break;
                case enumDataSource.Oracle:
                    providerName = adoProviderName = "System.Data.OracleClient";
                    databaseType = enumDataSource.Oracle;
                    break;
                case enumDataSource.Excel:
                    providerName = adoProviderName = "System.Data.OleDb";
                    databaseType = enumDataSource.Excel;
                    break;
            }
            // A custom string is used as typed, after trimming, and is also remembered in
            // globalClass for this side.
            if (chkCustomeConnectionString.Checked)
            {
                connectionString = txtCustomConnection.Text.Trim();
                if (IsSource)
                    globalClass.customConnectionStringSource = txtCustomConnection.Text.Trim();
                else
                    globalClass.customConnectionStringDestination = txtCustomConnection.Text.Trim();
            }
            else if (chkUseDsn.Checked)
            {
                // A DSN connection is first built with the ODBC provider, while adoProviderName
                // keeps the native one for the rebuild below.
                providerName = "System.Data.Odbc";
                dsn.getCredentials();//Get the credentials, if supplied
                connectionString = dsn.getConnectionString(out errorMessage);
                if (string.IsNullOrEmpty(connectionString))
                {
                    if (IsSource)
                        MessageBox.Show(errorMessage,
                     "Error in source connection string.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        MessageBox.Show(errorMessage,
                     "Error in destination connection string.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // validateDsn checks the DSN string against the selected type, and a mismatch
                // stops the save before any connection is built.
                if (!ValidateDsnName.validateDsn(connectionString, (enumDataSource)cmbSelectDataSourceType.SelectedValue))
                {
                    MessageBox.Show("This DSN is not compatible with current database type.", "Message from Import Export Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            // The entered connection: ODBC for a DSN, or the type's native provider for a custom
            // string; a null result comes with the factory's error message.
            DbConnection adoConnection = ConnectionFactory.CreateConnectionObject(providerName, connectionString, out errorMessage);
            if (adoConnection != null)
            {
                DbConnection enteredConnection = adoConnection;
                // Rebuilds a native connection from the entered one's DataSource and Database plus
                // the UID and PWD in the string. Example: for SqlServer, a DSN string holding
                // UID=sa;PWD=x, with a reported data source srv and database db, gives "Data
                // Source=srv; Initial Catalog=db; User Id=sa; Password=x".
                adoConnection = retriveADOConnectionObject(adoProviderName, databaseType, connectionString, adoConnection.DataSource, adoConnection.Database, out errorMessage);
                if (adoConnection != null)
                {
                    // The rebuilt native connection goes into the info, and the box state decides
                    // which flag is stored.
                    structConnectionInfo cnnInfo = new structConnectionInfo()
                    {
                        connectionObject = adoConnection,
                        dataSourceType = databaseType
                    };
                    if (chkUseDsn.Checked)
                        cnnInfo.IsDsnEnabled = true;
                    else
                        cnnInfo.IsCustomConnectionString = true;

                    // For the source, globalClass.sourceConnectionInfo is assigned before
                    // connectionObject is set to the entered connection, and the info is then
                    // written to the XML file; the destination assigns and writes the info with
                    // the rebuilt connection.
                    if (IsSource)
                    {
                        globalClass.sourceConnectionInfo = cnnInfo;
                        cnnInfo.connectionObject = enteredConnection;
                        WellaRia.ImportExportWizard.Class.XmlFileUtility.addConnectionInfo(cnnInfo, true);
                    }
                    else
                    {
                        globalClass.destinationConnectionInfo = cnnInfo;
                        WellaRia.ImportExportWizard.Class.XmlFileUtility.addConnectionInfo(cnnInfo, false);
                    }
                    return true;
                }
                else
                {
                    if (IsSource)
                        MessageBox.Show(errorMessage,
                     "Error in source connection string.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        MessageBox.Show(errorMessage,
                     "Error in destination connection string.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else
            {
                if (IsSource)
                    MessageBox.Show(errorMessage,
                     "Error in source connection string.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(errorMessage,
                     "Error in destination connection string.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

        }

        /// <summary>
        /// Same outcome as saveConnectionViaDsn(), but the string comes from globalClass for the
        /// given side instead of from the boxes, so no user input is needed. A stored DSN name
        /// overrides a stored custom string.
        /// </summary>
        private bool saveConnectionViaDsn(enumDataSource dataSource,bool Source)
        {
            string connectionString = string.Empty;
            string providerName = string.Empty;
            string errorMessage = string.Empty;
            string adoProviderName = string.Empty;
            // Starts as dataSource, so a type outside the switch keeps it, with both provider
            // names left empty.
            enumDataSource databaseType = dataSource;
            DbConnection adoConnection;
            DbConnection enteredConnection;
            structConnectionInfo cnnInfo;
            switch (dataSource)
            {
                case enumDataSource.Access:
                    providerName = adoProviderName = "System.Data.OleDb";
                    databaseType = enumDataSource.Access;
                    break;
                case enumDataSource.SqlServer:
                    providerName = adoProviderName = "System.Data.SqlClient";
                    databaseType = enumDataSource.SqlServer;
                    break;
                case enumDataSource.Oracle:
                    providerName = adoProviderName = "System.Data.OracleClient";
                    databaseType = enumDataSource.Oracle;
                    break;
                case enumDataSource.Excel:
                    providerName = adoProviderName = "System.Data.OleDb";
                    databaseType = enumDataSource.Excel;
                    break;
            }
            try
            {
                if (Source)
                {
                    if (!string.IsNullOrEmpty(globalClass.customConnectionStringSource))
                    {
                        // Copied into the shared text box as well as used as the string.
                        txtCustomConnection.Text = globalClass.customConnectionStringSource;
                        connectionString = globalClass.customConnectionStringSource;
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(globalClass.customConnectionStringDestination))
                    {
                        txtCustomConnection.Text = globalClass.customConnectionStringDestination;
                        connectionString = globalClass.customConnectionStringDestination;
                    }
                }
            }
            catch
            { }
            // The ODBC provider is set for both DSN and custom strings here; for a custom string,
            // the factory overload that takes Source is chosen below.
            providerName = "System.Data.Odbc";

            if (Source)
            {
                if (!string.IsNullOrEmpty(globalClass.dsnNameSource))
                {
                    // The stored user name and password for this side go into the DSN string, so
                    // retriveADOConnectionObject can read them back as UID and PWD.
                    connectionString = ctrlDsn.dsnConnectionString(globalClass.dsnNameSource, globalClass.SqlUsernameSource, globalClass.SqlPasswordSource);
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(globalClass.dsnNameDestination))
                {
                    connectionString = ctrlDsn.dsnConnectionString(globalClass.dsnNameDestination, globalClass.SqlUsernameDestination, globalClass.SqlPasswordDestination);
                }
            }
            // With neither a custom string nor a DSN name stored for this side, the string is
            // empty and the save stops here.
            if (string.IsNullOrEmpty(connectionString))
            {
                if (IsSource)
                    MessageBox.Show(errorMessage,
                 "Error in source connection string.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(errorMessage,
                 "Error in destination connection string.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // The DSN compatibility check runs when the side being validated has a DSN name.
            if (!string.IsNullOrEmpty(Source ? globalClass.dsnNameSource : globalClass.dsnNameDestination))
            {
                if (!ValidateDsnName.validateDsn(connectionString, dataSource))
                {
                    MessageBox.Show("This DSN is not compatible with current database type.", "Message from Import Export Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            // The overload that takes Source is used when the side being validated has a custom
            // string.
            if (!string.IsNullOrEmpty(Source ? globalClass.customConnectionStringSource : globalClass.customConnectionStringDestination))
            {
                adoConnection = ConnectionFactory.CreateConnectionObject(providerName, connectionString, out errorMessage,Source);
            }
            else
            {
                adoConnection = ConnectionFactory.CreateConnectionObject(providerName, connectionString, out errorMessage);
            }
            if (adoConnection != null)
            {
                enteredConnection = adoConnection;
                adoConnection = retriveADOConnectionObject(adoProviderName, databaseType, connectionString, adoConnection.DataSource, adoConnection.Database, out errorMessage);
                if (adoConnection != null)
                {
                    cnnInfo = new structConnectionInfo()
                    {
                        connectionObject = adoConnection,
                        dataSourceType = databaseType
                    };
                    // The flag follows the same rule as the override above: a stored DSN name
                    // means IsDsnEnabled, otherwise IsCustomConnectionString.
                    if (Source)
                    {
                        if (!string.IsNullOrEmpty(globalClass.dsnNameSource))
                        {
                            cnnInfo.IsDsnEnabled = true;
                        }
                        else
                        {
                            cnnInfo.IsCustomConnectionString = true;
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(globalClass.dsnNameDestination))
                        {
                            cnnInfo.IsDsnEnabled = true;
                        }
                        else
                        {
                            cnnInfo.IsCustomConnectionString = true;
                        }       
                    }

                    // IsSource matches Source when called from validateConnectionInfo's overload,
                    // which sets it first.
                    if (IsSource)
                    {
                        globalClass.sourceConnectionInfo = cnnInfo;
                        cnnInfo.connectionObject = enteredConnection;
                        WellaRia.ImportExportWizard.Class.XmlFileUtility.addConnectionInfo(cnnInfo, true);
                    }
                    else
                    {
                        globalClass.destinationConnectionInfo = cnnInfo;
                        WellaRia.ImportExportWizard.Class.XmlFileUtility.addConnectionInfo(cnnInfo, false);
                    }
                    return true;
                }
                else
                {
                    if (IsSource)
                        MessageBox.Show(errorMessage,
                     "Error in source connection string.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        MessageBox.Show(errorMessage,
                     "Error in destination connection string.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else
            {
                if (IsSource)
                    MessageBox.Show(errorMessage,
                     "Error in source connection string.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(errorMessage,
                     "Error in destination connection string.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

        }
        /// <summary>
        /// Returns a native connection for dataSourceType, or null with errorMessage set.
        /// Credentials come only from the UID and PWD keys of source_connectionString, and they are
        /// used only when both are non-empty.
        /// </summary>
        private DbConnection retriveADOConnectionObject(string providerName, enumDataSource dataSourceType, string source_connectionString, string dataSourceName, string databaseName, out string errorMessage)
        {
            errorMessage = string.Empty;
            string user = string.Empty;
            string password = string.Empty;
            string connectionString = string.Empty;
            user = getString("UID", source_connectionString);
            password = getString("PWD", source_connectionString);
            switch (dataSourceType)
            {
                case enumDataSource.SqlServer:
                    // If either value is missing, integrated security is used; a custom SqlClient
                    // string that names its login with User Id also ends up here, because
                    // getString matches only UID.
                    if (string.IsNullOrEmpty(user) || string.IsNullOrEmpty(password))
                    {
                        connectionString = string.Format("Data Source={0}; Initial Catalog={1};Integrated Security=true", dataSourceName, databaseName);
                    }
                    else
                    {
                        // quote keeps a password such as p;w from splitting the string: it is
                        // written as Password="p;w".
                        connectionString = string.Format("Data Source={0}; Initial Catalog={1}; User Id={2}; Password={3}", dataSourceName, databaseName, quote(user), quote(password));
                    }
                    break;
                case enumDataSource.Access:
                    if (string.IsNullOrEmpty(user) || string.IsNullOrEmpty(password))
                    {
                        // Without credentials, only the Jet provider and the data source are
                        // given.
                        connectionString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};", dataSourceName);
                    }
                    else
                    {
                        connectionString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Uid={1};Password={2}", dataSourceName, quote(user), quote(password));
                    }
                    break;
                case enumDataSource.Oracle:
                    if (string.IsNullOrEmpty(user) || string.IsNullOrEmpty(password))
                    {
                        // Oracle has no fallback: missing credentials end the method here without
                        // calling the factory.
                        errorMessage = "Please provide User Id and Password";
                        return null;
                    }
                    connectionString = string.Format("Data Source={0}; User Id={1}; Password={2}", dataSourceName, quote(user), quote(password));
                    break;
                case enumDataSource.Excel:
                    // Excel uses the ACE 12.0 provider with the first row as headers (HDR=Yes),
                    // and the credentials are not used.
                    connectionString = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source='{0}';Extended Properties='Excel 12.0 Xml;HDR={1};'", dataSourceName, "Yes");
                    break;
            }
            // The factory's error message, if any, replaces errorMessage.
            return ConnectionFactory.CreateConnectionObject(providerName, connectionString, out errorMessage);
        }

        /// <summary>
        /// This returns the value of a key, read by the ODBC rules that ctrlDsn.dsnConnectionString
        /// writes by, so "PWD={p;q}" and "PWD=p=q" yield the whole password. Keys match in any case;
        /// "User Id" does not match "UID". A missing key, an empty value, a string that does not
        /// parse, or a null string all give an empty string.
        /// </summary>
        private string getString(string findString, string connString)
        {
            string retVal = string.Empty;
            try
            {
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder(true);
                builder.ConnectionString = connString;
                retVal = builder[findString].ToString();
            }
            catch
            { }
            return retVal;
        }

        /// <summary>
        /// A login value as a native connection string must hold it: quoted by
        /// DbConnectionStringBuilder where it holds a semicolon, quote, equals sign or space, else
        /// as it is. sa stays sa, and p;w becomes "p;w" with its quotes.
        /// </summary>
        private static string quote(string value)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            // With a single key, the builder's ConnectionString is "v=" followed by the value in
            // its quoted or plain form, so stripping the prefix leaves just that form.
            builder["v"] = value;
            return builder.ConnectionString.Substring("v=".Length);
        }

        #endregion
        #region Control based

        /// <summary>
        /// Delegates to the child control that addLoginControl built for the selected type; types
        /// without a case, such as Advance, return false.
        /// </summary>
        private bool saveConnectionViaControl()
        {
            bool isSaved = false;
            switch ((enumDataSource)cmbSelectDataSourceType.SelectedValue)
            {
                case enumDataSource.Access:
                    isSaved = access.saveConnectionInfo(IsSource);
                    break;
                case enumDataSource.SqlServer:
                    isSaved = sqlserver.saveConnectionInfo(IsSource);
                    break;
                case enumDataSource.Oracle:
                    isSaved = oracle.saveConnectionInfo(IsSource);
                    break;
                case enumDataSource.Excel:
                    isSaved = excel.saveConnectionInfo(IsSource);
                    break;
                case enumDataSource.FlatFileSource:
                    isSaved = flatFileSource.saveConnectionInfo(IsSource);
                    break;
            }
            return isSaved;
        }
        /// <summary>
        /// The switch reads the combo, which validateConnectionInfo's overload has just set to
        /// dataSource; every child except ctrlOracle also receives dataSource.
        /// </summary>
        private bool saveConnectionViaControl(enumDataSource dataSource)
        {
            bool isSaved = false;
            switch ((enumDataSource)cmbSelectDataSourceType.SelectedValue)
            {
                case enumDataSource.Access:
                    isSaved = access.saveConnectionInfo(IsSource, dataSource);
                    break;
                case enumDataSource.SqlServer:
                    isSaved = sqlserver.saveConnectionInfo(IsSource, dataSource);
                    break;
                case enumDataSource.Oracle:
                    isSaved = oracle.saveConnectionInfo(IsSource);
                    break;
                case enumDataSource.Excel:
                    isSaved = excel.saveConnectionInfo(IsSource, dataSource);
                    break;
                case enumDataSource.FlatFileSource:
                    isSaved = flatFileSource.saveConnectionInfo(IsSource, dataSource);
                    break;
            }
            return isSaved;
        }
        #endregion

        #endregion
    }
}
