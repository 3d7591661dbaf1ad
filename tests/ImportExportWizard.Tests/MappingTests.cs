/*
 * Drives the import and export wizard through its screens to check the table-mapping stage. Each
 * test works inside a Sandbox. It opens the wizard, picks a source and a destination file with
 * WizardFlow.FlatFile, and moves to the mapping page with WizardFlow.ToMapping. It then ticks grid
 * rows, edits cells or opens an Edit Mapping dialog. The checks cover the grid, the mappings kept
 * in globalClass.globalMappedTableCollection, the summary tree, or the files an import writes. The
 * pages read and write the shared globalClass state, so the steps must run in order: connections
 * first, then the mapping page, then edits, then Next or the import.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ImportExportUtility.Class;
using Infragistics.Win.UltraWinGrid;
using WellaRia.ImportExportWizard;
using WellaRia.ImportExportWizard.Control;
using Xunit;

namespace ImportExportWizard.Tests
{
    /// <summary>The table mapping page, its Edit Mapping dialogs and the mapping summary.</summary>
    public class MappingTests
    {
        /// <summary>
        /// Holds two Orders rows with id and item, then one Customers row with name. The tests
        /// expect the tables in this document order: Orders first, then Customers.
        /// </summary>
        const string Orders = "<Data><Orders><id>1</id><item>pen</item></Orders><Orders><id>2</id><item>ink</item></Orders><Customers><name>ann</name></Customers></Data>";

        /// <summary>
        /// A CSV source into an existing XML destination uses the table binding page. That page
        /// lists the CSV as one source table and offers the XML's tables as destinations.
        /// </summary>
        [Fact]
        public void MappingPageListsTheSourceTableProposesItsDestinationAndMapsItsColumns()
        {
            using (var box = new Sandbox())
            {
                var form = WizardFlow.Open(box);
                // The boolean picks the side: true sets the source file and false sets the
                // destination file.
                WizardFlow.FlatFile(form, true, box.File("orders.csv", "id,item\r\n1,pen\r\n"), enumFileType.Text);
                WizardFlow.FlatFile(form, false, box.File("shop.xml", Orders), enumFileType.XML);
                WizardFlow.ToMapping(box, form);
                var grid = Ui.Get<UltraGrid>(WizardFlow.Mapping<ctrlTableBinding>(form), "ultraGridMappedTable");

                Assert.Equal("orders.csv", grid.Rows.Single().Cells["SourceTableColumn"].Text);
                var offered = grid.DisplayLayout.Bands[0].Columns["DestinationTableColumn"].ValueList.ValueListItems.Select(i => i.ToString());
                Assert.Equal(new[] { "Orders", "Customers" }, offered);
                // Ticking the row fills its destination name. "orders.csv" becomes "orders", the
                // file name without its extension. The proposal is not the XML's "Orders" table.
                WizardFlow.ClickCell(grid, 0, "SelectTableColumn");
                Assert.Equal("orders", grid.Rows[0].Cells["DestinationTableColumn"].Text);

                // Next is what turns the ticked grid row into an entry of the global mapping
                // collection. Single then holds because only one row is ticked.
                Ui.Click(form, "btnNext");
                var mapped = globalClass.globalMappedTableCollection.Single();
                Assert.Equal(enumMappedRadio.AppendRows, mapped.mappedRadio);
                // Both sides keep the CSV header's column order, so id maps to id and item maps to
                // item.
                Assert.Equal(new[] { "id", "item" }, mapped.sourceColumnCollection.Select(c => c.columnName));
                Assert.Equal(new[] { "id", "item" }, mapped.destinationColumnCollection.Select(c => c.columnName));
            }
        }

        /// <summary>
        /// With a text destination the page is ctrlFlatDataSourceMapping. That page lists the XML
        /// source's tables in a combo box and shows the chosen destination path.
        /// </summary>
        [Fact]
        public void FlatFileDestinationMapsOneSourceTableOrOneFilePerTickedTable()
        {
            using (var box = new Sandbox())
            {
                string destination = Path.Combine(box.Folder, "out.txt");
                var form = WizardFlow.Open(box);
                WizardFlow.FlatFile(form, true, box.File("shop.xml", Orders), enumFileType.XML);
                WizardFlow.FlatFile(form, false, destination, enumFileType.Text);
                WizardFlow.ToMapping(box, form);
                var mapping = WizardFlow.Mapping<ctrlFlatDataSourceMapping>(form);
                Assert.Equal(new[] { "Orders", "Customers" }, Ui.Get<ComboBox>(mapping, "cmbSelectSource").Items.Cast<string>());
                Assert.Equal(destination, Ui.Get<TextBox>(mapping, "txtDestination").Text);

                // Pump lets the control react to the radio change before the grid of tables is
                // read.
                Ui.Get<RadioButton>(mapping, "rdbMultipleFileMapping").Checked = true;
                Ui.Pump();
                var grid = Ui.Get<UltraGrid>(mapping, "ultraGridMappedTable");
                WizardFlow.ClickCell(grid, 0, "SelectTableColumn");
                WizardFlow.ClickCell(grid, 1, "SelectTableColumn");
                WizardFlow.RunImport(box, form, WizardFlow.ToImport(form));

                // Each ticked table is written to a file named after the table, with the
                // destination's .txt extension, in the destination's folder. The expected text
                // starts with an empty line, then the header, then the rows.
                Assert.Equal("\r\nid,item\r\n1,pen\r\n2,ink\r\n", File.ReadAllText(Path.Combine(box.Folder, "Orders.txt")));
                Assert.Equal("\r\nname\r\nann\r\n", File.ReadAllText(Path.Combine(box.Folder, "Customers.txt")));
                // The single destination name out.txt is only used in single-file mode, so no file
                // of that name is made here.
                Assert.False(File.Exists(destination));
            }
        }

        /// <summary>One file per ticked table: the folder, or the table's file name, changed after the mapping was made.</summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void EachTableGoesToTheFileTheMappingPageLastNamed(bool folder)
        {
            using (var box = new Sandbox())
            {
                var form = WizardFlow.Open(box);
                WizardFlow.FlatFile(form, true, box.File("shop.xml", Orders), enumFileType.XML);
                WizardFlow.FlatFile(form, false, Path.Combine(box.Folder, "out.txt"), enumFileType.Text);
                WizardFlow.ToMapping(box, form);
                var mapping = WizardFlow.Mapping<ctrlFlatDataSourceMapping>(form);
                Ui.Get<RadioButton>(mapping, "rdbMultipleFileMapping").Checked = true;
                Ui.Pump();
                var grid = Ui.Get<UltraGrid>(mapping, "ultraGridMappedTable");
                WizardFlow.ClickCell(grid, 0, "SelectTableColumn");
                // The mapping is made on the way to the summary page.
                Ui.Click(form, "btnNext");
                Ui.Click(form, "btnPrevious");
                string expected = Path.Combine(box.Folder, "Sales.txt");
                // With folder true, the output moves to a new "sub" folder under the table's own
                // name. With folder false, the destination table is renamed to Sales and the
                // output stays in the sandbox folder.
                if (folder)
                {
                    expected = Path.Combine(Directory.CreateDirectory(Path.Combine(box.Folder, "sub")).FullName, "Orders.txt");
                    Ui.Get<TextBox>(mapping, "txtFolderLocation").Text = Path.GetDirectoryName(expected);
                }
                else
                {
                    WizardFlow.EditCell(grid, grid.Rows[0].Cells["DestinationTableColumn"], "Sales");
                }
                WizardFlow.RunImport(box, form, WizardFlow.ToImport(form));

                // Filters to the two candidate names across all subfolders. A stale Orders.txt
                // left beside Sales.txt, or in the old folder, would make the list longer than the
                // expected one entry.
                Assert.Equal(new[] { expected }, Directory.GetFiles(box.Folder, "*.txt", SearchOption.AllDirectories).Where(f => f.EndsWith("Orders.txt") || f.EndsWith("Sales.txt")));
            }
        }

        /// <summary>A source whose tables cannot be read: the mapping page says why and gives the wizard's buttons back.</summary>
        [Fact]
        public void AnUnreadableSourceIsReportedOnTheMappingPage()
        {
            using (var box = new Sandbox())
            {
                // Starts the wizard without opening a file. The connection info is set straight on
                // globalClass because the binding control reads it when it loads.
                var form = Ui.StartWizard();
                globalClass.sourceConnectionInfo = new structConnectionInfo { dataSourceType = enumDataSource.FlatFileSource, fileType = enumFileType.XML, FilePath = box.File("shop.xml", "not xml") };
                globalClass.destinationConnectionInfo = new structConnectionInfo { dataSourceType = enumDataSource.FlatFileSource, fileType = enumFileType.XML, FilePath = Path.Combine(box.Folder, "new.xml") };
                // Showing the control inside a throwaway form triggers its load, and so the failed
                // read of "not xml". Disposing the form afterwards leaves only the wizard open.
                using (var page = new Form())
                {
                    page.Controls.Add(new ctrlTableBinding());
                    page.Show();
                    Ui.Pump();
                }

                Assert.NotEmpty(box.Dialogs);
                // The wizard's Next button is enabled again after the failed load, rather than
                // left disabled.
                Assert.True(Ui.Get<Button>(form, "btnNext").Enabled);
            }
        }

        /// <summary>
        /// Ticks both XML tables into a new XML file and goes on to the summary page. There,
        /// ctrlShowMappedTable shows one tree node per mapping, named "source -&gt; destination".
        /// </summary>
        [Fact]
        public void SummaryPageListsEachMappingWithItsColumns()
        {
            using (var box = new Sandbox())
            {
                var form = WizardFlow.Open(box);
                WizardFlow.FlatFile(form, true, box.File("shop.xml", Orders), enumFileType.XML);
                WizardFlow.FlatFile(form, false, Path.Combine(box.Folder, "new.xml"), enumFileType.XML);
                WizardFlow.ToMapping(box, form);
                var grid = Ui.Get<UltraGrid>(WizardFlow.Mapping<ctrlTableBinding>(form), "ultraGridMappedTable");
                WizardFlow.ClickCell(grid, 0, "SelectTableColumn");
                WizardFlow.ClickCell(grid, 1, "SelectTableColumn");
                Ui.Click(form, "btnNext");

                Assert.Equal("tbcMappedSummaryTable", Ui.Page(form));
                var summary = Ui.Get<Panel>(form, "pnlMappedTableSummary").Controls.OfType<ctrlShowMappedTable>().Single();
                var tables = Ui.Get<TreeView>(summary, "tvwMappedTable").Nodes.Cast<TreeNode>().ToList();
                Assert.Equal(new[] { "Orders -> Orders", "Customers -> Customers" }, tables.Select(n => n.Text));
                // "Create" appears because new.xml does not exist yet, so its tables are made
                // rather than appended to.
                Assert.Contains("Destination: Create", tables[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                var columns = tables[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Columns").Nodes.Cast<TreeNode>();
                // Columns read from the XML come out as System.String on both sides. Each child
                // node pairs name and type as "name (type) -> name (type)".
                Assert.Equal(new[] { "id (System.String) -> id (System.String)", "item (System.String) -> item (System.String)" }, columns.Select(n => n.Text));
            }
        }

        /// <summary>
        /// A text file into a text file that does not exist yet. The dialog pairs each CSV header
        /// column with a destination column of the same name.
        /// </summary>
        [Fact]
        public void EditMappingOfATextFileIntoANewTextFileShowsTheSourceColumns()
        {
            using (var box = new Sandbox())
            {
                var form = WizardFlow.Open(box);
                WizardFlow.FlatFile(form, true, box.File("orders.csv", "id,item\r\n1,pen\r\n"), enumFileType.Text);
                WizardFlow.FlatFile(form, false, Path.Combine(box.Folder, "out.txt"), enumFileType.Text);
                WizardFlow.ToMapping(box, form);
                var mapping = WizardFlow.Mapping<ctrlFlatDataSourceMapping>(form);

                WizardFlow.InDialog<frmEditFlatFileMapping>(box, () => Ui.Click(mapping, "btnEditMapping"), dialog =>
                {
                    var rows = Ui.Get<UltraGrid>(dialog, "ultraGrid1").Rows.Cast<UltraGridRow>();
                    Assert.Equal(new[] { "id>id", "item>item" }, rows.Select(r => r.Cells["SourceColumn"].Text + ">" + r.Cells["DestinationColumn"].Text));
                });
            }
        }

        /// <summary>
        /// Text into an existing text file, whose columns then change: the saved mapping names
        /// a column the file no longer has, and saving skips that row.
        /// </summary>
        [Fact]
        public void EditMappingSavesWithoutAColumnTheDestinationFileNoLongerHas()
        {
            using (var box = new Sandbox())
            {
                // The destination starts with the same header as the source, so the first dialog
                // opening saves id to id and item to item.
                string destination = box.File("out.txt", "id,item\r\n");
                var form = WizardFlow.Open(box);
                WizardFlow.FlatFile(form, true, box.File("orders.csv", "id,item\r\n1,pen\r\n"), enumFileType.Text);
                WizardFlow.FlatFile(form, false, destination, enumFileType.Text);
                WizardFlow.ToMapping(box, form);
                var mapping = WizardFlow.Mapping<ctrlFlatDataSourceMapping>(form);
                // The dialog is opened and closed with no edits. That stores the default mapping
                // that the second opening later reads back.
                WizardFlow.InDialog<frmEditFlatFileMapping>(box, () => Ui.Click(mapping, "btnEditMapping"), dialog => { });
                // Rewrites the destination header so item is gone and name is new.
                File.WriteAllText(destination, "id,name\r\n");

                WizardFlow.InDialog<frmEditFlatFileMapping>(box, () => Ui.Click(mapping, "btnEditMapping"), dialog =>
                {
                    var grid = Ui.Get<UltraGrid>(dialog, "ultraGrid1");
                    // Row 1 still shows the saved "item" although the file no longer has that
                    // column.
                    Assert.Equal("item", grid.Rows[1].Cells["DestinationColumn"].Text);
                    WizardFlow.EditCell(grid, grid.Rows[0].Cells["DestinationColumn"], "name");
                    Ui.Click(dialog, "btnDone");
                });
                var saved = globalClass.globalMappedTableCollection.Single();
                // Source and destination collections are paired by index. Only id>name remains,
                // because the row naming the missing item column is dropped on save.
                Assert.Equal(new[] { "id>name" }, saved.sourceColumnCollection.Select((c, i) => c.columnName + ">" + saved.destinationColumnCollection[i].columnName));
            }
        }

        /// <summary>
        /// Text into an existing text file with a spare column. After Apply Default, a name picked
        /// and changed again while the list stays open is offered to the other row once more, and
        /// the edited mapping opens again as the user's own, with Apply Default on.
        /// </summary>
        [Fact]
        public void EditsAfterApplyDefaultAreSavedAsTheUsersMapping()
        {
            using (var box = new Sandbox())
            {
                var form = WizardFlow.Open(box);
                WizardFlow.FlatFile(form, true, box.File("orders.csv", "id,item\r\n1,pen\r\n"), enumFileType.Text);
                // The destination has one more column than the source, so "note" stays free for
                // either row.
                WizardFlow.FlatFile(form, false, box.File("out.txt", "id,item,note\r\n"), enumFileType.Text);
                WizardFlow.ToMapping(box, form);
                var mapping = WizardFlow.Mapping<ctrlFlatDataSourceMapping>(form);
                WizardFlow.InDialog<frmEditFlatFileMapping>(box, () => Ui.Click(mapping, "btnEditMapping"), dialog =>
                {
                    var grid = Ui.Get<UltraGrid>(dialog, "ultraGrid1");
                    // Maps item to note before Apply Default. This checks that the later edits
                    // count, not this one.
                    WizardFlow.EditCell(grid, grid.Rows[1].Cells["DestinationColumn"], "note");
                    Ui.Click(dialog, "btnApplyDefault");
                    // Both values are picked while the list stays open: note, then Ignore. After
                    // that, row 1 no longer holds note.
                    WizardFlow.EditCell(grid, grid.Rows[1].Cells["DestinationColumn"], "note", "Ignore");
                    // Activating row 0's destination cell through the grid's Activate method is
                    // what rebuilds that row's value list. The list now offers note again, with
                    // Ignore last.
                    Ui.Call(grid, "Activate", grid.Rows[0], grid.Rows[0].Cells["DestinationColumn"], false);
                    Assert.Equal(new[] { "id", "item", "note", "Ignore" }, grid.Rows[0].Cells["DestinationColumn"].ValueList.ValueListItems.Select(i => i.ToString()));
                    Ui.Click(dialog, "btnDone");
                });

                // Reopening after Done checks that the button is enabled, so the mapping is
                // reloaded as the user's own.
                WizardFlow.InDialog<frmEditFlatFileMapping>(box, () => Ui.Click(mapping, "btnEditMapping"),
                    dialog => Assert.True(Ui.Get<Button>(dialog, "btnApplyDefault").Enabled));
            }
        }

        /// <summary>
        /// An XML table whose second column is mapped to the only column of an existing table,
        /// to drop and re-create it, opens again with its saved mapping.
        /// </summary>
        [Fact]
        public void RecreateMappingOfAShorterExistingTableOpensAgain()
        {
            using (var box = new Sandbox())
            {
                var form = WizardFlow.Open(box);
                // The source table has two columns, id and item. The existing destination table
                // has only item.
                WizardFlow.FlatFile(form, true, box.File("shop.xml", "<Data><Orders><id>1</id><item>pen</item></Orders></Data>"), enumFileType.XML);
                WizardFlow.FlatFile(form, false, box.File("old.xml", "<Data><Orders><item>ink</item></Orders></Data>"), enumFileType.XML);
                WizardFlow.ToMapping(box, form);
                var grid = Ui.Get<UltraGrid>(WizardFlow.Mapping<ctrlTableBinding>(form), "ultraGridMappedTable");
                WizardFlow.ClickCell(grid, 0, "SelectTableColumn");
                WizardFlow.InDialog<frmEditTableMapping>(box, () => WizardFlow.ClickCell(grid, 0, "EditMapping"), dialog =>
                {
                    var columns = Ui.Get<UltraGrid>(dialog, "ultraGridMappedTableInfo");
                    // Row 0 (id) goes to Ignore and row 1 (item) goes to item. The second source
                    // column thus takes the destination's only column.
                    WizardFlow.EditCell(columns, columns.Rows[0].Cells["DestinationColumnName"], "Ignore");
                    WizardFlow.EditCell(columns, columns.Rows[1].Cells["DestinationColumnName"], "item");
                    Ui.Get<CheckBox>(dialog, "chkDropCreateTable").Checked = true;
                    Ui.Click(dialog, "btnDone");
                });
                // The drop-and-re-create choice is stored on the single mapped table when Done is
                // clicked.
                Assert.True(globalClass.globalMappedTableCollection.Single().ReCreateDestinationTableStatus);

                WizardFlow.InDialog<frmEditTableMapping>(box, () => WizardFlow.ClickCell(grid, 0, "EditMapping"), dialog =>
                {
                    var rows = Ui.Get<UltraGrid>(dialog, "ultraGridMappedTableInfo").Rows.Cast<UltraGridRow>();
                    // The reopened dialog shows both source rows with their saved targets. It does
                    // so even though the destination table has fewer columns than the source.
                    Assert.Equal(new[] { "id>Ignore", "item>item" }, rows.Select(r => r.Cells["SourceColumnName"].Text + ">" + r.Cells["DestinationColumnName"].Text));
                });
            }
        }

        /// <summary>
        /// A CSV into an XML file that does not exist yet. The table-mapping dialog pairs each CSV
        /// column with a destination column of the same name.
        /// </summary>
        [Fact]
        public void EditMappingOfATextFileIntoANewXmlTableShowsTheSourceColumns()
        {
            using (var box = new Sandbox())
            {
                var form = WizardFlow.Open(box);
                WizardFlow.FlatFile(form, true, box.File("orders.csv", "id,item\r\n1,pen\r\n"), enumFileType.Text);
                WizardFlow.FlatFile(form, false, Path.Combine(box.Folder, "new.xml"), enumFileType.XML);
                WizardFlow.ToMapping(box, form);
                var grid = Ui.Get<UltraGrid>(WizardFlow.Mapping<ctrlTableBinding>(form), "ultraGridMappedTable");
                WizardFlow.ClickCell(grid, 0, "SelectTableColumn");

                WizardFlow.InDialog<frmEditTableMapping>(box, () => WizardFlow.ClickCell(grid, 0, "EditMapping"), dialog =>
                {
                    var rows = Ui.Get<UltraGrid>(dialog, "ultraGridMappedTableInfo").Rows.Cast<UltraGridRow>();
                    Assert.Equal(new[] { "id>id", "item>item" }, rows.Select(r => r.Cells["SourceColumnName"].Text + ">" + r.Cells["DestinationColumnName"].Text));
                });
            }
        }
    }
}
