/*
 * Runs the wizard's import page against sandboxed flat files and checks what it leaves behind: the
 * written file, the progress label, the finish-page log, the dialogs shown and the worker thread.
 * Most tests reach the import page through WizardFlow. The connection test instead calls
 * ImportRecordOneByOne directly, after setting the global connection info and clearing the log.
 * Kind picks a file type from the extension. Content flattens a text or XML file to one string, so
 * either kind of output compares against the same expected text.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ImportExportUtility.Class;
using Infragistics.Win.UltraWinGrid;
using WellaRia.ImportExportWizard.Class;
using WellaRia.ImportExportWizard.Control;
using Xunit;

namespace ImportExportWizard.Tests
{
    /// <summary>The import page with its progress and Stop button, and the finish page's log.</summary>
    public class ImportTests
    {
        /// <summary>
        /// Each case converts one kind of file into the other, CSV to XML and XML to text, and both
        /// must flatten to "id,item|1,pen|2,ink".
        /// </summary>
        [Theory]
        [InlineData("orders.csv", "id,item\r\n1,pen\r\n2,ink\r\n", "out.xml")]
        [InlineData("shop.xml", "<Data><Orders><id>1</id><item>pen</item></Orders><Orders><id>2</id><item>ink</item></Orders></Data>", "out.txt")]
        public void ImportCopiesEveryRowIntoTheOtherKindOfFile(string sourceName, string sourceText, string destinationName)
        {
            using (var box = new Sandbox())
            {
                string destination = Path.Combine(box.Folder, destinationName);
                var form = WizardFlow.Open(box);
                WizardFlow.FlatFile(form, true, box.File(sourceName, sourceText), Kind(sourceName));
                WizardFlow.FlatFile(form, false, destination, Kind(destinationName));
                WizardFlow.ToMapping(box, form);
                // The mapping page may hold one table-binding control or none. Only when one is
                // present is its first table ticked.
                var binding = Ui.Get<Panel>(form, "pnlMappedTableContainer").Controls.OfType<ctrlTableBinding>().SingleOrDefault();
                if (binding != null)
                {
                    WizardFlow.ClickCell(Ui.Get<UltraGrid>(binding, "ultraGridMappedTable"), 0, "SelectTableColumn");
                }
                var import = WizardFlow.ToImport(form);
                WizardFlow.RunImport(box, form, import);

                Assert.Equal("id,item|1,pen|2,ink", Content(destination));
                Assert.Equal("Processing table 1 of 1", Ui.Get<Label>(import, "lblTableProcessedInfo").Text);
            }
        }

        [Fact]
        public void StopEndsTheImportAndGoesToTheFinishPage()
        {
            using (var box = new Sandbox())
            {
                // 300 rows keep the import far from finished when Stop is pressed. A complete file
                // would hold the header plus 300 lines.
                var text = new StringBuilder("id,item\r\n");
                for (int i = 1; i <= 300; i++)
                {
                    text.AppendFormat("{0},item{0}\r\n", i);
                }
                string destination = Path.Combine(box.Folder, "out.txt");
                var form = WizardFlow.Open(box);
                WizardFlow.FlatFile(form, true, box.File("items.csv", text.ToString()), enumFileType.Text);
                WizardFlow.FlatFile(form, false, destination, enumFileType.Text);
                WizardFlow.ToMapping(box, form);
                var import = WizardFlow.ToImport(form);
                // The sandbox folder exists, so Start passes its log-folder check.
                Ui.Get<TextBox>(import, "txtLogFile").Text = box.Folder;

                // No messages are pumped until Stop, so the worker is left waiting on its first
                // progress report. (Suspending it elsewhere, as it starts, now and then crashes Mono.)
                Ui.Get<Button>(import, "btnStartOperation").PerformClick();
                Thread.Sleep(500);
                Ui.Get<Button>(import, "btnCancel").PerformClick();
                var worker = Ui.Get<Thread>(import, "newThread");
                // Messages are pumped until the worker thread has ended, so the stop prompt and
                // the move to the finish page are handled.
                Ui.Pump(() => !worker.IsAlive);
                WizardFlow.FinishLog(form);

                Assert.Contains("Are you sure you want to stop current process ?", box.Dialogs);
                Assert.False(worker.IsAlive);
                // Either no file was made or it has fewer than 300 lines, meaning the run did not
                // write every row.
                Assert.True(!File.Exists(destination) || File.ReadAllLines(destination).Length < 300);
            }
        }

        /// <summary>
        /// An empty log box and a folder that does not exist are refused with different messages.
        /// </summary>
        [Theory]
        [InlineData("", "Log File Location can not be empty!")]
        [InlineData("missing", "Specified Directory does not exists!")]
        public void StartNeedsAnExistingLogFolder(string folder, string message)
        {
            using (var box = new Sandbox())
            {
                var form = WizardFlow.Open(box);
                WizardFlow.FlatFile(form, true, box.File("orders.csv", "id,item\r\n1,pen\r\n"), enumFileType.Text);
                WizardFlow.FlatFile(form, false, Path.Combine(box.Folder, "out.txt"), enumFileType.Text);
                WizardFlow.ToMapping(box, form);
                var import = WizardFlow.ToImport(form);
                Ui.Get<TextBox>(import, "txtLogFile").Text = folder.Length == 0 ? "" : Path.Combine(box.Folder, folder);
                Ui.Click(import, "btnStartOperation");

                Assert.Equal(message, box.Dialogs.Last());
                // No worker thread was created, and the wizard stays on the import page.
                Assert.Null(Ui.Get<Thread>(import, "newThread"));
                Assert.Equal("tbcImportRecord", Ui.Page(form));
            }
        }

        /// <summary>
        /// A folder standing where out.txt should be makes the write fail. That gives one logged
        /// error and the error message instead of the success message.
        /// </summary>
        [Theory]
        [InlineData(false, "Record Transfer : 2", "Process completed successfully.")]
        [InlineData(true, "Total Error raised : 1", "Process complete with error. \nPlease review log files for details.")]
        public void FinishPageWritesTheLogAndShowsIt(bool destinationIsAFolder, string line, string message)
        {
            using (var box = new Sandbox())
            {
                string destination = Path.Combine(box.Folder, "out.txt");
                if (destinationIsAFolder)
                {
                    Directory.CreateDirectory(destination);
                }
                var form = WizardFlow.Open(box);
                WizardFlow.FlatFile(form, true, box.File("orders.csv", "id,item\r\n1,pen\r\n2,ink\r\n"), enumFileType.Text);
                WizardFlow.FlatFile(form, false, destination, enumFileType.Text);
                WizardFlow.ToMapping(box, form);
                string page = WizardFlow.RunImport(box, form, WizardFlow.ToImport(form));

                // Exactly one MSIEU*.log file must exist. Its text must equal the finish page's
                // text once line endings are normalised.
                string log = File.ReadAllText(Directory.GetFiles(box.Folder, "MSIEU*.log").Single());
                Assert.Equal(log.Replace("\r\n", "\n"), page.Replace("\r\n", "\n"));
                Assert.Contains("Source Table Name : orders.csv", log);
                Assert.Contains("Destination Table Name : " + destination, log);
                Assert.Contains(line, log);
                Assert.Contains(message, box.Dialogs);
            }
        }

        /// <summary>A destination with no connection object is logged as an error of its table, by either import.</summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ImportWithoutADestinationConnectionLogsTheError(bool loadedRows)
        {
            using (new Sandbox())
            {
                globalClass.sourceConnectionInfo = new structConnectionInfo { dataSourceType = enumDataSource.SqlServer };
                globalClass.destinationConnectionInfo = new structConnectionInfo { dataSourceType = enumDataSource.SqlServer };
                var mapped = new structMappedTableInfo { sourceTableName = "Orders", destinationTableName = "dbo.Orders" };
                // Earlier log entries are cleared so that Single sees only the entry this import
                // adds.
                LogFileUtility.resetLogInfo();
                // Both overloads are covered: the one given already loaded rows and the one given
                // only the mapping.
                if (loadedRows)
                {
                    new ImportRecordOneByOne().importReord(new DataTable("Orders"), mapped);
                }
                else
                {
                    new ImportRecordOneByOne().importReord(mapped);
                }

                structLogInfo log = LogFileUtility.getAllLogs().Single();
                // The error entry names the destination table as its source.
                Assert.Equal("dbo.Orders: Unable to initialize destination connection object.", log.MessageSource + ": " + log.MessageText);
                Assert.Equal(1, globalClass.ErrorGenerated);
            }
        }

        /// <summary>
        /// A source table that cannot be read, its header naming a column twice, is logged as an
        /// error for either kind of destination file.
        /// </summary>
        [Theory]
        [InlineData("out.txt")]
        [InlineData("out.xml")]
        public void AnUnreadableSourceTableEndsWithAnError(string destinationName)
        {
            using (var box = new Sandbox())
            {
                var form = WizardFlow.Open(box);
                // The header "id,id" names a column twice, which leaves the source table
                // unreadable.
                WizardFlow.FlatFile(form, true, box.File("twice.csv", "id,id\r\n1,2\r\n"), enumFileType.Text);
                WizardFlow.FlatFile(form, false, Path.Combine(box.Folder, destinationName), Kind(destinationName));
                WizardFlow.ToMapping(box, form);
                // Only the XML destination shows a table grid that needs its first table ticked.
                if (Kind(destinationName) == enumFileType.XML)
                {
                    WizardFlow.ClickCell(Ui.Get<UltraGrid>(WizardFlow.Mapping<ctrlTableBinding>(form), "ultraGridMappedTable"), 0, "SelectTableColumn");
                }
                string log = WizardFlow.RunImport(box, form, WizardFlow.ToImport(form));

                Assert.Contains("Total Error raised : 1", log);
                Assert.Contains("Unable to initialize source table object.", log);
                Assert.Contains("Process complete with error. \nPlease review log files for details.", box.Dialogs);
            }
        }

        static enumFileType Kind(string name)
        {
            // Only a name ending ".xml" counts as XML, so "out.txt" and "orders.csv" are both
            // text.
            return name.EndsWith(".xml") ? enumFileType.XML : enumFileType.Text;
        }

        /// <summary>The column names and rows of the file's first table, as "a,b|1,x|2,y".</summary>
        static string Content(string path)
        {
            if (Kind(path) == enumFileType.Text)
            {
                // Empty lines are dropped, so the leading empty line of a newly written file does
                // not count.
                return string.Join("|", File.ReadAllLines(path).Where(l => l.Length > 0));
            }
            var data = new DataSet();
            data.ReadXml(path);
            DataTable table = data.Tables[0];
            var lines = new[] { string.Join(",", table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)) };
            // The first table's column names are joined by commas, then each row's values in
            // column order, all joined by "|".
            return string.Join("|", lines.Concat(table.Rows.Cast<DataRow>().Select(r => string.Join(",", r.ItemArray))));
        }
    }
}
