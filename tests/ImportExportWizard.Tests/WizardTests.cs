/*
 * Drives the wizard through its pages and checks what each step shows: the Previous, Next and
 * Finish states of every page, the messages that keep the connection page open, the Advanced
 * preview's error reports and the Settings dialog's effect on the import configuration. Each test
 * starts a fresh Sandbox, works through the forms' private controls and reads the messages of
 * closed dialogs from box.Dialogs. State turns the current page and its three buttons into one
 * string, so a whole walk is compared as a list.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ImportExportUtility.Class;
using WellaRia.ImportExportWizard;
using WellaRia.ImportExportWizard.Control;
using Xunit;

namespace ImportExportWizard.Tests
{
    public class WizardTests
    {
        [Fact]
        public void StartOpensOnTheWelcomePage()
        {
            using (new Sandbox())
            {
                var form = Ui.StartWizard();
                Assert.Equal("tbcWelcomePage", Ui.Page(form));
                Assert.False(Ui.Get<Button>(form, "btnPrevious").Enabled);
                Assert.True(Ui.Get<Button>(form, "btnNext").Enabled);
            }
        }

        /// <summary>The page with its Previous, Next and Finish states, e.g. "tbcMappedTable P N -".</summary>
        private static string State(frmMain form)
        {
            // A disabled button shows as a dash; the finish page, for example, gives tbcFinishPage
            // - - F.
            return string.Format("{0} {1} {2} {3}", Ui.Page(form),
                Ui.Get<Button>(form, "btnPrevious").Enabled ? "P" : "-",
                Ui.Get<Button>(form, "btnNext").Enabled ? "N" : "-",
                Ui.Get<Button>(form, "btnFinish").Enabled ? "F" : "-");
        }

        private static void Move(frmMain form, string button, List<string> states)
        {
            // The state is read after Click's pump, so it is the page the click led to.
            Ui.Click(form, button);
            states.Add(State(form));
        }

        [Fact]
        public void NextAndPreviousWalkTheSixPagesWithEachPagesButtons()
        {
            using (var box = new Sandbox())
            {
                var form = Ui.StartWizard();
                var states = new List<string> { State(form) };
                Move(form, "btnNext", states);
                WizardFlow.FlatFile(form, true, FlatFileWizard.People(box), enumFileType.Text, enumTextFileSeperator.Semicolon);
                WizardFlow.FlatFile(form, false, box.File("people.xml"), enumFileType.XML);
                // Yes answers the confirmation for the new destination file.
                box.Answer = DialogResult.Yes;
                Move(form, "btnNext", states);
                // Nothing ticked yet: Next stays on the mapping page.
                Move(form, "btnNext", states);
                Assert.Contains("You did not mapped any table.", box.Dialogs);
                FlatFileWizard.TickFirstTable(form);
                Move(form, "btnNext", states);
                Move(form, "btnNext", states);
                // From the import page four Previous clicks go back to the welcome page and four
                // Next clicks return, so the mapping made before must hold when the pages are
                // revisited.
                for (int i = 0; i < 4; i++)
                {
                    Move(form, "btnPrevious", states);
                }
                for (int i = 0; i < 4; i++)
                {
                    Move(form, "btnNext", states);
                }
                // The end of an import moves on to the finish page, which writes the log into the
                // folder the import page saved.
                globalClass.globalMappedConfiguration.LogFileLocation = box.Folder;
                // The state is recorded right after EnableFinishStep, then the loop waits up to 30
                // s for the success message, which the watcher answers.
                form.EnableFinishStep();
                states.Add(State(form));
                Ui.Pump(() => box.Dialogs.Contains("Process completed successfully."));

                // Fifteen states: the mapping page twice in a row from the refused Next, Next
                // disabled on the import page, and on the finish page only Finish enabled.
                Assert.Equal(new[]
                {
                    "tbcWelcomePage - N -",
                    "tbcConnectionInfo P N -",
                    "tbcMappedTable P N -",
                    "tbcMappedTable P N -",
                    "tbcMappedSummaryTable P N -",
                    "tbcImportRecord P - -",
                    "tbcMappedSummaryTable P N -",
                    "tbcMappedTable P N -",
                    "tbcConnectionInfo P N -",
                    "tbcWelcomePage - N -",
                    "tbcConnectionInfo P N -",
                    "tbcMappedTable P N -",
                    "tbcMappedSummaryTable P N -",
                    "tbcImportRecord P - -",
                    "tbcFinishPage - - F",
                }, states);
            }
        }

        /// <summary>
        /// With false neither side is set and the source message is expected; with true only the
        /// source is filled and the destination's message comes instead.
        /// </summary>
        [Theory]
        [InlineData(false, "Invalid Source Connection Information.")]
        [InlineData(true, "Invalid Destination Connection Information.")]
        public void NextOnTheConnectionPageStaysWhileASideHasNoDataSource(bool sourceChosen, string message)
        {
            using (var box = new Sandbox())
            {
                var form = Ui.StartWizard();
                Ui.Click(form, "btnNext");
                if (sourceChosen)
                {
                    WizardFlow.FlatFile(form, true, FlatFileWizard.People(box), enumFileType.Text, enumTextFileSeperator.Semicolon);
                }
                Ui.Click(form, "btnNext");
                Assert.Equal("tbcConnectionInfo", Ui.Page(form));
                // Exactly one message is expected, so Next reports only one missing side.
                Assert.Equal(new[] { message }, box.Dialogs);
            }
        }

        /// <summary>
        /// The Advanced preview reports a file it cannot load, a header naming a column twice or a
        /// file gone before Refresh, and the program goes on.
        /// </summary>
        [Fact]
        public void AdvancedPreviewReportsAFileItCannotLoad()
        {
            using (var box = new Sandbox())
            {
                var form = WizardFlow.Open(box);
                // The header names id twice, so loading the preview fails once when the dialog
                // opens.
                string path = box.File("twice.csv", "id,id\r\n1,2\r\n");
                var flat = WizardFlow.FlatFile(form, true, path, enumFileType.Text);
                WizardFlow.InDialog<frmAdvanced>(box, () => Ui.Click(flat, "btnAdvance"), dialog =>
                {
                    // Deleting the file before Refresh makes the second load fail with a message
                    // that names its path.
                    File.Delete(path);
                    Ui.Click(dialog, "btnRefresh");
                    // The please-wait form must be disposed after the failure, not left open over
                    // the dialog.
                    Assert.True(Ui.Get<frmPleaseWait>(dialog, "pleaseWait").IsDisposed);
                });

                // Two messages: the duplicate column error on opening and the missing file on
                // Refresh.
                Assert.Equal(2, box.Dialogs.Count);
                Assert.Equal("A column named 'id' already belongs to this DataTable.", box.Dialogs[0]);
                Assert.Contains(path, box.Dialogs[1]);
            }
        }

        [Fact]
        public void SettingsOkSetsTheImportConfiguration()
        {
            using (var box = new Sandbox())
            {
                // Show, not ShowDialog, lets the test set the controls directly, and the watcher
                // leaves a form that is not modal alone.
                var dialog = new frmSetting();
                dialog.Show();
                var settings = Ui.Get<ctrlImportExportConfiguration>(dialog, "ctrlConfiguration");
                // The trailing space is trimmed: the stored LogFileLocation equals the folder
                // without it.
                Ui.Get<TextBox>(settings, "txtLogFile").Text = box.Folder + " ";
                Ui.Get<NumericUpDown>(settings, "numErrorNumber").Value = 7;
                Ui.Get<CheckBox>(settings, "chkIgnoreError").Checked = true;
                Ui.Get<RadioButton>(settings, "rdbBulkTransfer").Checked = true;
                // Bulk transfer takes the save settings instead of the error settings.
                Assert.True(Ui.Get<GroupBox>(settings, "gpbDataSaveSettings").Enabled);
                Assert.False(Ui.Get<NumericUpDown>(settings, "numErrorNumber").Enabled);
                // Rollback is chosen after bulk transfer so that both radio groups feed the stored
                // configuration.
                Ui.Get<RadioButton>(settings, "rdbRollback").Checked = true;
                Ui.Click(dialog, "btnOK");

                var configuration = globalClass.globalMappedConfiguration;
                Assert.Equal(box.Folder, configuration.LogFileLocation);
                Assert.Equal(7, configuration.ErrorNumber);
                Assert.True(configuration.IgnoreError);
                Assert.Equal(enumRecordTransferType.RecordTransferInBulk, configuration.TransferType);
                Assert.Equal(enumRollbackType.Rollback, configuration.RollbackType);
                // OK sets DialogResult and closes the dialog, and a form shown with Show is
                // disposed when closed.
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.True(dialog.IsDisposed);
            }
        }

        [Fact]
        public void SettingsClosedWithoutOkLeaveTheImportConfiguration()
        {
            using (var box = new Sandbox())
            {
                var form = Ui.StartWizard();
                globalClass.globalMappedConfiguration.LogFileLocation = box.Folder;
                // The watcher closes the modal Settings dialog with Cancel; it is recorded by its
                // title, as it is not a message box.
                box.Answer = DialogResult.Cancel;
                Ui.Click(form, "btnSettings");
                Assert.Equal(new[] { "Settings" }, box.Dialogs);
                Assert.Equal(box.Folder, globalClass.globalMappedConfiguration.LogFileLocation);
                // ErrorNumber keeps its default of 0, so nothing from the dialog was stored.
                Assert.Equal(0, globalClass.globalMappedConfiguration.ErrorNumber);
            }
        }

        /// <summary>
        /// Issue 13 item 2: Settings, from the welcome page on, stores the import settings; the
        /// import page shows them, also when it is already open, and so does the dialog.
        /// </summary>
        [Fact]
        public void SettingsOkStoresTheImportSettingsForTheImportPageAndTheDialog()
        {
            using (var box = new Sandbox())
            {
                // The folder is created so that the log location points at an existing folder.
                string folder = Directory.CreateDirectory(Path.Combine(box.Folder, "logs")).FullName;
                var form = Ui.StartWizard();
                // The settings are made on the welcome page, before any import page exists.
                Settings(box, form, settings =>
                {
                    Ui.Get<TextBox>(settings, "txtLogFile").Text = folder;
                    Ui.Get<NumericUpDown>(settings, "numErrorNumber").Value = 7;
                    Ui.Get<CheckBox>(settings, "chkIgnoreError").Checked = true;
                });
                Ui.Click(form, "btnNext");
                WizardFlow.FlatFile(form, true, box.File("orders.csv", "id,item\r\n1,pen\r\n"), enumFileType.Text);
                WizardFlow.FlatFile(form, false, Path.Combine(box.Folder, "out.txt"), enumFileType.Text);
                WizardFlow.ToMapping(box, form);
                var import = WizardFlow.ToImport(form);
                // The import page, created later, must show what the dialog stored.
                Assert.Equal(folder + "|7|True", Shown(import));

                // The dialog opened a second time starts from the stored values, and its change to
                // 9 must reach the import page that is already open.
                Settings(box, form, settings =>
                {
                    Assert.Equal(folder + "|7|True", Shown(settings));
                    Ui.Get<NumericUpDown>(settings, "numErrorNumber").Value = 9;
                });
                Assert.Equal(folder + "|9|True", Shown(import));
            }
        }

        /// <summary>The Settings button's dialog, used and then closed with OK.</summary>
        private static void Settings(Sandbox box, frmMain form, System.Action<ctrlImportExportConfiguration> use)
        {
            // The callback runs once the Settings dialog is up with no other modal form over it,
            // and OK then closes it with the chosen values.
            WizardFlow.InDialog<frmSetting>(box, () => Ui.Click(form, "btnSettings"), dialog =>
            {
                use(Ui.Get<ctrlImportExportConfiguration>(dialog, "ctrlConfiguration"));
                Ui.Click(dialog, "btnOK");
            });
        }

        /// <summary>The log folder, error count and ignore-errors box, as "folder|7|True".</summary>
        private static string Shown(Control page)
        {
            // NumericUpDown.Value is a decimal and prints as 7, and a bool prints as True, giving
            // folder|7|True.
            return Ui.Get<TextBox>(page, "txtLogFile").Text + "|" + Ui.Get<NumericUpDown>(page, "numErrorNumber").Value + "|" + Ui.Get<CheckBox>(page, "chkIgnoreError").Checked;
        }
    }
}
