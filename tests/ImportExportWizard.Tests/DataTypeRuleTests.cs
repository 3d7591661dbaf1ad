/*
 * Drives the wizard's column-mapping code through its dialogs and static helpers and checks the
 * results. The dialog tests build orders.csv (Id, Name, Note) as a flat-file source with SQL
 * Server as the destination and take its default mapping. They then show frmEditTableMapping or
 * frmManageConstraint, edit grid cells, and read back what was saved in globalClass. The theory
 * tests pass type pairs written as text to the rating, new-table and schema conversions; Column
 * parses that text. Those conversions take the source and destination kinds from globalClass, so
 * each helper sets them before calling, and every test runs inside a Sandbox whose Dialogs gathers
 * the messages shown.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ImportExportUtility.Class;
using Infragistics.Win.UltraWinGrid;
using WellaRia.ImportExportWizard;
using WellaRia.ImportExportWizard.Class;
using WellaRia.ImportExportWizard.CompareDataTypeInfo;
using Xunit;

namespace ImportExportWizard.Tests
{
    /// <summary>
    /// Job 8: the edit column mapping dialog, and the data type rules it and the new-table
    /// mapping rest on, for each destination kind.
    /// </summary>
    public class DataTypeRuleTests
    {
        /// <summary>
        /// The default mapping of a new table pairs each csv column with a destination column of
        /// the same name, and all three come out typed text. Flat-file string columns become text
        /// in a new SQL Server table, as NewSqlServerColumnTypes also expects.
        /// </summary>
        [Fact]
        public void EditColumnMappingSavesTheEditedTypeAndDropsIgnoredColumns()
        {
            using (var box = new Sandbox())
            {
                var form = OpenEditMapping(box);
                var grid = Ui.Get<UltraGrid>(form, "ultraGridMappedTableInfo");
                Assert.Equal(new[] { "Id|Id|text", "Name|Name|text", "Note|Note|text" },
                    grid.Rows.Cast<UltraGridRow>().Select(r => r.Cells["SourceColumnName"].Text + "|" + r.Cells["DestinationColumnName"].Text + "|" + r.Cells["DataType"].Text));
                Assert.Equal("This column is successfully mapped", grid.Rows[0].Cells["Status"].ToolTipText);

                // Only the edited rows change: row 0 gets int and keeps its mapped status, while
                // row 2 goes to Ignore and its Status tooltip switches to the unmapped message.
                WizardFlow.EditCell(grid, grid.Rows[0].Cells["DataType"], "int");
                WizardFlow.EditCell(grid, grid.Rows[2].Cells["DestinationColumnName"], "Ignore");
                Assert.Equal("You did not mapped this column.", grid.Rows[2].Cells["Status"].ToolTipText);

                // Answer is set before the click that saves, so any yes/no question asked on the
                // way gets Yes.
                box.Answer = DialogResult.Yes;
                Ui.Click(form, "btnDone");
                // Single means saving leaves exactly one mapped table. The ignored Note row is
                // dropped from both the source and the destination collections, and the rest stay
                // paired by position: Id with Id int, Name with Name text.
                var saved = globalClass.globalMappedTableCollection.Single();
                Assert.Equal(new[] { "Id", "Name" }, saved.sourceColumnCollection.Select(c => c.columnName));
                Assert.Equal(new[] { "Id int", "Name text" }, saved.destinationColumnCollection.Select(c => c.columnName + " " + c.dataTypeName));
                // Either outcome counts as closed, whether Done disposes the form or only hides
                // it.
                Assert.True(form.IsDisposed || !form.Visible);
            }
        }

        /// <summary>
        /// Apply Default, then edits on a new table: a name picked and changed again while the list
        /// stays open is offered to other rows once more; on a row whose typed name has no entry,
        /// the precision typed is copied into the scale and saving reports the row as left out;
        /// the mapping opens again as the user's own, with Apply Default on.
        /// </summary>
        [Fact]
        public void EditsAfterApplyDefaultAreSavedAsTheUsersMapping()
        {
            // The order matters here. Row 2 is ignored before Apply Default, and Apply Default
            // runs with Yes already set as the reply, so the edits that follow are made on the
            // mapping it restores.
            using (var box = new Sandbox())
            {
                var form = OpenEditMapping(box);
                var grid = Ui.Get<UltraGrid>(form, "ultraGridMappedTableInfo");
                box.Answer = DialogResult.Yes;
                WizardFlow.EditCell(grid, grid.Rows[2].Cells["DestinationColumnName"], "Ignore");
                Ui.Click(form, "btnApplyDefault");

                WizardFlow.EditCell(grid, grid.Rows[2].Cells["DestinationColumnName"], "Ignore");
                // Row 1 first takes Note and then goes to Ignore while its list is still open. Row
                // 2 is also Ignore, so no row holds a name any more, and row 0's list must offer
                // all of Id, Name and Note again.
                WizardFlow.EditCell(grid, grid.Rows[1].Cells["DestinationColumnName"], "Note", "Ignore");
                Ui.Call(grid, "Activate", grid.Rows[0], grid.Rows[0].Cells["DestinationColumnName"], false);
                Assert.Equal(new[] { "Id", "Name", "Note", "Ignore" }, grid.Rows[0].Cells["DestinationColumnName"].ValueList.ValueListItems.Select(i => i.ToString()));

                // Remark is typed rather than picked, and it is not among Id, Name and Note, so
                // row 2 has no destination entry. With decimal and a precision of 10, the Scale
                // cell shows 10 as well.
                WizardFlow.EditCell(grid, grid.Rows[2].Cells["DestinationColumnName"], "Remark");
                WizardFlow.EditCell(grid, grid.Rows[2].Cells["DataType"], "decimal");
                WizardFlow.EditCell(grid, grid.Rows[2].Cells["Precision"], "10");
                Assert.Equal("10 10", grid.Rows[2].Cells["Precision"].Text + " " + grid.Rows[2].Cells["Scale"].Text);
                // At save, row 2, the row whose source is Note, is reported as left out. Row 1 is
                // ignored, so the saved destination holds Id alone.
                Ui.Click(form, "btnDone");
                Assert.Contains(box.Dialogs, d => d.StartsWith("Note column is left out of the saved mapping"));
                var saved = globalClass.globalMappedTableCollection.Single();
                Assert.Equal(new[] { "Id" }, saved.destinationColumnCollection.Select(c => c.columnName));
                // A fresh dialog on the saved structure checks what was stored, not the state of
                // the first form.
                var again = new frmEditTableMapping(saved, globalClass.list);
                again.Show();
                Ui.Pump();
                Assert.True(Ui.Get<Button>(again, "btnApplyDefault").Enabled);
            }
        }

        /// <summary>
        /// A name typed on an ignored row of a new table has no destination entry; managing the
        /// constraints then refreshes the rows without failing on it.
        /// </summary>
        [Fact]
        public void ManagingConstraintsKeepsARowWhoseTypedNameHasNoEntry()
        {
            // Ignore is set before Remark, so Remark is typed on a row that was ignored. That
            // gives it no destination entry, which is the case the constraint refresh must
            // survive.
            using (var box = new Sandbox())
            {
                var form = OpenEditMapping(box);
                var grid = Ui.Get<UltraGrid>(form, "ultraGridMappedTableInfo");
                WizardFlow.EditCell(grid, grid.Rows[2].Cells["DestinationColumnName"], "Ignore");
                WizardFlow.EditCell(grid, grid.Rows[2].Cells["DestinationColumnName"], "Remark");

                box.Answer = DialogResult.Yes;
                // InDialog opens the constraint dialog by clicking btnManageConstraint and then
                // runs the dialog's validating handler, called by name, with a CancelEventArgs
                // left uncancelled.
                WizardFlow.InDialog<frmManageConstraint>(box, () => Ui.Click(form, "btnManageConstraint"),
                    dialog => Ui.Call(dialog, "pnlCheckBoxContainer_Validating", null, new CancelEventArgs()));
                // After the refresh the grid still shows Remark on row 2 next to the mapped Id and
                // Name.
                Assert.Equal(new[] { "Id", "Name", "Remark" }, grid.Rows.Cast<UltraGridRow>().Select(r => r.Cells["DestinationColumnName"].Text));
            }
        }

        /// <summary>
        /// The constraint dialog on a table whose Id is its key: Code becomes a second key column
        /// and the identity, whose seed box takes no number other than digits, such as ½, and may
        /// not be left empty.
        /// </summary>
        [Fact]
        public void ConstraintDialogAsksForTheSeedAndCountsTheTablesOwnKey()
        {
            // The dialog reads the destination kind and its columns from globalClass, so these are
            // set before it is built. Id is already a primary key, which is what makes Code a
            // second key column.
            using (var box = new Sandbox())
            {
                globalClass.destinationConnectionInfo = new structConnectionInfo { dataSourceType = enumDataSource.SqlServer };
                globalClass.lstDestinationColumnCollection = new List<structDataTypeInfo>
                {
                    new structDataTypeInfo { columnName = "Id", dataTypeName = "int", isPrimaryKey = true },
                    new structDataTypeInfo { columnName = "Code", dataTypeName = "int" },
                };
                var dialog = new frmManageConstraint(new structMappedTableInfo { destinationTableName = "orders" });
                dialog.Show();
                Ui.Pump();
                Ui.Get<ListBox>(dialog, "listBoxColumn").SelectedItem = "Code";
                foreach (string check in new[] { "chkPrimaryKey", "chkIdentityKey" })
                {
                    // MouseDown is raised before Checked is set, as a real click would order them;
                    // the handler is reached by name with a left-button, single-click
                    // MouseEventArgs.
                    Ui.Call(dialog, check + "_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
                    Ui.Get<CheckBox>(dialog, check).Checked = true;
                }
                var seed = Ui.Get<TextBox>(dialog, "txtSeed");
                var half = new KeyPressEventArgs('½');
                // OnKeyPress is the protected Control method that raises KeyPress, so the seed
                // box's key handlers see the character as if it had been typed; Handled true means
                // it was refused.
                Ui.Call(seed, "OnKeyPress", half);
                Assert.True(half.Handled);
                seed.Text = "";
                var leave = new CancelEventArgs();
                // An empty seed cancels validation and shows exactly the message the next assert
                // looks for.
                Ui.Call(dialog, "pnlCheckBoxContainer_Validating", null, leave);
                Assert.True(leave.Cancel);
                Assert.Contains("Seed value can not be empty.", box.Dialogs);

                // With seed 5 the same validation passes. Apply then runs with Yes as the reply to
                // any question.
                seed.Text = "5";
                Ui.Call(dialog, "pnlCheckBoxContainer_Validating", null, new CancelEventArgs());
                box.Answer = DialogResult.Yes;
                Ui.Click(dialog, "btnApply");
                // Code added as a key next to the existing Id key makes the key composite.
                // IdentityInfo [5, 1] pairs the typed seed with an increment of 1, which the test
                // never types.
                Assert.True(dialog.currentMappedTable.ContainsCompositeKey);
                Assert.Equal(new[] { 5, 1 }, globalClass.lstDestinationColumnCollection[1].IdentityInfo);
            }
        }

        /// <summary>
        /// Both sides are SQL Server. For decimal and numeric pairs the expected ratings fit a
        /// check of integer digits (precision minus scale) and of scale. 10,2 into 18,4 keeps its 8
        /// integer digits within 14 and its scale 2 within 4, so Success; into 10,4 the integer
        /// digits fall to 6, a Warning; into 12,1 the scale shrinks, a Warning. For text targets,
        /// int's widest value -2147483648 has 11 characters, so varchar(11) succeeds and
        /// varchar(10) warns. smallint's widest, -32768, needs 6.
        /// </summary>
        [Theory]
        [InlineData("varchar(50)", "varchar(50)", enumMessageType.Success)]
        [InlineData("varchar(50)", "varchar(20)", enumMessageType.Warning)]
        [InlineData("decimal(10,2)", "decimal(18,4)", enumMessageType.Success)]
        [InlineData("numeric(10,2)", "numeric(18,4)", enumMessageType.Success)]
        [InlineData("decimal(10,2)", "decimal(10,4)", enumMessageType.Warning)]
        [InlineData("decimal(10,2)", "numeric(12,2)", enumMessageType.Success)]
        [InlineData("decimal(10,2)", "numeric(12,1)", enumMessageType.Warning)]
        [InlineData("decimal(10,2)", "numeric(10,4)", enumMessageType.Warning)]
        [InlineData("int(10,0)", "numeric(12,2)", enumMessageType.Success)]
        [InlineData("int(10,0)", "numeric(10,2)", enumMessageType.Warning)]
        [InlineData("money(19,4)", "decimal(19,6)", enumMessageType.Warning)]
        [InlineData("nvarchar(40)", "char(39)", enumMessageType.Warning)]
        [InlineData("nvarchar(40)", "ntext", enumMessageType.Success)]
        [InlineData("nvarchar(40)", "datetime", enumMessageType.Error)]
        [InlineData("int", "varchar(11)", enumMessageType.Success)]
        [InlineData("int", "varchar(10)", enumMessageType.Warning)]
        [InlineData("smallint", "varchar(6)", enumMessageType.Success)]
        [InlineData("smallint", "varchar(5)", enumMessageType.Warning)]
        [InlineData("bigint", "int", enumMessageType.Warning)]
        [InlineData("bit", "int", enumMessageType.Success)]
        [InlineData("datetime", "date", enumMessageType.Warning)]
        [InlineData("uniqueidentifier", "nvarchar(40)", enumMessageType.Success)]
        [InlineData("uniqueidentifier", "char(36)", enumMessageType.Warning)]
        [InlineData("uniqueidentifier", "varchar(20)", enumMessageType.Error)]
        public void SqlServerIntoSqlServerRules(string source, string destination, enumMessageType expected)
        {
            using (new Sandbox())
            {
                Assert.Equal(expected, Rate(enumDataSource.SqlServer, enumDataSource.SqlServer, source, destination));
            }
        }

        /// <summary>
        /// Access and Excel in every combination. The varchar(50) into VARCHAR(100) row expects
        /// Success, so type names must match without regard to case. long behaves like SQL Server
        /// int against text, with 11 characters as the threshold.
        /// </summary>
        [Theory]
        [InlineData(enumDataSource.Access, enumDataSource.Access, "varchar(100)", "varchar(50)", enumMessageType.Warning)]
        [InlineData(enumDataSource.Access, enumDataSource.Access, "varchar(50)", "VARCHAR(100)", enumMessageType.Success)]
        [InlineData(enumDataSource.Access, enumDataSource.Access, "longtext", "byte", enumMessageType.Error)]
        [InlineData(enumDataSource.Access, enumDataSource.Access, "long", "varchar(10)", enumMessageType.Warning)]
        [InlineData(enumDataSource.Access, enumDataSource.Access, "long", "varchar(11)", enumMessageType.Success)]
        [InlineData(enumDataSource.Access, enumDataSource.Access, "bit", "varchar(1)", enumMessageType.Error)]
        [InlineData(enumDataSource.Access, enumDataSource.Access, "guid", "varchar(36)", enumMessageType.Warning)]
        [InlineData(enumDataSource.Access, enumDataSource.Access, "bigbinary", "varbinary", enumMessageType.Warning)]
        [InlineData(enumDataSource.Excel, enumDataSource.Excel, "longtext", "varchar(10)", enumMessageType.Warning)]
        [InlineData(enumDataSource.Excel, enumDataSource.Access, "double", "currency", enumMessageType.Warning)]
        [InlineData(enumDataSource.Access, enumDataSource.Excel, "varchar(100)", "varchar(50)", enumMessageType.Warning)]
        public void AccessAndExcelIntoAccessAndExcelRules(enumDataSource from, enumDataSource to, string source, string destination, enumMessageType expected)
        {
            using (new Sandbox())
            {
                Assert.Equal(expected, Rate(from, to, source, destination));
            }
        }

        /// <summary>
        /// SQL Server columns into Access or Excel. decimal(10,2) and numeric(10,2) into long are
        /// expected to rate differently: Error and Warning.
        /// </summary>
        [Theory]
        [InlineData(enumDataSource.Access, "nvarchar(255)", "varchar(255)", enumMessageType.Success)]
        [InlineData(enumDataSource.Access, "nvarchar(255)", "varchar(100)", enumMessageType.Warning)]
        [InlineData(enumDataSource.Excel, "nvarchar(300)", "longtext", enumMessageType.Success)]
        [InlineData(enumDataSource.Access, "text", "varchar(255)", enumMessageType.Warning)]
        [InlineData(enumDataSource.Access, "decimal(10,2)", "long", enumMessageType.Error)]
        [InlineData(enumDataSource.Access, "numeric(10,2)", "long", enumMessageType.Warning)]
        [InlineData(enumDataSource.Excel, "datetime2", "datetime", enumMessageType.Success)]
        [InlineData(enumDataSource.Excel, "time", "datetime", enumMessageType.Warning)]
        [InlineData(enumDataSource.Access, "timestamp", "longtext", enumMessageType.Error)]
        [InlineData(enumDataSource.Access, "bit", "varchar(1)", enumMessageType.Success)]
        [InlineData(enumDataSource.Excel, "uniqueidentifier", "varchar(30)", enumMessageType.Warning)]
        public void SqlServerIntoAccessAndExcelRules(enumDataSource to, string source, string destination, enumMessageType expected)
        {
            using (new Sandbox())
            {
                Assert.Equal(expected, Rate(enumDataSource.SqlServer, to, source, destination));
            }
        }

        /// <summary>
        /// Access or Excel columns into SQL Server. varchar(50) into nvarchar(50) warns while
        /// nvarchar(51) succeeds, so the length must be strictly greater.
        /// </summary>
        [Theory]
        [InlineData(enumDataSource.Access, "varchar(50)", "nvarchar(50)", enumMessageType.Warning)]
        [InlineData(enumDataSource.Access, "varchar(50)", "nvarchar(51)", enumMessageType.Success)]
        [InlineData(enumDataSource.Excel, "long", "int", enumMessageType.Success)]
        [InlineData(enumDataSource.Excel, "long", "smallint", enumMessageType.Warning)]
        [InlineData(enumDataSource.Access, "datetime", "date", enumMessageType.Error)]
        [InlineData(enumDataSource.Access, "bit", "image", enumMessageType.Success)]
        [InlineData(enumDataSource.Access, "memo", "ntext", enumMessageType.Error)]
        [InlineData(enumDataSource.Excel, "currency", "money", enumMessageType.Success)]
        [InlineData(enumDataSource.Access, "decimal(10,2)", "decimal(10,4)", enumMessageType.Warning)]
        public void AccessAndExcelIntoSqlServerRules(enumDataSource from, string source, string destination, enumMessageType expected)
        {
            using (new Sandbox())
            {
                Assert.Equal(expected, Rate(from, enumDataSource.SqlServer, source, destination));
            }
        }

        /// <summary>Which SQL Server column types may hold an identity, and the 900-byte limit of a key.</summary>
        [Theory]
        [InlineData("int", 0, true, true)]
        [InlineData("decimal", 0, true, true)]
        [InlineData("money", 0, false, true)]
        [InlineData("float", 0, false, true)]
        [InlineData("real", 0, false, true)]
        [InlineData("char", 900, false, true)]
        [InlineData("binary", 900, false, true)]
        [InlineData("varchar", 900, false, true)]
        [InlineData("char", 901, false, false)]
        public void SqlServerIdentityAndKeyColumnTypes(string type, int length, bool identity, bool key)
        {
            // These checks are static and read no globalClass state, so no Sandbox is opened. The
            // out message is expected empty when a key is allowed and to hold the 900-byte text
            // otherwise. char at 900 passes and at 901 fails.
            string message;
            Assert.Equal(identity, CheckConstraintUtility.IsValidIdentityDataType_SqlServer(type));
            Assert.Equal(key, CheckConstraintUtility.IsValidUniqueDataType_SqlServer(type, length, out message));
            Assert.Equal(key ? "" : "You can not create primary key or unique key on char datatype as length is greater than 900.", message);
        }

        /// <summary>An Access or Excel double column finds an existing SQL Server float column, as a single finds a real one.</summary>
        [Theory]
        [InlineData("double", "B")]
        [InlineData("single", "C")]
        public void AccessColumnFindsItsExistingSqlServerColumn(string source, string expected)
        {
            using (new Sandbox())
            {
                // The source kind is set to Access first, so the lookup treats double and single
                // as Access types.
                globalClass.sourceConnectionInfo = new structConnectionInfo { dataSourceType = enumDataSource.Access };
                var destination = new List<structDataTypeInfo> { Column("int", "A"), Column("float", "B"), Column("real", "C") };
                List<string> used = null;
                // The used-names list is passed as null and the test still expects a match. The
                // result is an object holding a boxed structDataTypeInfo, or null when no column
                // is found.
                object found = new MappedColumnRetrivalUtility().GetSqlServerMappedColumn(Column(source), destination, ref used);
                Assert.Equal(expected, found == null ? null : ((structDataTypeInfo)found).columnName);
            }
        }

        /// <summary>
        /// A new SQL Server table for orders.csv (Id, Name, Note) while a project file is open: the
        /// file's columns for the table, paired in order, or the converted source columns when the
        /// file does not list the table.
        /// </summary>
        [Theory]
        [InlineData("other", "Id,Name,Note", "Id text,Name text,Note text")]
        [InlineData("orders", "Id,Name", "Id int,Name int")]
        public void NewTableTakesItsColumnsFromTheProjectFile(string table, string sourceColumns, string destinationColumns)
        {
            // The project file lists only orders, with int columns Id and Name. For table "other"
            // nothing is listed, so all three csv columns come through converted to text. For
            // "orders" the file's two columns are paired in order with the first two csv columns,
            // Note is left off, and both take the file's int type.
            using (var box = new Sandbox())
            {
                structMappedTableInfo mapped;
                Assert.True(MapWithProjectFile(box, "<Destination>" + ProjectTable(table, "4", "Id", "Name") + "</Destination>", out mapped));
                Assert.Equal(sourceColumns, string.Join(",", mapped.sourceColumnCollection.Select(c => c.columnName)));
                Assert.Equal(destinationColumns, string.Join(",", mapped.destinationColumnCollection.Select(c => c.columnName + " " + c.dataTypeName)));
                Assert.Empty(box.Dialogs);
            }
        }

        /// <summary>A project file that cannot be read, or a column entry in it that cannot, is shown and maps nothing.</summary>
        [Theory]
        [InlineData("not a project")]
        [InlineData("<Connections />")]
        [InlineData("<Destination>orders-x</Destination>")]
        public void ProjectFileThatCannotBeReadStopsTheMapping(string content)
        {
            // The cases differ in which part cannot be read: the first is not XML at all, the
            // second has no Destination node, and the third has a Length of x on its orders
            // column. Each case is expected to show exactly one message, return false and leave
            // destinationColumnCollection null.
            using (var box = new Sandbox())
            {
                structMappedTableInfo mapped;
                // Replace changes only the third case, the one containing orders-x; the other
                // contents pass through unchanged.
                Assert.False(MapWithProjectFile(box, content.Replace("orders-x", ProjectTable("orders", "x", "Id")), out mapped));
                Assert.Single(box.Dialogs);
                Assert.Null(mapped.destinationColumnCollection);
            }
        }

        /// <summary>The column types a new Access or Excel table gets from SQL Server and flat file columns.</summary>
        [Theory]
        [InlineData(enumDataSource.SqlServer, enumDataSource.Access, "nvarchar(255)", "varchar", 255)]
        [InlineData(enumDataSource.SqlServer, enumDataSource.Access, "nvarchar(256)", "longtext", 256)]
        [InlineData(enumDataSource.SqlServer, enumDataSource.Access, "varchar(-1)", "longtext", -1)]
        [InlineData(enumDataSource.SqlServer, enumDataSource.Excel, "nvarchar(-1)", "longtext", -1)]
        [InlineData(enumDataSource.SqlServer, enumDataSource.Access, "bigint", "long", 0)]
        [InlineData(enumDataSource.SqlServer, enumDataSource.Excel, "smallmoney", "currency", 0)]
        [InlineData(enumDataSource.SqlServer, enumDataSource.Access, "datetimeoffset", "datetime", 0)]
        [InlineData(enumDataSource.SqlServer, enumDataSource.Access, "timestamp", "longtext", 0)]
        [InlineData(enumDataSource.SqlServer, enumDataSource.Excel, "uniqueidentifier", "guid", 0)]
        [InlineData(enumDataSource.SqlServer, enumDataSource.Access, "varbinary(-1)", "longbinary", -1)]
        [InlineData(enumDataSource.SqlServer, enumDataSource.Access, "xml", "longtext", 0)]
        [InlineData(enumDataSource.FlatFileSource, enumDataSource.Excel, "string(255)", "longtext", 255)]
        public void NewAccessAndExcelColumnTypes(enumDataSource from, enumDataSource to, string source, string expectedType, int expectedLength)
        {
            // Length is read back together with the type. Types written without brackets keep
            // Column's default length of 0, and -1 is passed through unchanged, as in varchar(-1)
            // giving longtext -1. 255 characters stays varchar while 256 becomes longtext.
            using (new Sandbox())
            {
                structDataTypeInfo column = NewTableColumn(from, to, source);
                Assert.Equal(expectedType + " " + expectedLength, column.dataTypeName + " " + column.length);
            }
        }

        /// <summary>The column types a new SQL Server table gets from Access, Excel and flat file columns.</summary>
        [Theory]
        [InlineData(enumDataSource.Access, "varchar(50)", "nvarchar")]
        [InlineData(enumDataSource.Access, "longtext", "ntext")]
        [InlineData(enumDataSource.Excel, "byte", "tinyint")]
        [InlineData(enumDataSource.Access, "long", "int")]
        [InlineData(enumDataSource.Excel, "currency", "money")]
        [InlineData(enumDataSource.Access, "guid", "uniqueidentifier")]
        [InlineData(enumDataSource.Access, "bigbinary", "binary")]
        [InlineData(enumDataSource.Access, "longbinary", "image")]
        [InlineData(enumDataSource.Excel, "object", "sql_variant")]
        [InlineData(enumDataSource.FlatFileSource, "string(255)", "text")]
        public void NewSqlServerColumnTypes(enumDataSource from, string source, string expectedType)
        {
            using (new Sandbox())
            {
                Assert.Equal(expectedType, NewTableColumn(from, enumDataSource.SqlServer, source).dataTypeName);
            }
        }

        /// <summary>The Access and Excel type names read from an OLE DB schema's .NET types.</summary>
        [Theory]
        [InlineData("System.String", 256, "longtext")]
        [InlineData("System.String", 255, "varchar")]
        [InlineData("System.Int16", -1, "short")]
        [InlineData("System.Int64", -1, "long")]
        [InlineData("System.Decimal", -1, "currency")]
        [InlineData("System.Boolean", -1, "bit")]
        [InlineData("System.Byte[]", -1, "longbinary")]
        [InlineData("System.Object", -1, "")]
        public void AccessAndExcelSchemaTypes(string netType, int size, string expected)
        {
            // A string's size decides varchar at 255 against longtext at 256; non-string types
            // pass -1 as the size.
            using (new Sandbox())
            {
                Assert.Equal(expected, DataTypeCollectionUtility.ConvertADOToJetDataType(netType, size));
            }
        }

        /// <summary>
        /// ComapreDataType takes no source or destination kind, so both are set in globalClass
        /// first. The two columns both get the name C, so only their types and sizes differ.
        /// </summary>
        private static enumMessageType Rate(enumDataSource from, enumDataSource to, string source, string destination)
        {
            globalClass.sourceConnectionInfo = new structConnectionInfo { dataSourceType = from };
            globalClass.destinationConnectionInfo = new structConnectionInfo { dataSourceType = to };
            enumMessageType rating;
            ColumnMappingClassInfo.ComapreDataType(Column(source), Column(destination), out rating);
            return rating;
        }

        /// <summary>
        /// Content starting with &lt; is wrapped in a TableMapping root. Other content is written
        /// unchanged, which is how "not a project" stays non-XML.
        /// </summary>
        private static bool MapWithProjectFile(Sandbox box, string content, out structMappedTableInfo mapped)
        {
            // OrdersIntoSqlServer sets the connection kinds and creates orders.csv before
            // globalClass.Filename points at the project file. mappDefaultMapping is then called
            // with null as its second argument.
            mapped = OrdersIntoSqlServer(box);
            globalClass.Filename = box.File("project.mie", content.StartsWith("<") ? "<TableMapping>" + content + "</TableMapping>" : content);
            return ColumnMappingClassInfo.mappDefaultMapping(ref mapped, null);
        }

        /// <summary>orders.csv (Id, Name, Note) as the source and SQL Server as the destination; its table, unmapped.</summary>
        private static structMappedTableInfo OrdersIntoSqlServer(Sandbox box)
        {
            // The header row gives the column names because IsFirstRowColumnName is set, and the
            // \r\n line ends match the CRLF row separator. The single data row is all the file
            // holds.
            string csv = box.File("orders.csv", "Id,Name,Note\r\n1,Ann,x\r\n");
            globalClass.sourceConnectionInfo = new structConnectionInfo { dataSourceType = enumDataSource.FlatFileSource, fileType = enumFileType.Text, FilePath = csv, IsFirstRowColumnName = true, RowSeperator = enumTextFileSeperator.CRLF, ColumnSeperator = enumTextFileSeperator.Comma };
            globalClass.destinationConnectionInfo = new structConnectionInfo { dataSourceType = enumDataSource.SqlServer };
            // No column collections are set, which is why a mapping that fails leaves
            // destinationColumnCollection null.
            return new structMappedTableInfo { sourceTableName = "orders.csv", destinationTableName = "orders" };
        }

        /// <summary>The edit column mapping dialog, shown, for orders.csv's default mapping into a new SQL Server table.</summary>
        private static frmEditTableMapping OpenEditMapping(Sandbox box)
        {
            var mapped = OrdersIntoSqlServer(box);
            // Editing starts from a successful default mapping, and the dialog is shown and pumped
            // before any test reads its grid.
            Assert.True(ColumnMappingClassInfo.mappDefaultMapping(ref mapped, null));
            var form = new frmEditTableMapping(mapped, globalClass.list);
            form.Show();
            Ui.Pump();
            return form;
        }

        /// <summary>A table's entry in a project file's Destination node, with int columns of the given length.</summary>
        private static string ProjectTable(string table, string length, params string[] columns)
        {
            // Every column is a nullable int with precision 10, scale 0 and no identity or key
            // flags. Length is inserted as text, so a value such as x yields an entry that cannot
            // be read.
            return "<DestinationTableName xmlns=\"" + table + "\"><ColumnInfo>" + string.Concat(columns.Select(c => "<Column><ColumnName>" + c + "</ColumnName><DataType>int</DataType><Length>" + length
                + "</Length><AllowDBNull>True</AllowDBNull><NumericPrecision>10</NumericPrecision><NumericScale>0</NumericScale><IsIdentity>False</IsIdentity><IsPrimaryKey>False</IsPrimaryKey><IsUniqueKey>False</IsUniqueKey></Column>")) + "</ColumnInfo></DestinationTableName>";
        }

        /// <summary>
        /// The source kind goes through globalClass and the destination kind through the argument.
        /// The new table is named T, the error text is not checked, and the single column must keep
        /// the name C.
        /// </summary>
        private static structDataTypeInfo NewTableColumn(enumDataSource from, enumDataSource to, string source)
        {
            globalClass.sourceConnectionInfo = new structConnectionInfo { dataSourceType = from };
            string error;
            var columns = ConnectionFactory.GetSchemaCollection_TableNotExists(new structConnectionInfo { dataSourceType = to }, "T", new List<structDataTypeInfo> { Column(source) }, out error);
            Assert.Equal("C", columns.Single().columnName);
            return columns[0];
        }

        /// <summary>A column from text such as "nvarchar(40)" (length) or "decimal(10,2)" (precision, scale).</summary>
        internal static structDataTypeInfo Column(string text, string name = "C")
        {
            // For decimal(10,2), group 1 is decimal, group 2 is 10 and group 3 is 2, giving
            // precision 10, scale 2 and length 0. For nvarchar(40) only group 2 matches, giving
            // length 40. For int neither matches. The -? lets varchar(-1) give length -1, and
            // int(10,0) sets precision and scale on an int. Every column allows nulls.
            Match match = Regex.Match(text, @"^(\w+)(?:\((-?\d+)(?:,(\d+))?\))?$");
            var column = new structDataTypeInfo { columnName = name, dataTypeName = match.Groups[1].Value, allowDBNull = true };
            if (match.Groups[3].Success)
            {
                column.numericPrecesion = int.Parse(match.Groups[2].Value);
                column.numericScale = int.Parse(match.Groups[3].Value);
            }
            else if (match.Groups[2].Success)
            {
                column.length = int.Parse(match.Groups[2].Value);
            }
            return column;
        }
    }
}
