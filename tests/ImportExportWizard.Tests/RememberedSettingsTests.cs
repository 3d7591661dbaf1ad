/*
 * Checks that choices made in one run of the wizard come back in the next: each connection side's
 * file fields, a SQL Server login saved with Remember Me, the saved login list, the known server
 * list and the import page's last log folder and error settings. Each test works inside a Sandbox,
 * so the login and configuration files sit in its temporary folder and the program's static state
 * starts empty. A test sets values through the forms' private controls, triggers the handler that
 * stores them, restarts the wizard and reads the values back through the same controls or through
 * the static lookup methods.
 */
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using ImportExportUtility.Class;
using ImportExportUtility.Control;
using WellaRia.ImportExportWizard;
using WellaRia.ImportExportWizard.Class;
using WellaRia.ImportExportWizard.Control;
using Xunit;

namespace ImportExportWizard.Tests
{
    public class RememberedSettingsTests
    {
        /// <summary>Next on the welcome page, which reads the remembered settings.</summary>
        private static frmMain StartOnConnectionPage(Sandbox box)
        {
            var form = Ui.StartWizard();
            Ui.Click(form, "btnNext");
            return form;
        }

        private static ctrlSqlServer ChooseSqlServer(frmMain form, string server)
        {
            var side = FlatFileWizard.Side(form, true);
            Ui.Get<ComboBox>(side, "cmbSelectDataSourceType").SelectedValue = enumDataSource.SqlServer;
            // The type is set and the messages are pumped before the SQL Server page is fetched,
            // so the page is read after the change has been handled.
            Ui.Pump();
            var page = Ui.Get<ctrlSqlServer>(side, "sqlserver");
            Ui.Get<ComboBox>(page, "cmbServerName").Text = server;
            Ui.Get<ComboBox>(page, "cmbAuthenticationType").SelectedIndex = 1;
            return page;
        }

        [Fact]
        public void EachSidesConnectionIsShownAgainOnTheNextRun()
        {
            using (var box = new Sandbox())
            {
                // The first run is taken to the mapping page before the restart, so what is
                // remembered is what that run left; the new run is then moved to the connection
                // page to read it.
                FlatFileWizard.Restart(box, FlatFileWizard.ToMappingPage(box));
                var form = StartOnConnectionPage(box);

                Assert.Equal(enumDataSource.FlatFileSource, Ui.Get<ComboBox>(FlatFileWizard.Side(form, true), "cmbSelectDataSourceType").SelectedValue);
                var source = Ui.Get<ctrlFlatFileSource>(FlatFileWizard.Side(form, true), "flatFileSource");
                Assert.Equal(box.File("people.csv"), Ui.Get<TextBox>(source, "txtFileName").Text);
                Assert.Equal(enumFileType.Text, Ui.Get<ComboBox>(source, "cmbFileType").SelectedValue);
                Assert.Equal(enumTextFileSeperator.Semicolon, Ui.Get<ComboBox>(source, "cmbColumnSeperator").SelectedValue);
                Assert.True(Ui.Get<CheckBox>(source, "chkFirstRow").Checked);
                var destination = Ui.Get<ctrlFlatFileSource>(FlatFileWizard.Side(form, false), "flatFileSource");
                Assert.Equal(box.File("people.xml"), Ui.Get<TextBox>(destination, "txtFileName").Text);
                Assert.Equal(enumFileType.XML, Ui.Get<ComboBox>(destination, "cmbFileType").SelectedValue);
            }
        }

