/*
 * Checks saving, reopening and closing of wizard projects. Most tests build a run through the
 * screens and save it with FlatFileWizard.SaveNewProject. They then restart and reopen it with
 * FlatFileWizard.Open, and compare the globalClass connection info, the page controls and the
 * saved XML. Closing with Cancel is checked against globalClass.IsChanged: a changed project
 * brings up the save prompt, and box.Answer decides whether the file is rewritten. The saved XML
 * is read with XPath under TableInformation and Destination. There each destination table element
 * carries its table name or file path as its namespace URI.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ImportExportUtility.Class;
using ImportExportUtility.Control;
using Infragistics.Win.UltraWinGrid;
using WellaRia.ImportExportWizard;
using WellaRia.ImportExportWizard.Class;
using Xunit;

namespace ImportExportWizard.Tests
{
    /// <summary>
    /// SavedProject gives most tests the same starting file: people.csv with semicolon separators
    /// and a first-row header, into people.xml, with its one table mapped.
    /// </summary>
    public class ProjectFileTests
    {
        /// <summary>
        /// A run of text into a new XML file with its table mapped, saved as a new project with a
        /// SQL login as the SQL Server page leaves it; then the program starts again.
        /// </summary>
        private static string SavedProject(Sandbox box)
        {
            // These connections are the ones the reopen test later expects: people.csv as
            // semicolon-separated text and people.xml as the destination.
            var form = FlatFileWizard.ToMappingPage(box);
            FlatFileWizard.TickFirstTable(form);
            // Next stores the mapping before the save, so the project holds one table entry.
            Ui.Click(form, "btnNext");
            // Sets the SQL login on globalClass as the SQL Server page would. The project thus has
            // a login to keep although both sides are files.
            globalClass.SqlUsernameSource = "sa";
            globalClass.SqlPasswordSource = "s3cret";
            string project = FlatFileWizard.SaveNewProject(box);
            // Restarting clears the wizard's state, so whatever the caller reopens comes only from
            // disk.
            FlatFileWizard.Restart(box, form);
            return project;
        }

        /// <summary>
        /// Returns the flatFileSource control of the source side when source is true, otherwise of
        /// the destination side.
        /// </summary>
        private static ctrlFlatFileSource FileOnPage(frmMain form, bool source)
        {
            return Ui.Get<ctrlFlatFileSource>(FlatFileWizard.Side(form, source), "flatFileSource");
        }

        /// <summary>
        /// Must match the prompt text exactly, because tests look it up in box.Dialogs by equality.
        /// </summary>
        private const string SavePrompt = "Do you want to save this project ?";

        /// <summary>
        /// Reopening lands on the connection page with every source and destination setting
        /// restored. The ticked table and its destination name "people" come back on the mapping
        /// page.
        /// </summary>
        [Fact]
        public void SavedProjectReopensWithBothConnectionsAndItsMapping()
        {
            using (var box = new Sandbox())
            {
                string project = SavedProject(box);
                // Opened where nothing is remembered, so all comes from the project file.
                File.Delete(box.File("config.dat"));
                File.Delete(box.File("login.dat"));
                var form = FlatFileWizard.Open(box, project);

                Assert.Equal("tbcConnectionInfo", Ui.Page(form));
                Assert.Equal(project, globalClass.Filename);
                var source = globalClass.sourceConnectionInfo;
                Assert.Equal(enumDataSource.FlatFileSource, source.dataSourceType);
                Assert.Equal(box.File("people.csv"), source.FilePath);
                Assert.Equal(enumFileType.Text, source.fileType);
                Assert.Equal(enumTextFileSeperator.Semicolon, source.ColumnSeperator);
                Assert.True(source.IsFirstRowColumnName);
                var destination = globalClass.destinationConnectionInfo;
                Assert.Equal(enumDataSource.FlatFileSource, destination.dataSourceType);
                Assert.Equal(box.File("people.xml"), destination.FilePath);
                Assert.Equal(enumFileType.XML, destination.fileType);
                // The SQL login comes back after the reopen, yet the password text does not appear
                // anywhere in the project file.
                Assert.Equal("sa", globalClass.SqlUsernameSource);
                Assert.Equal("s3cret", globalClass.SqlPasswordSource);
                Assert.DoesNotContain("s3cret", File.ReadAllText(project));
                // The connection page shows both files.
                Assert.Equal(source.FilePath, Ui.Get<TextBox>(FileOnPage(form, true), "txtFileName").Text);
                Assert.Equal(destination.FilePath, Ui.Get<TextBox>(FileOnPage(form, false), "txtFileName").Text);
                // The destination type is checked through the combo's SelectedValue, which holds
                // the enum value rather than its text.
                Assert.Equal(enumFileType.XML, Ui.Get<ComboBox>(FileOnPage(form, false), "cmbFileType").SelectedValue);

                Ui.Click(form, "btnNext");
                var row = FlatFileWizard.MappingGrid(form).Rows[0];
                Assert.Equal(true, row.Cells["SelectTableColumn"].Value);
                Assert.Equal("people", row.Cells["DestinationTableColumn"].Text);
            }
        }

        /// <summary>A project file with a value that cannot be read is reported and not opened.</summary>
        [Fact]
        public void AProjectThatCannotBeReadIsReportedAndNotOpened()
        {
            using (var box = new Sandbox())
            {
                string project = SavedProject(box);
                File.WriteAllText(project, File.ReadAllText(project).Replace("<FileType>XML</FileType>", "<FileType>Csv</FileType>"));
                var form = FlatFileWizard.Open(box, project);

                Assert.Contains("Invalid file format!", box.Dialogs);
                Assert.Equal("tbcWelcomePage", Ui.Page(form));
            }
        }

        /// <summary>
        /// A table ticked, unticked and ticked again, then given its own destination name, is
        /// saved once, ticked, under that name: into an XML file, or one text file per table.
        /// </summary>
        [Theory]
        [InlineData("people.xml")]
        [InlineData("out.txt")]
        public void ATableTickedAgainIsSavedTickedWithItsDestination(string destination)
        {
            using (var box = new Sandbox())
            {
                var form = WizardFlow.Open(box);
                WizardFlow.FlatFile(form, true, FlatFileWizard.People(box), enumFileType.Text, enumTextFileSeperator.Semicolon);
                // The destination's extension picks the page. An .xml file uses the table binding
                // grid; a .txt file uses the flat mapping page switched to one file per table.
                WizardFlow.FlatFile(form, false, Path.Combine(box.Folder, destination), destination.EndsWith(".xml") ? enumFileType.XML : enumFileType.Text);
                WizardFlow.ToMapping(box, form);
                UltraGrid grid;
                if (destination.EndsWith(".xml"))
                {
                    grid = FlatFileWizard.MappingGrid(form);
                }
                else
                {
                    var mapping = WizardFlow.Mapping<WellaRia.ImportExportWizard.Control.ctrlFlatDataSourceMapping>(form);
                    Ui.Get<RadioButton>(mapping, "rdbMultipleFileMapping").Checked = true;
                    Ui.Pump();
                    grid = Ui.Get<UltraGrid>(mapping, "ultraGridMappedTable");
                }
                // Three clicks leave the row ticked, after passing through unticked. The saved
                // file must still list it once.
                for (int click = 0; click < 3; click++)
                {
                    WizardFlow.ClickCell(grid, 0, "SelectTableColumn");
                }
                WizardFlow.EditCell(grid, grid.Rows[0].Cells["DestinationTableColumn"], "staff");
                var saved = new XmlDocument();
                saved.Load(FlatFileWizard.SaveNewProject(box));

                var tables = saved.SelectSingleNode("//TableInformation").ChildNodes.Cast<XmlNode>();
                // Exactly one TableInformation entry is expected. It keeps the source name
                // people.csv, the edited name staff, and its ticked state.
                Assert.Equal(new[] { "people.csv staff True" }, tables.Select(t => t["SourceTableName"].InnerText + " " + t["DestinationTableName"].InnerText + " " + t["IsChecked"].InnerText));
            }
        }

        /// <summary>
        /// In an open project of one text file per table, the restored mode leaves the project
        /// unchanged, and a restored table unticked stays unticked once saved.
        /// </summary>
        [Fact]
        public void ARestoredTableUntickedIsSavedUnticked()
        {
            using (var box = new Sandbox())
            {
                var form = WizardFlow.Open(box);
                WizardFlow.FlatFile(form, true, box.File("shop.xml", "<Data><Orders><id>1</id></Orders><Customers><name>ann</name></Customers></Data>"), enumFileType.XML);
                WizardFlow.FlatFile(form, false, Path.Combine(box.Folder, "out.txt"), enumFileType.Text);
                WizardFlow.ToMapping(box, form);
                var mapping = WizardFlow.Mapping<WellaRia.ImportExportWizard.Control.ctrlFlatDataSourceMapping>(form);
                Ui.Get<RadioButton>(mapping, "rdbMultipleFileMapping").Checked = true;
                Ui.Pump();
                // Both tables are ticked before saving, so the project starts with Orders and
                // Customers both checked.
                WizardFlow.ClickCell(Ui.Get<UltraGrid>(mapping, "ultraGridMappedTable"), 0, "SelectTableColumn");
                WizardFlow.ClickCell(Ui.Get<UltraGrid>(mapping, "ultraGridMappedTable"), 1, "SelectTableColumn");
                string project = FlatFileWizard.SaveNewProject(box);
                FlatFileWizard.Restart(box, form);

                form = FlatFileWizard.Open(box, project);
                WizardFlow.ToMapping(box, form);
                // Opening the project and reaching the mapping page restores the multiple-file
                // mode. That restoring must not mark the project as changed.
                Assert.False(globalClass.IsChanged);
                mapping = WizardFlow.Mapping<WellaRia.ImportExportWizard.Control.ctrlFlatDataSourceMapping>(form);
                WizardFlow.ClickCell(Ui.Get<UltraGrid>(mapping, "ultraGridMappedTable"), 0, "SelectTableColumn");
                // Closing with Cancel after unticking Orders writes the change back. The file then
                // holds False for Orders and True for Customers, in that order.
                Ui.Click(form, "btnCancel");

                var saved = new XmlDocument();
                saved.Load(project);
                Assert.Equal(new[] { "False", "True" }, saved.SelectSingleNode("//TableInformation").ChildNodes.Cast<XmlNode>().Select(t => t["IsChecked"].InnerText));
            }
        }

        /// <summary>The destination turned from an XML file into a text file after its table was mapped, then the wizard closed and saved.</summary>
        [Fact]
        public void SavingKeepsTheMappingOfTheDestinationNowChosen()
        {
            using (var box = new Sandbox())
            {
                var form = FlatFileWizard.ToMappingPage(box);
                FlatFileWizard.TickFirstTable(form);
                // Goes back after the XML table was mapped, and turns the destination into a text
                // file before returning to the mapping page.
                Ui.Click(form, "btnPrevious");
                string output = Path.Combine(box.Folder, "people.txt");
                WizardFlow.FlatFile(form, false, output, enumFileType.Text);
                WizardFlow.ToMapping(box, form);
                string project = Path.Combine(box.Folder, "people.mie");
                // Cancel on a project that was never saved leads to the save dialog. The file name
                // is typed there instead of being chosen.
                WizardFlow.InDialog<frmSaveTableMapping>(box, () => Ui.Click(form, "btnCancel"), dialog =>
                {
                    Ui.Get<TextBox>(dialog, "txtFileName").Text = project;
                    Ui.Click(dialog, "btnSave");
                });

                var saved = new XmlDocument();
                saved.Load(project);
                // The saved Destination holds one child, and its namespace URI is the text file's
                // path. The table mapped earlier for the XML destination is not written.
                Assert.Equal(new[] { output }, saved.SelectSingleNode("//Destination").ChildNodes.Cast<XmlNode>().Select(n => n.NamespaceURI));
            }
        }

        [Fact]
        public void AfterOpeningAProjectTheSqlServerPageOffersKnownServersAndLogins()
        {
            using (var box = new Sandbox())
            {
                var form = FlatFileWizard.ToMappingPage(box);
                // Registers a known server and a remembered SQL Server login before saving. The
                // restarted wizard must then offer both.
                XmlFileUtility.addServerInfo("SRV1");
                globalClass.addRemoveUserInfo("sa", "pw", "SRV1", enumDataSource.SqlServer.ToString(), true);
                string project = FlatFileWizard.SaveNewProject(box);
                FlatFileWizard.Restart(box, form);

                form = FlatFileWizard.Open(box, project);
                var side = FlatFileWizard.Side(form, true);
                Ui.Get<ComboBox>(side, "cmbSelectDataSourceType").SelectedValue = enumDataSource.SqlServer;
                Ui.Pump();
                var page = Ui.Get<ctrlSqlServer>(side, "sqlserver");
                var server = Ui.Get<ComboBox>(page, "cmbServerName");
                // What entering the server box does.
                Ui.Call(page, "cmbServerName_Enter", server, EventArgs.Empty);
                // Known servers come first, then the local entry, then the browse entry.
                Assert.Equal(new[] { "SRV1", "(local)", "<Browse For More>" }, server.Items.Cast<string>());
                server.Text = "SRV1";
                // Choosing the second authentication entry with SRV1 typed fills the user name and
                // password remembered for that server.
                Ui.Get<ComboBox>(page, "cmbAuthenticationType").SelectedIndex = 1;
                Assert.Equal("sa", Ui.Get<TextBox>(page, "txtUserName").Text);
                Assert.Equal("pw", Ui.Get<TextBox>(page, "txtPassword").Text);
            }
        }

        [Fact]
        public void ClosingAChangedOpenProjectUpdatesItsFile()
        {
            using (var box = new Sandbox())
            {
                string project = SavedProject(box);
                var form = FlatFileWizard.Open(box, project);
                // A freshly opened project is unchanged. Typing a new source path in the box is
                // enough to mark it changed.
                Assert.False(globalClass.IsChanged);
                string staff = FlatFileWizard.People(box, "staff.csv");
                Ui.Get<TextBox>(FileOnPage(form, true), "txtFileName").Text = staff;
                Assert.True(globalClass.IsChanged);
                // Answers Yes to the save prompt. Dialogs is cleared so only prompts from the
                // close are counted.
                box.Answer = DialogResult.Yes;
                box.Dialogs.Clear();
                Ui.Click(form, "btnCancel");
                Assert.Contains(SavePrompt, box.Dialogs);
                Assert.True(form.IsDisposed);

                FlatFileWizard.Restart(box, form);
                // After reopening, the source is staff.csv, the destination is untouched, and the
                // SQL password is restored without being written to the file as text.
                FlatFileWizard.Open(box, project);
                Assert.Equal(staff, globalClass.sourceConnectionInfo.FilePath);
                Assert.Equal(box.File("people.xml"), globalClass.destinationConnectionInfo.FilePath);
                Assert.Equal("s3cret", globalClass.SqlPasswordSource);
                Assert.DoesNotContain("s3cret", File.ReadAllText(project));
            }
        }

        /// <summary>An open project that maps one more table keeps the layout of its first save.</summary>
        [Fact]
        public void UpdatingAProjectWritesItsNewTableAndColumnsAsTheFirstSaveDoes()
        {
            using (var box = new Sandbox())
            {
                var form = WizardFlow.Open(box);
                WizardFlow.FlatFile(form, true, box.File("shop.xml", "<Data><Orders><id>1</id></Orders><Customers><name>ann</name></Customers></Data>"), enumFileType.XML);
                WizardFlow.FlatFile(form, false, Path.Combine(box.Folder, "new.xml"), enumFileType.XML);
                WizardFlow.ToMapping(box, form);
                FlatFileWizard.TickFirstTable(form);
                Ui.Click(form, "btnNext");
                string project = FlatFileWizard.SaveNewProject(box);
                FlatFileWizard.Restart(box, form);

                // The Yes answer covers every question asked from here on, including the save
                // prompt shown when Cancel closes the changed project.
                box.Answer = DialogResult.Yes;
                form = FlatFileWizard.Open(box, project);
                Ui.Click(form, "btnNext");
                // Ticks the second table, Customers, which was not in the first save. The update
                // must add it next to Orders.
                WizardFlow.ClickCell(FlatFileWizard.MappingGrid(form), 1, "SelectTableColumn");
                Ui.Click(form, "btnNext");
                Ui.Click(form, "btnCancel");

                var saved = new XmlDocument();
                saved.Load(project);
                // The added table is the second TableInformation entry, and its element is named
                // ID2.
                XmlNode added = saved.SelectSingleNode("//TableInformation/ID2");
                Assert.Equal("Customers|Customers", added["SourceTableName"].InnerText + "|" + added["DestinationTableName"].InnerText);
                var tables = saved.SelectSingleNode("//Destination").ChildNodes.Cast<XmlElement>();
                // Both tables appear under Destination, keyed by namespace URI. They are sorted
                // here, so the order they were written in does not matter.
                Assert.Equal(new[] { "Customers", "Orders" }, tables.Select(t => t.NamespaceURI).OrderBy(n => n));
                Assert.Equal(new[] { "System.String", "System.String" },
                    tables.SelectMany(t => t.GetElementsByTagName("DataType", t.NamespaceURI).Cast<XmlNode>()).Select(n => n.InnerText));
            }
        }

        /// <summary>
        /// A SQL Server side whose connection is closed, as opening its project leaves it, is
        /// written whole and updated.
        /// </summary>
        [Fact]
        public void AClosedSqlServerConnectionIsSavedAndUpdatedWhole()
        {
            using (var box = new Sandbox())
            {
                // The connection object is built but never opened. This is the state that opening
                // a project leaves it in.
                globalClass.sourceConnectionInfo = new structConnectionInfo { dataSourceType = enumDataSource.SqlServer, connectionObject = new System.Data.SqlClient.SqlConnection("Data Source=SRV1;Initial Catalog=shop") };
                string project = FlatFileWizard.SaveNewProject(box);
                // Runs the update path on the project just written, so both the first save and the
                // update are covered.
                frmSaveTableMapping.updateXML(globalClass.list);

                var saved = new XmlDocument();
                saved.Load(project);
                XmlNode source = saved.SelectSingleNode("//SourceConnectionStringInfo");
                // The count checks that the source section is written whole, with no field dropped
                // for the closed connection.
                Assert.Equal(21, source.ChildNodes.Count);
                Assert.Equal("SRV1|SqlServer", source["DataSource"].InnerText + "|" + source["DataSourceType"].InnerText);
            }
        }

        /// <summary>
        /// Covers two cases. A change answered No shows the prompt and keeps the file. No change
        /// answered Yes shows no prompt and also keeps the file.
        /// </summary>
        [Theory]
        [InlineData(true, DialogResult.No)]
        [InlineData(false, DialogResult.Yes)]
        public void ClosingAnOpenProjectLeavesItsFileWhenDeclinedOrUnchanged(bool change, DialogResult answer)
        {
            using (var box = new Sandbox())
            {
                string project = SavedProject(box);
                string saved = File.ReadAllText(project);
                var form = FlatFileWizard.Open(box, project);
                if (change)
                {
                    Ui.Get<TextBox>(FileOnPage(form, true), "txtFileName").Text = FlatFileWizard.People(box, "staff.csv");
                }
                box.Answer = answer;
                box.Dialogs.Clear();
                Ui.Click(form, "btnCancel");
                Assert.Equal(change, box.Dialogs.Contains(SavePrompt));
                Assert.Equal(saved, File.ReadAllText(project));
            }
        }

        [Fact]
        public void ClosingAChangedNewProjectAsksForItsFileName()
        {
            using (var box = new Sandbox())
            {
                // Reaching the mapping page in a new project already counts as a change, so Cancel
                // has something to offer to save.
                var form = FlatFileWizard.ToMappingPage(box);
                Assert.True(globalClass.IsChanged);
                box.Dialogs.Clear();
                Ui.Click(form, "btnCancel");
                Assert.Contains(SavePrompt, box.Dialogs);
                // After the prompt, the save dialog titled "Save Table Mapping" appears, because a
                // new project has no file name yet.
                Assert.Contains("Save Table Mapping", box.Dialogs);
            }
        }

        /// <summary>Issue 13 item 4: the separator warning is for the user's own change, not for the project's load.</summary>
        [Fact]
        public void OnlyTheUsersSeparatorChangeInAnOpenProjectIsWarnedOf()
        {
            using (var box = new Sandbox())
            {
                const string Warning = "Modifying the source file may result to error";
                string project = SavedProject(box);
                var form = FlatFileWizard.Open(box, project);
                // Going to the mapping page and back reloads the project's semicolon separator.
                // That must not raise the warning.
                Ui.Click(form, "btnNext");
                Ui.Click(form, "btnPrevious");
                Assert.DoesNotContain(Warning, box.Dialogs);

                // The user's own switch to comma must warn exactly once, not once per reload of
                // the page.
                Ui.Get<ComboBox>(FileOnPage(form, true), "cmbColumnSeperator").SelectedValue = enumTextFileSeperator.Comma;
                Assert.Equal(1, box.Dialogs.Count(d => d == Warning));
            }
        }
    }
}
