/*
 * Drives the wizard's connection pages, connection-string builders and CREATE TABLE and INSERT
 * text builders without any database server, and checks the strings they produce. FakeProviders
 * rewrites the provider-table rows for three invariant names so that connections made through them
 * become FakeDbConnection objects. Their static Opened and Executed lists record every connection
 * string opened and every command text run, and the tests compare those lists. RegistryScope
 * points Mono's registry at the sandbox folder so that DSNs written by RegisterDsn stay there.
 * Page and Child reach a side's connection page and the control it shows. The FakeDbConnection
 * lists and globalClass are static, so each scope must exist before the page opens anything.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ImportExportUtility.Class;
using ImportExportUtility.Control;
using Microsoft.Win32;
using NPOI.SS.UserModel;
using WellaRia.ImportExportWizard;
using WellaRia.ImportExportWizard.Class;
using Xunit;

namespace ImportExportWizard.Tests
{
    /// <summary>
    /// Job 15 and issue 9 items 1, 3 and 6, issue 5 item 6: the database paths, which have no
    /// server here. Connections the pages open go to FakeDbConnection, which records each
    /// connection string it opens and each command text it runs.
    /// </summary>
    public class DatabaseTests
    {
        /// <summary>
        /// The first row (index 0) gives Integrated Security and the second gives User Id and
        /// Password. The third row shows a password holding a semicolon and a trailing space
        /// wrapped in double quotes. The user name is typed in every row but appears only in the
        /// SQL-login strings.
        /// </summary>
        [Theory]
        [InlineData(false, "pw", "Data Source=SRV01;Initial Catalog=Sales;Integrated Security=true")]
        [InlineData(true, "pw", "Data Source=SRV01;Initial Catalog=Sales;User Id=sa;Password=pw")]
        [InlineData(true, "p;w ", "Data Source=SRV01;Initial Catalog=Sales;User Id=sa;Password=\"p;w \"")]
        public void SqlServerPageConnectionString(bool sqlLogin, string password, string expected)
        {
            // The nested usings dispose FakeProviders first, which restores the provider table
            // while the sandbox is still in place.
            using (new Sandbox())
            using (new FakeProviders())
            {
                var page = Page(true, enumDataSource.SqlServer);
                Control sql = Child(page);
                Ui.Get<ComboBox>(sql, "cmbServerName").Text = "SRV01";
                // Index 1 is the SQL login choice and index 0 is Windows authentication, as the
                // expected strings in the data rows show.
                Ui.Get<ComboBox>(sql, "cmbAuthenticationType").SelectedIndex = sqlLogin ? 1 : 0;
                Ui.Get<TextBox>(sql, "txtUserName").Text = "sa";
                Ui.Get<TextBox>(sql, "txtPassword").Text = password;
                Ui.Get<ComboBox>(sql, "cmbSelectDatabase").Text = "Sales";

                Assert.True(page.validateConnectionInfo());
                // Comparing against a one-element array proves that validation opened exactly one
                // connection and that its text matched.
                Assert.Equal(new[] { expected }, FakeDbConnection.Opened);
                Assert.Equal(enumDataSource.SqlServer, globalClass.sourceConnectionInfo.dataSourceType);
                // After validation the saved connection still carries the same string, so it was
                // not emptied when the page finished with it.
                Assert.Equal(expected, globalClass.sourceConnectionInfo.connectionObject.ConnectionString);
            }
        }

        /// <summary>Jet is tried first; ACE only when Jet can't open the file.</summary>
        [Theory]
        [InlineData("", "", false, "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};")]
        [InlineData("admin", "pw", false, "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Uid=admin;Password=pw")]
        [InlineData("admin", "p;w=1", false, "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Uid=admin;Password=\"p;w=1\"")]
        [InlineData("", "", true, "Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};")]
        public void AccessPageConnectionString(string user, string password, bool noJet, string expected)
        {
            // Refuses makes Jet strings throw, so the ACE row shows the fallback. Opened records
            // only successful opens, so the failed Jet attempt leaves no entry.
            using (var box = new Sandbox())
            using (new FakeProviders())
            {
                string path = box.File("shop.mdb", "");
                // This must be set after the FakeProviders constructor, which resets Refuses to
                // always-false. With noJet true, "Provider=Microsoft.Jet..." throws
                // InvalidOperationException before it is recorded.
                FakeDbConnection.Refuses = text => noJet && text.Contains("Jet");
                var page = Page(true, enumDataSource.Access);
                Control access = Child(page);
                Ui.Get<TextBox>(access, "txtFileName").Text = path;
                Ui.Get<TextBox>(access, "txtUserName").Text = user;
                Ui.Get<TextBox>(access, "txtPassword").Text = password;

                Assert.True(page.validateConnectionInfo());
                // string.Format puts the sandbox path into {0}, because the file name is part of
                // the expected string.
                Assert.Equal(new[] { string.Format(expected, path) }, FakeDbConnection.Opened);
                Assert.Equal(enumDataSource.Access, globalClass.sourceConnectionInfo.dataSourceType);
            }
        }

        /// <summary>The Oracle control, which the data source list does not offer, keeps a password with a semicolon whole.</summary>
        [Fact]
        public void OracleConnectionStringQuotesThePassword()
        {
            using (var box = new Sandbox())
            using (new FakeProviders())
            {
                WizardFlow.Open(box);
                // The control is created on its own rather than through a page, so
                // saveConnectionInfo is called on it directly.
                var oracle = new ctrlOracle();
                Ui.Get<TextBox>(oracle, "txtDatabaseName").Text = "ORCL";
                Ui.Get<TextBox>(oracle, "txtUserName").Text = "scott";
                Ui.Get<TextBox>(oracle, "txtPassword").Text = "ti;ger";

                Assert.True(oracle.saveConnectionInfo(true));
                // Unlike the SQL Server strings, this one ends with a semicolon, and the quoted
                // password keeps "ti;ger" as one value.
                Assert.Equal(new[] { "Data Source=ORCL;User Id=scott;Password=\"ti;ger\";" }, FakeDbConnection.Opened);
            }
        }

        /// <summary>The database list is fetched again for a server name typed over the listed one.</summary>
        [Fact]
        public void DatabaseListFollowsATypedServerName()
        {
            using (new Sandbox())
            using (new FakeProviders())
            {
                Control sql = Child(Page(true, enumDataSource.SqlServer));
                ComboBox databases = Ui.Get<ComboBox>(sql, "cmbSelectDatabase");
                foreach (string server in new[] { "SRV01", "SRV02" })
                {
                    Ui.Get<ComboBox>(sql, "cmbServerName").Text = server;
                    // The dropdown handler is invoked by name once per typed server, as opening
                    // the list would.
                    Ui.Call(sql, "cmbSelectDatabase_DropDown", databases, EventArgs.Empty);
                    databases.DroppedDown = false;
                }

                // Initial Catalog is empty because no database was chosen. Two opens, one for each
                // server, show that the second name was not answered from the first list.
                Assert.Equal(new[] { "Data Source=SRV01;Initial Catalog=;Integrated Security=true", "Data Source=SRV02;Initial Catalog=;Integrated Security=true" }, FakeDbConnection.Opened);
            }
        }

        /// <summary>
        /// A reopened Excel source or destination keeps its connection usable. OLE DB is not here:
        /// a SqlConnection stands in, which loses its string when disposed as OLE DB's does.
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ReopenedExcelSideKeepsItsConnection(bool isSource)
        {
            using (var box = new Sandbox())
            {
                var page = Page(isSource, enumDataSource.Excel);
                string text = "Data Source=" + box.File("book.xls", "");
                // The connection is never opened here. Only its ConnectionString is checked
                // afterwards.
                var info = new structConnectionInfo { dataSourceType = enumDataSource.Excel, excelVersion = enumExcelVersion.Excel8, connectionObject = new SqlConnection(text) };
                if (isSource)
                    globalClass.sourceConnectionInfo = info;
                else
                    globalClass.destinationConnectionInfo = info;

                // The four-argument overload is used, and its last argument matches the side under
                // test.
                Assert.True(page.validateConnectionInfo(enumDataSource.Excel, false, false, isSource));
                // The ternary reads back the side that was set. An unchanged string shows that the
                // connection object kept its string through validation.
                Assert.Equal(text, (isSource ? globalClass.sourceConnectionInfo : globalClass.destinationConnectionInfo).connectionObject.ConnectionString);
            }
        }

        /// <summary>A new type or the custom string box disposes the control it replaces; the custom string box is kept.</summary>
        [Fact]
        public void ReplacedConnectionControlIsDisposed()
        {
            using (new Sandbox())
            {
                var page = Page(true, enumDataSource.Access);
                Control access = Child(page);
                CheckBox custom = Ui.Get<CheckBox>(page, "chkCustomeConnectionString");
                // Checking the box swaps the Access control for the custom string control.
                // Unchecking and rechecking must then bring back that same instance.
                custom.Checked = true;
                Control text = Child(page);
                custom.Checked = false;
                custom.Checked = true;

                // The first control is disposed while the custom control survives the uncheck and
                // recheck.
                Assert.True(access.IsDisposed);
                Assert.Same(text, Child(page));
                Assert.False(text.IsDisposed);
            }
        }

        /// <summary>
        /// Excel 3.0 and 8.0 go through Jet 4.0, while 12.0 goes through ACE 12.0 with "Xml" added.
        /// HDR follows the first-row checkbox. Here the path is wrapped in single quotes, unlike
        /// the Access strings.
        /// </summary>
        [Theory]
        [InlineData(enumExcelVersion.Excel3, true, "Provider=Microsoft.Jet.OLEDB.4.0;Data Source='{0}';Extended Properties='Excel 3.0;HDR=Yes;'")]
        [InlineData(enumExcelVersion.Excel8, false, "Provider=Microsoft.Jet.OLEDB.4.0;Data Source='{0}';Extended Properties='Excel 8.0;HDR=No;'")]
        [InlineData(enumExcelVersion.Excel12, true, "Provider=Microsoft.ACE.OLEDB.12.0;Data Source='{0}';Extended Properties='Excel 12.0 Xml;HDR=Yes;'")]
        public void ExcelPageConnectionString(enumExcelVersion version, bool firstRowNames, string expected)
        {
            using (var box = new Sandbox())
            using (new FakeProviders())
            {
                string path = box.File("book.xls", "");
                var page = Page(true, enumDataSource.Excel);
                Control excel = Child(page);
                Ui.Get<TextBox>(excel, "txtFileName").Text = path;
                // SelectedValue takes an enumExcelVersion member, and the same member is read back
                // from the saved info.
                Ui.Get<ComboBox>(excel, "cmbExcelVersion").SelectedValue = version;
                Ui.Get<CheckBox>(excel, "chkFirstRowColumnName").Checked = firstRowNames;

                Assert.True(page.validateConnectionInfo());
                Assert.Equal(new[] { string.Format(expected, path) }, FakeDbConnection.Opened);
                Assert.Equal(version, globalClass.sourceConnectionInfo.excelVersion);
                // FilePath holds the bare path, without the quotes used in the connection string.
                Assert.Equal(path, globalClass.sourceConnectionInfo.FilePath);
            }
        }

        /// <summary>
        /// No FakeProviders scope is used, so the real SqlClient tries the named instance and
        /// fails.
        /// </summary>
        [Fact]
        public void ConnectionThatCannotOpenShowsTheReason()
        {
            using (var box = new Sandbox())
            {
                var page = Page(true, enumDataSource.SqlServer);
                Control sql = Child(page);
                Ui.Get<ComboBox>(sql, "cmbServerName").Text = @"(localdb)\none";
                Ui.Get<ComboBox>(sql, "cmbSelectDatabase").Text = "Sales";

                Assert.False(page.validateConnectionInfo());
                // The expected dialog text comes from opening an identical SqlConnection, so the
                // test does not depend on the platform's wording.
                Assert.Equal(new[] { OpenError(new SqlConnection(@"Data Source=(localdb)\none;Initial Catalog=Sales;Integrated Security=true")) }, box.Dialogs);
                // A failed open leaves no connection saved for the source.
                Assert.Null(globalClass.sourceConnectionInfo.connectionObject);
            }
        }

        [Fact]
        public void AccessFileThatCannotOpenShowsTheReason()
        {
            using (var box = new Sandbox())
            {
                var page = Page(true, enumDataSource.Access);
                Ui.Get<TextBox>(Child(page), "txtFileName").Text = box.File("Sales.mdb", "");

                // No OLE DB provider can be loaded here: the page shows the provider's reason.
                Assert.False(page.validateConnectionInfo());
                // Assert.Single requires exactly one dialog. Its text only has to mention a
                // provider, in any case.
                Assert.Contains("Provider", Assert.Single(box.Dialogs), StringComparison.OrdinalIgnoreCase);
            }
        }

        [Fact]
        public void BrowseForMoreSaysWhenNoServerIsListedAndKeepsTheChoice()
        {
            using (var box = new Sandbox())
            {
                Control sql = Child(Page(true, enumDataSource.SqlServer));
                ComboBox servers = Ui.Get<ComboBox>(sql, "cmbServerName");
                // The Enter handler is called by name before the browse entry is chosen.
                Ui.Call(sql, "cmbServerName_Enter", servers, EventArgs.Empty);
                string status = null;
                // Picking the browse entry opens frmBrowseSqlServer, and its status label is read
                // while the dialog is still open.
                WizardFlow.InDialog<frmBrowseSqlServer>(box, () => servers.SelectedItem = "<Browse For More>",
                    dialog => status = Ui.Get<Label>(dialog, "lblStatus").Text);

                Assert.StartsWith("No SQL Server instance could be", status);
                // Once the dialog closes, the selection is back at index 0 rather than on the
                // browse entry.
                Assert.Equal(0, servers.SelectedIndex);
            }
        }

        /// <summary>What each page refuses before any connection is tried.</summary>
        [Theory]
        [InlineData(true, enumDataSource.SqlServer, null, "Missing source database name.")]
        [InlineData(true, enumDataSource.Access, "missing.mdb", "Specified file does not exists.")]
        [InlineData(false, enumDataSource.Access, "out.txt", "Invalid file type is provided. Please check file name.")]
        [InlineData(false, enumDataSource.Excel, "out.txt", "Invalid file name or path is provided. Please check file name or path.")]
        [InlineData(false, enumDataSource.FlatFileSource, null, "Missing destination file name")]
        public void ConnectionPageRefusesWithItsOwnMessage(bool isSource, enumDataSource kind, string file, string expected)
        {
            // No providers are swapped, because every row expects a refusal before any open. A
            // stray open would fail the dialog check with a provider message.
            using (var box = new Sandbox())
            {
                var page = Page(isSource, kind);
                // The SQL Server and flat file rows pass null, so no file name is typed. The
                // "missing.mdb" row expects the not-exists message, so box.File with one argument
                // must yield a path with no file behind it.
                if (file != null)
                {
                    Ui.Get<TextBox>(Child(page), "txtFileName").Text = box.File(file);
                }

                // Each refusal must show its own single dialog and nothing else.
                Assert.False(page.validateConnectionInfo());
                Assert.Equal(new[] { expected }, box.Dialogs);
            }
        }

        /// <summary>
        /// Issue 5 item 6: a new Excel destination file made by the Excel page, and the sheet that
        /// CreateTable adds for a new table before it runs the CREATE TABLE text on it.
        /// </summary>
        [Theory]
        [InlineData(enumExcelVersion.Excel8, ".xls", "HSSFWorkbook")]
        [InlineData(enumExcelVersion.Excel12, ".xlsx", "XSSFWorkbook")]
        public void NewExcelDestinationGetsTheTableAsASheet(enumExcelVersion version, string extension, string format)
        {
            using (var box = new Sandbox())
            using (new FakeProviders())
            {
                string path = box.File("out" + extension);
                var page = Page(false, enumDataSource.Excel);
                Control excel = Child(page);
                Ui.Get<ComboBox>(excel, "cmbExcelVersion").SelectedValue = version;
                Ui.Get<TextBox>(excel, "txtFileName").Text = path;
                box.Answer = DialogResult.Yes;
                Assert.True(page.validateConnectionInfo());
                // NPOI reads the new file back. An .xls file opens as HSSFWorkbook and an .xlsx as
                // XSSFWorkbook, each holding only Sheet1.
                Assert.Equal(format + ": Sheet1", Sheets(path));

                structMappedTableInfo mapped = NewTable(enumDataSource.SqlServer, enumDataSource.Excel, "Orders");
                string error;
                // The error text is passed as the assertion message, so a failure shows
                // CreateTable's reason.
                Assert.True(ConnectionFactory.CreateTable(globalClass.destinationConnectionInfo.connectionObject, mapped, out error), error);
                // CreateTable appends Orders after the existing Sheet1 in the file itself.
                Assert.Equal(format + ": Sheet1, Orders", Sheets(path));
                // For Excel the table becomes [Orders$]. The columns get long, longtext and
                // currency with no null or key clauses, unlike the Access row below.
                Assert.Equal(new[] { "create table [Orders$] ([Id] long ,[Notes] longtext ,[Price] currency )" }, FakeDbConnection.Executed);
            }
        }

        /// <summary>
        /// The CREATE TABLE text for a new table whose columns come from the other kind's schema
        /// through the column type mapping; issue 9 item 6: nvarchar(max) becomes longtext.
        /// </summary>
        [Theory]
        [InlineData(enumDataSource.SqlServer, enumDataSource.Access, "create table [Orders] ([Id] AUTOINCREMENT(1 , 1) not null primary key ,[Notes] longtext null ,[Price] currency null )")]
        [InlineData(enumDataSource.Access, enumDataSource.SqlServer, "create table [Orders] ([Id] int not null identity(1 , 1) primary key ,[Notes] ntext null ,[Price] money null )")]
        public void CreateTableTextForANewTable(enumDataSource from, enumDataSource to, string expected)
        {
            using (new Sandbox())
            using (new FakeProviders())
            {
                structMappedTableInfo mapped = NewTable(from, to, "Orders");
                string error;
                // A new FakeDbConnection is passed in directly, and Executed still records its
                // command because the lists are static.
                Assert.True(ConnectionFactory.CreateTable(new FakeDbConnection(), mapped, out error), error);
                // SQL Server to Access traces int identity(1,1) to AUTOINCREMENT(1 , 1), nvarchar
                // of length -1 to longtext, and money to currency. The reverse row maps long to
                // int identity, longtext to ntext, and currency to money.
                Assert.Equal(new[] { expected }, FakeDbConnection.Executed);
            }
        }

        /// <summary>
        /// With ContainsCompositeKey set, the key moves to one trailing "primary key ([Order],[Line
        /// No])" clause. Each column keeps "not null" and no per-column key.
        /// </summary>
        [Theory]
        [InlineData(enumDataSource.SqlServer, "int", "create table [Lines] ([Order] int not null ,[Line No] int not null ,primary key ([Order],[Line No]))")]
        [InlineData(enumDataSource.Access, "long", "create table [Lines] ([Order] long not null ,[Line No] long not null ,primary key ([Order],[Line No]))")]
        public void CreateTableTextWithACompositeKey(enumDataSource kind, string type, string expected)
        {
            using (new Sandbox())
            using (new FakeProviders())
            {
                // Only the destination kind is set. The column types are given directly, so no
                // type mapping takes part.
                globalClass.destinationConnectionInfo = new structConnectionInfo { dataSourceType = kind };
                var columns = new[] { "Order", "Line No" }.Select(name => new structDataTypeInfo { columnName = name, dataTypeName = type, isPrimaryKey = true }).ToList();
                var mapped = new structMappedTableInfo { destinationTableName = "Lines", destinationColumnCollection = columns, ContainsCompositeKey = true };
                string error;
                Assert.True(ConnectionFactory.CreateTable(new FakeDbConnection(), mapped, out error), error);
                Assert.Equal(new[] { expected }, FakeDbConnection.Executed);
            }
        }

        [Theory]
        [InlineData(enumDataSource.Access, "Orders", "insert into [Orders] ([Order Id], [Qty]) values (@OrderId, @Qty)")]
        [InlineData(enumDataSource.SqlServer, "sales.Orders", "insert into [sales].[Orders] ([Order Id], [Qty]) values (@OrderId, @Qty)")]
        [InlineData(enumDataSource.Excel, "Orders", "insert into [Orders$] ([Order Id], [Qty]) values (@OrderId, @Qty)")]
        public void InsertTextForEachDestinationKind(enumDataSource kind, string table, string expected)
        {
            using (new Sandbox())
            {
                globalClass.destinationConnectionInfo = new structConnectionInfo { dataSourceType = kind };
                var columns = new List<structDataTypeInfo> { DataTypeRuleTests.Column("int", "Order Id"), DataTypeRuleTests.Column("int", "Qty") };
                var mapped = new structMappedTableInfo { destinationTableName = table, destinationColumnCollection = columns };
                // getInsertQuery is called by name on a new ImportRecordOneByOne.
                Assert.Equal(expected, Ui.Call(new ImportRecordOneByOne(), "getInsertQuery", mapped));
            }
        }

        /// <summary>
        /// Issue 9 item 3: a System DSN (HKLM) chosen on the DSN page gets as far as the ODBC open.
        /// A password holding a semicolon and an equals sign stays one value in the DSN's string.
        /// </summary>
        [Fact]
        public void SystemDsnIsAcceptedUpToTheOdbcOpen()
        {
            using (var box = new Sandbox())
            using (new RegistryScope(box.Folder))
            {
                // The DSN goes under HKLM only, so it is listed only once the system DSN box is
                // checked.
                RegisterDsn(Registry.LocalMachine, "SalesSystem", "SQL Server");
                var page = Page(true, enumDataSource.SqlServer);
                Ui.Get<CheckBox>(page, "chkUseDsn").Checked = true;
                var dsn = (ctrlDsn)Child(page);
                Ui.Get<CheckBox>(dsn, "chkSystemDSN").Checked = true;
                var names = Ui.Get<ComboBox>(dsn, "cmbSelectDsn");
                // The list holds just the one DSN written into the sandboxed registry.
                Assert.Equal(new[] { "SalesSystem" }, names.Items.Cast<object>().Select(item => item.ToString()));
                names.SelectedIndex = 0;
                Ui.Get<TextBox>(dsn, "txtUserName").Text = "bob";
                Ui.Get<TextBox>(dsn, "txtPassword").Text = "p;w=1";

                // Validation fails because no ODBC driver can be loaded here. The dialog must
                // carry the same message as opening the identical OdbcConnection.
                Assert.False(page.validateConnectionInfo());
                // The password sits in braces, so its semicolon and equals sign stay inside the
                // PWD value.
                string connection = "Dsn=SalesSystem;UID=bob;PWD={p;w=1};";
                Assert.Equal(new[] { OpenError(new OdbcConnection(connection)) }, box.Dialogs);
                // getConnectionString returns that same string, so the dialog's connection and the
                // control's string agree.
                Assert.Equal(connection, dsn.getConnectionString(out string error));
            }
        }

        /// <summary>A DSN of another maker's SQL-named driver is not taken for SQL Server.</summary>
        [Fact]
        public void DsnOfAnotherSqlDriverIsNotTakenForSqlServer()
        {
            using (var box = new Sandbox())
            using (new RegistryScope(box.Folder))
            {
                // The driver name contains "SQL" yet belongs to another maker, and the page must
                // refuse it with the compatibility message.
                RegisterDsn(Registry.CurrentUser, "Shop", "MySQL ODBC 8.0 Unicode Driver");
                var page = Page(true, enumDataSource.SqlServer);
                Ui.Get<CheckBox>(page, "chkUseDsn").Checked = true;
                Control dsn = Child(page);
                Ui.Get<CheckBox>(dsn, "chkUserDSN").Checked = true;
                // Index 0 is the only DSN listed from HKCU.
                Ui.Get<ComboBox>(dsn, "cmbSelectDsn").SelectedIndex = 0;

                Assert.False(page.validateConnectionInfo());
                Assert.Equal(new[] { "This DSN is not compatible with current database type." }, box.Dialogs);
            }
        }

        /// <summary>Issue 13 item 5: Refresh lists a DSN added after the list was filled.</summary>
        [Fact]
        public void RefreshListsADsnAddedSinceTheListWasFilled()
        {
            using (var box = new Sandbox())
            using (new RegistryScope(box.Folder))
            {
                var page = Page(true, enumDataSource.SqlServer);
                Ui.Get<CheckBox>(page, "chkUseDsn").Checked = true;
                Control dsn = Child(page);
                // The list is filled while the registry holds no DSN, and the DSN is written
                // afterwards.
                Ui.Get<CheckBox>(dsn, "chkUserDSN").Checked = true;
                RegisterDsn(Registry.CurrentUser, "Sales", "SQL Server");
                // Only the Refresh button can bring the new DSN into the list.
                Ui.Click(dsn, "btnRefreshDsn");

                Assert.Equal(new[] { "Sales" }, Ui.Get<ComboBox>(dsn, "cmbSelectDsn").Items.Cast<object>().Select(item => item.ToString()));
            }
        }

        /// <summary>
        /// Issue 9 item 1: a reopened project with a DSN source and a custom-string destination,
        /// restored in globalClass as frmMain restores it and validated as frmMain does. Each side
        /// gets as far as opening its own connection.
        /// </summary>
        [Fact]
        public void ReopenedDsnSourceAndCustomStringDestinationEachOpenTheirOwn()
        {
            using (var box = new Sandbox())
            using (new RegistryScope(box.Folder))
            {
                RegisterDsn(Registry.CurrentUser, "Sales", "SQL Server");
                frmMain form = Ui.StartWizard();
                // loadUserLoginInfo runs by name on the started form before globalClass is filled
                // in by hand.
                Ui.Call(form, "loadUserLoginInfo");
                string custom = @"Data Source=(localdb)\none;Initial Catalog=Sales;Integrated Security=true";
                // The source's saved SqlConnection names SRV01, but its DSN flag and dsnNameSource
                // must lead the page to ODBC through the DSN "Sales".
                globalClass.sourceConnectionInfo = new structConnectionInfo { dataSourceType = enumDataSource.SqlServer, IsDsnEnabled = true, connectionObject = new SqlConnection("Data Source=SRV01;Initial Catalog=Sales;Integrated Security=true") };
                globalClass.dsnNameSource = "Sales";
                globalClass.destinationConnectionInfo = new structConnectionInfo { dataSourceType = enumDataSource.SqlServer, IsCustomConnectionString = true, connectionObject = new SqlConnection(custom) };
                globalClass.customConnectionStringDestination = custom;

                Assert.False(Ui.Get<ctrlConnectionControl>(form, "ctrlSourceConnectionInfo").validateConnectionInfo(enumDataSource.SqlServer, false, true, true));
                Assert.False(Ui.Get<ctrlConnectionControl>(form, "ctrlDestinationConnectionInfo").validateConnectionInfo(enumDataSource.SqlServer, true, false, false));
                // The order of the dialogs matters. First comes the source's ODBC failure, with an
                // empty UID and PWD, and then the destination's failure on its own custom string.
                // Neither side borrows the other's connection.
                Assert.Equal(new[] { OpenError(new OdbcConnection("Dsn=Sales;UID=;PWD=;")), OpenError(new SqlConnection(custom)) }, box.Dialogs);
            }
        }

        /// <summary>A new table for "to" mapped from an Orders table of "from", as the default mapping makes it.</summary>
        private static structMappedTableInfo NewTable(enumDataSource from, enumDataSource to, string table)
        {
            // The sql flag picks SQL Server type names, and any other source kind gets the Access
            // names.
            bool sql = from == enumDataSource.SqlServer;
            // Id is an identity with seed 1 and step 1, Notes uses length -1, and Price has
            // precision 19 and scale 4. These values produce the AUTOINCREMENT(1 , 1), longtext
            // and currency seen in the expected texts.
            var source = new List<structDataTypeInfo>
            {
                new structDataTypeInfo { columnName = "Id", dataTypeName = sql ? "int" : "long", isIdentity = true, IdentityInfo = new[] { 1, 1 }, isPrimaryKey = true },
                new structDataTypeInfo { columnName = "Notes", dataTypeName = sql ? "nvarchar" : "longtext", length = -1, allowDBNull = true },
                new structDataTypeInfo { columnName = "Price", dataTypeName = sql ? "money" : "currency", numericPrecesion = 19, numericScale = 4, allowDBNull = true },
            };
            // Only the two kinds are set, because the mapping call reads them from globalClass.
            globalClass.sourceConnectionInfo.dataSourceType = from;
            globalClass.destinationConnectionInfo.dataSourceType = to;
            string error;
            // The error is not checked here. A bad mapping shows up later through CreateTable's
            // own error.
            var columns = ConnectionFactory.GetSchemaCollection_TableNotExists(globalClass.destinationConnectionInfo, table, source, out error);
            // The CreateTable radio choice marks the table as one that does not yet exist at the
            // destination.
            return new structMappedTableInfo { destinationTableName = table, destinationColumnCollection = columns, mappedRadio = enumMappedRadio.CreateTable };
        }

        /// <summary>The wizard's connection page for one side, reached by Next, with the data source type picked.</summary>
        private static ctrlConnectionControl Page(bool isSource, enumDataSource kind)
        {
            frmMain form = Ui.StartWizard();
            Ui.Click(form, "btnNext");
            // The source and destination pages are both reached after one Next and are told apart
            // by control name.
            var page = Ui.Get<ctrlConnectionControl>(form, isSource ? "ctrlSourceConnectionInfo" : "ctrlDestinationConnectionInfo");
            Ui.Get<ComboBox>(page, "cmbSelectDataSourceType").SelectedValue = kind;
            Ui.Pump();
            return page;
        }

        /// <summary>The page's control for the chosen type (or DSN).</summary>
        private static Control Child(ctrlConnectionControl page)
        {
            // The container is expected to hold one control at a time, so the first child is the
            // current one.
            return Ui.Get<Panel>(page, "pnlDataSourceContainer").Controls[0];
        }

        /// <summary>
        /// Returns the workbook class name and the sheet names in order, for example "XSSFWorkbook:
        /// Sheet1, Orders".
        /// </summary>
        private static string Sheets(string path)
        {
            using (var stream = File.OpenRead(path))
            {
                IWorkbook book = WorkbookFactory.Create(stream);
                return book.GetType().Name + ": " + string.Join(", ", Enumerable.Range(0, book.NumberOfSheets).Select(book.GetSheetName));
            }
        }

        /// <summary>The provider's own reason for not opening the connection.</summary>
        private static string OpenError(DbConnection connection)
        {
            // Returns null if the open succeeds, otherwise the provider's message, which is what
            // the pages are expected to show.
            try
            {
                connection.Open();
                return null;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Writes only the entry in the ODBC Data Sources list, with the DSN name as the value name
        /// and the driver name as its data.
        /// </summary>
        private static void RegisterDsn(RegistryKey hive, string name, string driver)
        {
            using (RegistryKey key = hive.CreateSubKey(@"Software\ODBC\ODBC.INI\ODBC Data Sources"))
            {
                key.SetValue(name, driver);
            }
        }

        /// <summary>
        /// Points Mono's registry (files under ~/.mono and /etc/mono) at the test's own folder for
        /// as long as it lasts, so DSNs are registered there and nowhere else.
        /// </summary>
        private sealed class RegistryScope : IDisposable
        {
            /// <summary>
            /// Mono's internal registry handler type is looked up by name in the assembly that
            /// holds RegistryKey.
            /// </summary>
            private static readonly Type KeyHandler = typeof(RegistryKey).Assembly.GetType("Microsoft.Win32.KeyHandler");
            /// <summary>
            /// The variable is captured when the scope is created, so Dispose can put back what was
            /// there before.
            /// </summary>
            private readonly string oldPath = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");

            internal RegistryScope(string folder)
            {
                // Read when the registry is first used in the process, which may be now.
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(folder, "machine"));
                // The handler's store paths are also set directly, because the environment
                // variable alone has no effect once the registry has been used.
                Point(Path.Combine(folder, "user"), Path.Combine(folder, "machine"));
            }

            public void Dispose()
            {
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", oldPath);
                // Both store paths are set to null and the handler caches are emptied again.
                Point(null, null);
            }

            private static void Point(string user, string machine)
            {
                // The handler type object is used as the lock while its static fields are changed
                // together.
                lock (KeyHandler)
                {
                    // After the two store paths are set, both handler caches are cleared, so keys
                    // opened earlier are read again from the new folders.
                    Field("user_store").SetValue(null, user);
                    Field("machine_store").SetValue(null, machine);
                    ((Hashtable)Field("key_to_handler").GetValue(null)).Clear();
                    ((Hashtable)Field("dir_to_handler").GetValue(null)).Clear();
                }
            }

            private static FieldInfo Field(string name)
            {
                // Every field used here is static and non-public on the handler type.
                return KeyHandler.GetField(name, BindingFlags.Static | BindingFlags.NonPublic);
            }
        }

        /// <summary>
        /// Stands FakeDbFactory in for the SQL Server, OLE DB and Oracle providers while it lasts,
        /// with nothing opened or run yet.
        /// </summary>
        private sealed class FakeProviders : IDisposable
        {
            /// <summary>
            /// Maps each invariant name to the AssemblyQualifiedName held before the swap, so
            /// Dispose can restore it.
            /// </summary>
            private readonly Dictionary<string, object> saved = new Dictionary<string, object>();

            internal FakeProviders()
            {
                // New lists and an always-false Refuses for each scope, so nothing recorded by an
                // earlier test carries over.
                FakeDbConnection.Opened = new List<string>();
                FakeDbConnection.Executed = new List<string>();
                FakeDbConnection.Refuses = text => false;
                foreach (string name in new[] { "System.Data.SqlClient", "System.Data.OleDb", "System.Data.OracleClient" })
                {
                    // Each row is pointed at FakeDbFactory's assembly-qualified name, and the old
                    // value is kept.
                    saved[name] = Swap(name, typeof(FakeDbFactory).AssemblyQualifiedName);
                }
            }

            public void Dispose()
            {
                // Each saved value is written back to its row on dispose.
                foreach (var pair in saved)
                {
                    Swap(pair.Key, pair.Value);
                }
            }

            private static object Swap(string invariantName, object factoryType)
            {
                // DbProviderFactories' non-public GetProviderTable is invoked to reach the table
                // of registered providers.
                var table = (DataTable)typeof(DbProviderFactories).GetMethod("GetProviderTable", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
                DataColumn column = table.Columns["AssemblyQualifiedName"];
                // Rows.Find looks up the row by its key, the invariant name.
                DataRow row = table.Rows.Find(invariantName);
                object old = row[column];
                // The column is read-only, so that flag is lifted for the write and then set
                // again.
                column.ReadOnly = false;
                row[column] = factoryType;
                column.ReadOnly = true;
                return old;
            }
        }
    }

    public sealed class FakeDbFactory : DbProviderFactory
    {
        /// <summary>
        /// DbProviderFactories creates a factory from a type name by reading its public static
        /// Instance field.
        /// </summary>
        public static readonly FakeDbFactory Instance = new FakeDbFactory();

        public override DbConnection CreateConnection()
        {
            return new FakeDbConnection();
        }
    }

    /// <summary>A connection that opens unless Refuses says no, and runs every command without a server.</summary>
    public sealed class FakeDbConnection : DbConnection
    {
        internal static List<string> Opened = new List<string>();
        internal static List<string> Executed = new List<string>();
        internal static Func<string, bool> Refuses = text => false;
        /// <summary>
        /// The connection state, changed only by Open and Close.
        /// </summary>
        private ConnectionState state;

        public override string ConnectionString { get; set; }
        public override string Database { get { return string.Empty; } }
        public override string DataSource { get { return string.Empty; } }
        public override string ServerVersion { get { return string.Empty; } }
        public override ConnectionState State { get { return state; } }

        public override void Open()
        {
            // Refuses is checked before recording, so a refused string never reaches Opened.
            if (Refuses(ConnectionString))
            {
                // The exception message carries the refused string, which a page may show as the
                // reason.
                throw new InvalidOperationException("Refused: " + ConnectionString);
            }
            Opened.Add(ConnectionString);
            state = ConnectionState.Open;
        }

        public override void Close()
        {
            state = ConnectionState.Closed;
        }

        public override void ChangeDatabase(string databaseName)
        {
        }

        /// <summary>No tables yet.</summary>
        public override DataTable GetSchema(string collectionName)
        {
            var tables = new DataTable();
            tables.Columns.Add("Table_Name");
            tables.Columns.Add("Table_Type");
            tables.Columns.Add("Table_Schema");
            return tables;
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            // Transactions are not supported, so any code path that begins one fails here.
            throw new NotSupportedException();
        }

        protected override DbCommand CreateDbCommand()
        {
            // Each command is bound to this connection, although ExecuteNonQuery never checks
            // whether it is open.
            return new FakeDbCommand { Connection = this };
        }

        private sealed class FakeDbCommand : DbCommand
        {
            public override string CommandText { get; set; }
            public override int CommandTimeout { get; set; }
            public override CommandType CommandType { get; set; }
            public override bool DesignTimeVisible { get; set; }
            public override UpdateRowSource UpdatedRowSource { get; set; }
            protected override DbConnection DbConnection { get; set; }
            /// <summary>
            /// The parameter collection throws, so only command texts without added parameters can
            /// run on this connection.
            /// </summary>
            protected override DbParameterCollection DbParameterCollection { get { throw new NotSupportedException(); } }
            protected override DbTransaction DbTransaction { get; set; }

            public override int ExecuteNonQuery()
            {
                // Records the text and reports zero rows affected, so tests can read back the
                // exact CREATE TABLE text.
                Executed.Add(CommandText);
                return 0;
            }

            public override object ExecuteScalar()
            {
                // Scalar reads, readers and parameter creation all throw NotSupportedException.
                throw new NotSupportedException();
            }

            public override void Cancel()
            {
            }

            public override void Prepare()
            {
            }

            protected override DbParameter CreateDbParameter()
            {
                throw new NotSupportedException();
            }

            protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
            {
                throw new NotSupportedException();
            }
        }
    }
}