        [Fact]
        public void ALoginRememberedOnTheSqlServerPageIsFilledInOnTheNextRun()
        {
            using (var box = new Sandbox())
            {
                var form = StartOnConnectionPage(box);
                var page = ChooseSqlServer(form, "SRV1");
                Ui.Get<TextBox>(page, "txtUserName").Text = "sa";
                // The password ends in a space and holds punctuation, so the equality check after
                // the restart shows the stored value comes back unchanged, not trimmed.
                Ui.Get<TextBox>(page, "txtPassword").Text = "my pass-word! ";
                Ui.Get<CheckBox>(page, "chkRememberMe").Checked = true;
                // What leaving the page does.
                Ui.Call(page, "ctrlSqlServer_Validating", page, new CancelEventArgs());
                FlatFileWizard.Restart(box, form);
                // Issue 21 find 2: the file holds the password encrypted.
                Assert.DoesNotContain("pass-word", File.ReadAllText(box.File("login.dat")));

                // Picking the same server name again makes the page look up the login saved for
                // SRV1 with SqlServer as its kind and fill it in.
                page = ChooseSqlServer(StartOnConnectionPage(box), "SRV1");
                Assert.Equal("sa", Ui.Get<TextBox>(page, "txtUserName").Text);
                Assert.Equal("my pass-word! ", Ui.Get<TextBox>(page, "txtPassword").Text);
                Assert.True(Ui.Get<CheckBox>(page, "chkRememberMe").Checked);

                // Issue 21 find 58: a login file that cannot be written is reported.
                string missing = Path.Combine(box.Folder, "missing");
                // The login file is pointed into a folder that does not exist, so the next save
                // cannot write it.
                WellaRia.ImportExportWizard.Properties.Settings.Default.loginFilePath = Path.Combine(missing, "login.dat");
                // Earlier dialogs are dropped so that the check below sees only what this save
                // reported.
                box.Dialogs.Clear();
                Ui.Call(page, "ctrlSqlServer_Validating", page, new CancelEventArgs());
                Assert.Contains(box.Dialogs, d => d.Contains(missing));
            }
        }

        [Fact]
        public void SavedLoginsAreKeptOncePerNameAndKind()
        {
            using (var box = new Sandbox())
            {
                // A login file written with the password in plain text still loads.
                var plain = new userLoginInfo();
                userLoginInfo.tblUserLoginRow old = plain.tblUserLogin.NewtblUserLoginRow();
                old.DataSourceName = "Old";
                old.DataSourceType = "Dsn";
                old.UserId = "ann";
                old.Password = "plain";
                plain.tblUserLogin.AddtblUserLoginRow(old);
                // WriteXml of the typed data set writes the file with Password stored exactly as
                // set.
                plain.WriteXml(box.File("login.dat"));
                var form = StartOnConnectionPage(box);
                // Names with an apostrophe must still match; the two SqlServer saves for that name
                // share user sa, so the second, with password three, replaces the first, while the
                // Dsn save is a separate row.
                globalClass.addRemoveUserInfo("sa", "one", "O'Brien", "SqlServer", true);
                globalClass.addRemoveUserInfo("bob", "two", "O'Brien", "Dsn", true);
                globalClass.addRemoveUserInfo("sa", "three", "O'Brien", "SqlServer", true);
                // The Gone login is saved and then removed with the false flag, so it must leave
                // no row.
                globalClass.addRemoveUserInfo("x", "y", "Gone", "SqlServer", true);
                globalClass.addRemoveUserInfo("x", "y", "Gone", "SqlServer", false);
                // Reloading from login.dat makes the checks below see what was written, not only
                // the in-memory table.
                Ui.Call(form, "loadUserLoginInfo");

                // Three rows: Old as Dsn, and the apostrophe name once as SqlServer and once as
                // Dsn.
                Assert.Equal(3, globalClass.tableUserLoginInfo.tblUserLogin.Rows.Count);
                string user, password;
                bool remembered;
                globalClass.getUserInfo("O'Brien", "SqlServer", out user, out password, out remembered);
                Assert.Equal(new object[] { "sa", "three", true }, new object[] { user, password, remembered });
                globalClass.getUserInfo("O'Brien", "Dsn", out user, out password, out remembered);
                Assert.Equal(new object[] { "bob", "two", true }, new object[] { user, password, remembered });
                // A name with no saved login gives an empty user and password and false.
                globalClass.getUserInfo("Gone", "SqlServer", out user, out password, out remembered);
                Assert.Equal(new object[] { "", "", false }, new object[] { user, password, remembered });
                globalClass.getUserInfo("Old", "Dsn", out user, out password, out remembered);
                Assert.Equal(new object[] { "ann", "plain", true }, new object[] { user, password, remembered });
            }
        }

