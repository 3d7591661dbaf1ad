using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ImportExportUtility.Class;
using ImportExportUtility.Control;
using Infragistics.Win.UltraWinGrid;
using WellaRia.ImportExportWizard;
using WellaRia.ImportExportWizard.Control;
using Xunit;

namespace ImportExportWizard.Tests
{
    /// <summary>Text and XML files as source and destination, set on the connection page.</summary>
    public class FlatFileJobTests
    {
        [Fact]
        public void TextFileIntoNewTextFileUsesEachSidesSeparatorsHeaderAndRowsToSkip()
        {
            using (var box = new Sandbox())
            {
                // Header names holding characters that the data's column names drop.
                string source = box.File("orders.csv", "first_name;order-date;unit.price\r\nnot;a;row\r\nann;2020-01-02;1.5\r\nbob;2020-02-03;2.5\r\n");
                string destination = Path.Combine(box.Folder, "out.txt");
                var form = WizardFlow.Open(box);
                var flat = WizardFlow.FlatFile(form, true, source, enumFileType.Text, enumTextFileSeperator.Semicolon);
                Ui.Get<NumericUpDown>(flat, "numUpDownHeaderRowskip").Value = 1;
                WizardFlow.FlatFile(form, false, destination, enumFileType.Text, enumTextFileSeperator.VerticalBar);
                WizardFlow.ToMapping(box, form);
                WizardFlow.RunImport(box, form, WizardFlow.ToImport(form));

                Assert.Equal("\r\nfirstname|orderdate|unitprice\r\nann|2020-01-02|1.5\r\nbob|2020-02-03|2.5\r\n", File.ReadAllText(destination));
            }
        }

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

                WizardFlow.InDialog<frmAdvanced>(box, () => Ui.Get<Button>(flat, "btnAdvance").PerformClick(), dialog =>
                {
                    var preview = Ui.Get<UltraGrid>(dialog, "ultraGridTextPreview");
                    Assert.Equal(50, preview.Rows.Count);
                    Assert.Equal("1", preview.Rows[0].Cells["id"].Text);

                    Ui.Get<NumericUpDown>(dialog, "numUpDownHeaderRowskip").Value = 150;
                    Ui.Click(dialog, "btnRefresh");
                    Assert.Equal(10, preview.Rows.Count);
                    Assert.Equal("151", preview.Rows[0].Cells["id"].Text);
                    Ui.Click(dialog, "btnDone");
                });

                Assert.Equal(150, Ui.Get<NumericUpDown>(flat, "numUpDownHeaderRowskip").Value);
            }
        }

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
                WizardFlow.ClickCell(Ui.Get<UltraGrid>(WizardFlow.Mapping<ctrlTableBinding>(form), "ultraGridMappedTable"), 0, "SelectTableColumn");
                WizardFlow.RunImport(box, form, WizardFlow.ToImport(form));

                var result = new DataSet();
                result.ReadXml(destination);
                Assert.Equal(new[] { "cap", "ink", "pen" }, result.Tables["Orders"].Rows.Cast<DataRow>().Select(r => (string)r["item"]).OrderBy(s => s));
                Assert.Equal("ann", result.Tables["Customers"].Rows[0]["name"]);
            }
        }
    }
}
