/*
 * Drives the wizard end to end with text and XML files on both sides. Each test builds its files
 * in a Sandbox folder and picks the source and destination through WizardFlow.FlatFile. It then
 * moves to the mapping page, sometimes edits the mapping or ticks a table, and runs the import.
 * The written file is then compared character for character, or read back as a DataSet. One test
 * skips the form and calls importRecordInXmlFile directly after setting the global destination
 * connection. In these tests a text file written afresh starts with an empty line ahead of its
 * header.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ImportExportUtility.Class;
using ImportExportUtility.Control;
using Infragistics.Win.UltraWinGrid;
using WellaRia.ImportExportWizard;
using WellaRia.ImportExportWizard.Class;
using WellaRia.ImportExportWizard.Control;
using Xunit;

namespace ImportExportWizard.Tests
{
    /// <summary>Text and XML files as source and destination, set on the connection page.</summary>
    public class FlatFileJobTests
    {
        /// <summary>
        /// Traced: "first_name" becomes "firstname", " order-date " loses its spaces and hyphen to
        /// give "orderdate", and "unit.price" gives "unitprice". With one row to skip, the line
        /// "not;a;row" after the header is dropped, and the two data rows come out joined by
        /// vertical bars.
        /// </summary>
        [Fact]
        public void TextFileIntoNewTextFileUsesEachSidesSeparatorsHeaderAndRowsToSkip()
        {
            using (var box = new Sandbox())
            {
                // Header names holding characters that the data's column names drop, and spaces
                // round them (issue 21 find 17).
                string source = box.File("orders.csv", "first_name; order-date ;unit.price\r\nnot;a;row\r\nann;2020-01-02;1.5\r\nbob;2020-02-03;2.5\r\n");
                string destination = Path.Combine(box.Folder, "out.txt");
                var form = WizardFlow.Open(box);
                var flat = WizardFlow.FlatFile(form, true, source, enumFileType.Text, enumTextFileSeperator.Semicolon);
                // Rows to skip is set on the source side only, and the expected output shows it
                // counts lines after the header rather than the header itself.
                Ui.Get<NumericUpDown>(flat, "numUpDownHeaderRowskip").Value = 1;
                WizardFlow.FlatFile(form, false, destination, enumFileType.Text, enumTextFileSeperator.VerticalBar);
                WizardFlow.ToMapping(box, form);
                WizardFlow.RunImport(box, form, WizardFlow.ToImport(form));

                // The separator is the destination's vertical bar although the source was read
                // with semicolons, so each side keeps its own setting.
                Assert.Equal("\r\nfirstname|orderdate|unitprice\r\nann|2020-01-02|1.5\r\nbob|2020-02-03|2.5\r\n", File.ReadAllText(destination));
            }
        }

        /// <summary>Issue 21 find 3: a text file with its header and no data rows.</summary>
        [Fact]
        public void AHeaderOnlyTextFileGivesAFileWithItsHeader()
        {
            using (var box = new Sandbox())
            {
                string destination = Path.Combine(box.Folder, "out.txt");
                var form = WizardFlow.Open(box);
                WizardFlow.FlatFile(form, true, box.File("empty.csv", "Id,Name\r\n"), enumFileType.Text);
                WizardFlow.FlatFile(form, false, destination, enumFileType.Text);
                WizardFlow.ToMapping(box, form);
                string log = WizardFlow.RunImport(box, form, WizardFlow.ToImport(form));

                // Zero rows transferred still leaves the header written, preceded by the empty
                // first line.
                Assert.Contains("Record Transfer : 0", log);
                Assert.Equal("\r\nId,Name\r\n", File.ReadAllText(destination));
            }
        }

        /// <summary>
        /// With 160 data rows the preview first shows 50, starting at id 1. After skipping 150 it
        /// shows 160 - 150 = 10, starting at id 151. So the preview holds at most 50 rows, counted
        /// after the skipped ones.
        /// </summary>
        [Fact]
        public void AdvanceDialogPreviewsTheFileAndHandsBackRowsToSkipAbove100()
        {
            using (var box = new Sandbox())
            {
                var text = new StringBuilder("id,item\r\n");
                for (int i = 1; i <= 160; i++)
                {
                    text.AppendFormat("{0},item{0}\r\n", i);
                }
                var form = WizardFlow.Open(box);
                var flat = WizardFlow.FlatFile(form, true, box.File("items.csv", text.ToString()), enumFileType.Text);
                frmAdvanced shown = null;

                // The lambda receives the frmAdvanced that the Advance click opens. The dialog is
                // kept in shown so it can be checked after Done has closed it.
                WizardFlow.InDialog<frmAdvanced>(box, () => Ui.Get<Button>(flat, "btnAdvance").PerformClick(), dialog =>
                {
                    shown = dialog;
                    var preview = Ui.Get<UltraGrid>(dialog, "ultraGridTextPreview");
                    Assert.Equal(50, preview.Rows.Count);
                    Assert.Equal("1", preview.Rows[0].Cells["id"].Text);

                    Ui.Get<NumericUpDown>(dialog, "numUpDownHeaderRowskip").Value = 150;
                    Ui.Click(dialog, "btnRefresh");
                    Assert.Equal(10, preview.Rows.Count);
                    Assert.Equal("151", preview.Rows[0].Cells["id"].Text);
                    Ui.Click(dialog, "btnDone");
                });

                // Done copies the dialog's skip count of 150 back to the connection page's own
                // box.
                Assert.Equal(150, Ui.Get<NumericUpDown>(flat, "numUpDownHeaderRowskip").Value);
                Assert.True(shown.IsDisposed);
            }
        }

        /// <summary>
        /// The existing Orders row "cap" plus the source rows "pen" and "ink" give three rows.
        /// Sorting makes the order of the appended rows irrelevant, and Customers, absent from the
        /// source, must survive.
        /// </summary>
        [Fact]
        public void XmlFileIntoExistingXmlFileAddsTheSourceRowsAndKeepsItsOtherTables()
        {
            using (var box = new Sandbox())
            {
                string source = box.File("source.xml", "<Data><Orders><id>1</id><item>pen</item></Orders><Orders><id>2</id><item>ink</item></Orders></Data>");
                string destination = box.File("shop.xml", "<Data><Orders><id>9</id><item>cap</item></Orders><Customers><name>ann</name></Customers></Data>");
                var form = WizardFlow.Open(box);
                WizardFlow.FlatFile(form, true, source, enumFileType.XML);
                WizardFlow.FlatFile(form, false, destination, enumFileType.XML);
                WizardFlow.ToMapping(box, form);
                // Ticks row 0 of the mapping grid so the Orders table takes part in the run.
                WizardFlow.ClickCell(Ui.Get<UltraGrid>(WizardFlow.Mapping<ctrlTableBinding>(form), "ultraGridMappedTable"), 0, "SelectTableColumn");
                WizardFlow.RunImport(box, form, WizardFlow.ToImport(form));

                var result = new DataSet();
                result.ReadXml(destination);
                Assert.Equal(new[] { "cap", "ink", "pen" }, result.Tables["Orders"].Rows.Cast<DataRow>().Select(r => (string)r["item"]).OrderBy(s => s));
                Assert.Equal("ann", result.Tables["Customers"].Rows[0]["name"]);
            }
        }

        /// <summary>Delete Rows into an XML file that does not hold the table yet adds the table beside the others.</summary>
        [Fact]
        public void DeleteRowsIntoAnXmlFileWithoutTheTableAddsIt()
        {
            using (var box = new Sandbox())
            {
                string destination = box.File("shop.xml", "<Data><Customers><name>ann</name></Customers></Data>");
                // No wizard page runs here, so the destination file is given through the global
                // connection info that the import reads.
                globalClass.destinationConnectionInfo = new structConnectionInfo { dataSourceType = enumDataSource.FlatFileSource, fileType = enumFileType.XML, FilePath = destination };
                var rows = new DataTable("Orders");
                rows.Columns.Add("item");
                rows.Rows.Add("pen");
                // Delete Rows with the single mapped column "item". The file holds no Orders
                // table, so the table is added while Customers stays.
                var mapped = new structMappedTableInfo { sourceTableName = "Orders", destinationTableName = "Orders", mappedRadio = enumMappedRadio.DeleteRows,
                    destinationColumnCollection = new List<structDataTypeInfo> { new structDataTypeInfo { columnName = "item" } } };
                new ImportRecordOneByOne().importRecordInXmlFile(rows, mapped);

                var result = new DataSet();
                result.ReadXml(destination);
                Assert.Equal("pen", result.Tables["Orders"].Rows[0]["item"]);
                Assert.Equal("ann", result.Tables["Customers"].Rows[0]["name"]);
            }
        }

        /// <summary>Issue 12 item 1: an existing destination's own column names, which the default mapping takes by position.</summary>
        [Theory]
        [InlineData("shop.xml", "<Data><Orders><Id>9</Id><CustName>Cy</CustName></Orders></Data>")]
        [InlineData("out.txt", "Id,CustName\r\n9,Cy\r\n")]
        public void OutputCarriesTheDestinationColumnNames(string name, string existing)
        {
            using (var box = new Sandbox())
            {
                string destination = box.File(name, existing);
                var form = WizardFlow.Open(box);
                WizardFlow.FlatFile(form, true, box.File("orders.csv", "Id,Customer\r\n1,Ann\r\n"), enumFileType.Text);
                WizardFlow.FlatFile(form, false, destination, name.EndsWith(".xml") ? enumFileType.XML : enumFileType.Text);
                WizardFlow.ToMapping(box, form);
                if (name.EndsWith(".xml"))
                {
                    // Appended to the existing table.
                    WizardFlow.ClickCell(Ui.Get<UltraGrid>(WizardFlow.Mapping<ctrlTableBinding>(form), "ultraGridMappedTable"), 0, "SelectTableColumn");
                    WizardFlow.RunImport(box, form, WizardFlow.ToImport(form));
                    var result = new DataSet();
                    result.ReadXml(destination);
                    // The existing row "9 Cy" stays first, and the source row "1 Ann" follows
                    // under the destination's column names.
                    Assert.Equal(new[] { "9 Cy", "1 Ann" }, result.Tables["Orders"].Rows.Cast<DataRow>().Select(r => r["Id"] + " " + r["CustName"]));
                    return;
                }
                // Delete Rows writes the file afresh, header first.
                WizardFlow.InDialog<frmEditFlatFileMapping>(box, () => Ui.Click(WizardFlow.Mapping<ctrlFlatDataSourceMapping>(form), "btnEditMapping"), dialog =>
                {
                    Ui.Get<RadioButton>(dialog, "rbDeleteRows").Checked = true;
                    Ui.Click(dialog, "btnDone");
                });
                WizardFlow.RunImport(box, form, WizardFlow.ToImport(form));
                // The header is the destination's Id,CustName, not the source's Id,Customer.
                Assert.Equal("\r\nId,CustName\r\n1,Ann\r\n", File.ReadAllText(destination));
            }
        }

        /// <summary>
        /// Issue 12 items 2 and 3: an existing text file is read for its columns and then written,
        /// by default with Append Rows, which adds the rows under its header, each value in the
        /// file's column that the mapping names (issue 16).
        /// </summary>
        [Fact]
        public void ImportIntoAnExistingTextFileAppendsTheRows()
        {
            using (var box = new Sandbox())
            {
                string destination = box.File("out.txt", "Id,Customer,City\r\n9,Cy,Oslo\r\n");
                var form = WizardFlow.Open(box);
                WizardFlow.FlatFile(form, true, box.File("orders.csv", "Id,Customer,City\r\n1,Ann,Rome\r\n"), enumFileType.Text);
                WizardFlow.FlatFile(form, false, destination, enumFileType.Text);
                WizardFlow.ToMapping(box, form);
                // Issue 16: Id left out, and Customer and City trade columns.
                box.Answer = DialogResult.Yes;
                WizardFlow.InDialog<frmEditFlatFileMapping>(box, () => Ui.Click(WizardFlow.Mapping<ctrlFlatDataSourceMapping>(form), "btnEditMapping"), dialog =>
                {
                    var grid = Ui.Get<UltraGrid>(dialog, "ultraGrid1");
                    // Grid rows follow the source header: 0 Id, 1 Customer, 2 City. Row 2 goes to
                    // Ignore before row 1 takes City, so no two rows name City at once. Row 2 then
                    // takes the Customer column that row 1 gave up.
                    WizardFlow.EditCell(grid, grid.Rows[0].Cells["DestinationColumn"], "Ignore");
                    WizardFlow.EditCell(grid, grid.Rows[2].Cells["DestinationColumn"], "Ignore");
                    WizardFlow.EditCell(grid, grid.Rows[1].Cells["DestinationColumn"], "City");
                    WizardFlow.EditCell(grid, grid.Rows[2].Cells["DestinationColumn"], "Customer");
                    Ui.Click(dialog, "btnDone");
                });
                string log = WizardFlow.RunImport(box, form, WizardFlow.ToImport(form));

                Assert.Contains("Record Transfer : 1", log);
                // Traced: the source row 1,Ann,Rome gives an empty Id, Rome under Customer and Ann
                // under City, so ",Rome,Ann". It comes after an empty line below the kept row, and
                // one record is counted.
                Assert.Equal("Id,Customer,City\r\n9,Cy,Oslo\r\n\r\n,Rome,Ann\r\n", File.ReadAllText(destination));
            }
        }

        /// <summary>Issue 12 item 4: the Advance preview and the import keep an empty field in its own column.</summary>
        [Fact]
        public void AnEmptyFieldStaysInItsOwnColumn()
        {
            using (var box = new Sandbox())
            {
                string destination = Path.Combine(box.Folder, "out.txt");
                var form = WizardFlow.Open(box);
                var flat = WizardFlow.FlatFile(form, true, box.File("sales.csv", "Id,Name,City,Amount\r\n2,Bob,,20\r\n"), enumFileType.Text);
                WizardFlow.InDialog<frmAdvanced>(box, () => Ui.Get<Button>(flat, "btnAdvance").PerformClick(), dialog =>
                {
                    var row = Ui.Get<UltraGrid>(dialog, "ultraGridTextPreview").Rows[0];
                    // The empty City reads as nothing and Amount still reads 20, so the value has
                    // not shifted left into City.
                    Assert.Equal("|20", row.Cells["City"].Text + "|" + row.Cells["Amount"].Text);
                });
                WizardFlow.FlatFile(form, false, destination, enumFileType.Text);
                WizardFlow.ToMapping(box, form);
                WizardFlow.RunImport(box, form, WizardFlow.ToImport(form));

                // The empty field reaches the output as ",,", keeping Amount fourth.
                Assert.Equal("\r\nId,Name,City,Amount\r\n2,Bob,,20\r\n", File.ReadAllText(destination));
            }
        }

        /// <summary>
        /// Issue 12 item 5: the source's row separator, or the destination's column separator,
        /// changed on the connection page after the mapping was made.
        /// </summary>
        [Theory]
        [InlineData(true, "\r\nId,Name\r\n1,Ann\r\n")]
        [InlineData(false, "\r\nId;Name\r\n1;Ann\r\n")]
        public void ChangedTextSettingsRebuildTheMapping(bool source, string expected)
        {
            using (var box = new Sandbox())
            {
                string destination = Path.Combine(box.Folder, "out.txt");
                var form = WizardFlow.Open(box);
                var people = WizardFlow.FlatFile(form, true, box.File("people.csv", "Id,Name\n1,Ann\n"), enumFileType.Text);
                var output = WizardFlow.FlatFile(form, false, destination, enumFileType.Text);
                if (!source)
                {
                    Ui.Get<ComboBox>(people, "cmbRowSeperator").SelectedValue = enumTextFileSeperator.LF;
                }
                WizardFlow.ToMapping(box, form);
                // The mapping is made on the way to the summary page.
                Ui.Click(form, "btnNext");
                Ui.Click(form, "btnPrevious");
                Ui.Click(form, "btnPrevious");
                if (source)
                {
                    Ui.Get<ComboBox>(people, "cmbRowSeperator").SelectedValue = enumTextFileSeperator.LF;
                }
                else
                {
                    Ui.Get<ComboBox>(output, "cmbColumnSeperator").SelectedValue = enumTextFileSeperator.Semicolon;
                }
                // Returning to the mapping page after the change must rebuild the mapping from the
                // new settings.
                WizardFlow.ToMapping(box, form);
                WizardFlow.RunImport(box, form, WizardFlow.ToImport(form));

                // The source case expects commas, read as two proper rows. The destination case
                // expects semicolons, showing the changed separator was used.
                Assert.Equal(expected, File.ReadAllText(destination));
            }
        }
    }
}