        [Fact]
        public void KnownServersAreListedOnceBeforeLocalAndBrowse()
        {
            using (var box = new Sandbox())
            {
                var form = StartOnConnectionPage(box);
                // SRV1 is added twice; the list keeps it once, in first-added order, and ends with
                // (local) and the browse entry.
                XmlFileUtility.addServerInfo("SRV1");
                XmlFileUtility.addServerInfo("O'Brien");
                XmlFileUtility.addServerInfo("SRV1");
                Ui.Call(form, "loadUserLoginInfo");
                Assert.Equal(new[] { "SRV1", "O'Brien", "(local)", "<Browse For More>" }, XmlFileUtility.getServerList());

                // (local) is already one of the closing entries, so adding it leaves the list
                // unchanged.
                XmlFileUtility.addServerInfo("(local)");
                Assert.Equal(new[] { "SRV1", "O'Brien", "(local)", "<Browse For More>" }, XmlFileUtility.getServerList());
            }
        }

        /// <summary>The import page's Start with these settings, answered No at the confirmation.</summary>
        private static void StartImport(Sandbox box, string folder, int errors, bool ignore)
        {
            // A plain Form hosts the control and is shown, so the control is created and loaded as
            // on the wizard's import page.
            using (var host = new Form())
            {
                var page = new ctrlImportRecordProgressView();
                host.Controls.Add(page);
                host.Show();
                // CreateDirectory makes the folder and returns it, so the box holds the full path
                // of an existing folder.
                Ui.Get<TextBox>(page, "txtLogFile").Text = Directory.CreateDirectory(folder).FullName;
                Ui.Get<NumericUpDown>(page, "numErrorNumber").Value = errors;
                Ui.Get<CheckBox>(page, "chkIgnoreError").Checked = ignore;
                // No declines the start confirmation, so no import runs; the test relies on the
                // settings being stored when Start is clicked anyway.
                box.Answer = DialogResult.No;
                Ui.Click(page, "btnStartOperation");
            }
        }

        [Fact]
        public void TheLastImportSettingsAreRememberedAndSavedLoginsSurviveThem()
        {
            using (var box = new Sandbox())
            {
                var form = StartOnConnectionPage(box);
                // One login is saved before the two starts and one after, so both must survive the
                // import settings being written to the stored files.
                globalClass.addRemoveUserInfo("sa", "pw", "SRV1", "SqlServer", true);
                StartImport(box, box.File("first"), 10, false);
                // The second start uses other values, and the next run must show these: folder
                // second, 20 errors and ignore ticked.
                StartImport(box, box.File("second"), 20, true);
                globalClass.addRemoveUserInfo("bob", "pw2", "SRV2", "SqlServer", true);
                FlatFileWizard.Restart(box, form);

                // Moving to the connection page reads the stored files again before a new import
                // page is created and checked.
                StartOnConnectionPage(box);
                using (var host = new Form())
                {
                    var page = new ctrlImportRecordProgressView();
                    host.Controls.Add(page);
                    host.Show();
                    Assert.Equal(box.File("second"), Ui.Get<TextBox>(page, "txtLogFile").Text);
                    Assert.Equal(20, Ui.Get<NumericUpDown>(page, "numErrorNumber").Value);
                    Assert.True(Ui.Get<CheckBox>(page, "chkIgnoreError").Checked);
                }
                string user, password;
                bool remembered;
                globalClass.getUserInfo("SRV1", "SqlServer", out user, out password, out remembered);
                Assert.Equal("sa", user);
                globalClass.getUserInfo("SRV2", "SqlServer", out user, out password, out remembered);
                Assert.Equal("bob", user);
            }
        }
    }
}
