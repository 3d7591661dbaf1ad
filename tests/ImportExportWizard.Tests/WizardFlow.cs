using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using ImportExportUtility.Class;
using ImportExportUtility.Control;
using Infragistics.Win.UltraWinGrid;
using WellaRia.ImportExportWizard;
using WellaRia.ImportExportWizard.Control;
using Xunit;

namespace ImportExportWizard.Tests
{
    /// <summary>
    /// Steps of the wizard as a user takes them with flat text and XML files: the connection page's
    /// file fields, the mapping grids, the import page's start, and a dialog held open while a test
    /// works in it.
    /// </summary>
    internal static class WizardFlow
    {
        /// <summary>Starts the wizard and moves to the connection page, with stored settings kept in the sandbox.</summary>
        internal static frmMain Open(Sandbox box)
        {
            frmMain form = Ui.StartWizard();
            Ui.Click(form, "btnNext");
            return form;
        }

        /// <summary>
        /// Picks FlatFileSource on one side of the connection page and fills the file fields: rows
        /// end in CR LF and the first row holds the column names.
        /// </summary>
        internal static ctrlFlatFileSource FlatFile(frmMain form, bool source, string path, enumFileType type,
            enumTextFileSeperator column = enumTextFileSeperator.Comma)
        {
            ctrlConnectionControl side = Ui.Get<ctrlConnectionControl>(form, source ? "ctrlSourceConnectionInfo" : "ctrlDestinationConnectionInfo");
            Ui.Get<ComboBox>(side, "cmbSelectDataSourceType").SelectedValue = enumDataSource.FlatFileSource;
            Ui.Pump();
            ctrlFlatFileSource flat = Ui.Get<ctrlFlatFileSource>(side, "flatFileSource");
            Ui.Get<TextBox>(flat, "txtFileName").Text = path;
            Ui.Get<ComboBox>(flat, "cmbFileType").SelectedValue = type;
            Ui.Get<ComboBox>(flat, "cmbRowSeperator").SelectedValue = enumTextFileSeperator.CRLF;
            Ui.Get<ComboBox>(flat, "cmbColumnSeperator").SelectedValue = column;
            Ui.Get<CheckBox>(flat, "chkFirstRow").Checked = true;
            return flat;
        }

        /// <summary>Next on the connection page; a new destination file is confirmed.</summary>
        internal static void ToMapping(Sandbox box, frmMain form)
        {
            box.Answer = DialogResult.Yes;
            Ui.Click(form, "btnNext");
            Assert.Equal("tbcMappedTable", Ui.Page(form));
        }

        internal static T Mapping<T>(frmMain form) where T : Control
        {
            return Ui.Get<Panel>(form, "pnlMappedTableContainer").Controls.OfType<T>().Single();
        }

        /// <summary>A left click on a cell of the grid, as the grid's view reports it.</summary>
        internal static void ClickCell(UltraGrid grid, int row, string column)
        {
            DataGridView view = Ui.Get<DataGridView>(grid, "view");
            int index = view.Columns.Cast<DataGridViewColumn>().First(c => ((UltraGridColumn)c.Tag).Key == column).Index;
            var click = new DataGridViewCellMouseEventArgs(index, row, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Ui.Call(grid, "OnViewCellMouseClick", view, click);
            Ui.Pump();
        }

        /// <summary>From the mapping page through the summary to the import page.</summary>
        internal static ctrlImportRecordProgressView ToImport(frmMain form)
        {
            Ui.Click(form, "btnNext");
            Assert.Equal("tbcMappedSummaryTable", Ui.Page(form));
            Ui.Click(form, "btnNext");
            Assert.Equal("tbcImportRecord", Ui.Page(form));
            return Ui.Get<Panel>(form, "pnlImportRecord").Controls.OfType<ctrlImportRecordProgressView>().Single();
        }

        /// <summary>Start on the import page, confirmed, then waits for the finish page and its log.</summary>
        internal static string RunImport(Sandbox box, frmMain form, ctrlImportRecordProgressView import)
        {
            Ui.Get<TextBox>(import, "txtLogFile").Text = box.Folder;
            box.Answer = DialogResult.Yes;
            Ui.Click(import, "btnStartOperation");
            return FinishLog(form);
        }

        /// <summary>Waits for the finish page to show its log.</summary>
        internal static string FinishLog(frmMain form)
        {
            RichTextBox log = Ui.Get<RichTextBox>(Ui.Get<ctrlFinishPage>(form, "ctrlFinishPage1"), "rtbLogInfo");
            Ui.Pump(() => log.Text.Length > 0);
            Assert.Equal("tbcFinishPage", Ui.Page(form));
            return log.Text;
        }

        /// <summary>
        /// Clicks a grid cell, opens its list, picks or types text in its editor and leaves it, as
        /// a user does. More texts are picked in turn while the list stays open, as arrow keys do.
        /// </summary>
        internal static void EditCell(UltraGrid grid, UltraGridCell cell, params string[] texts)
        {
            Ui.Call(grid, "Activate", cell.Row, cell, false);
            Ui.Call(grid, "RaiseClickCell", cell);
            Ui.Call(grid, "BeginEditMode", cell, null, true);
            var editor = Ui.Get<Control>(grid, "editor");
            var combo = editor as ComboBox;
            foreach (string text in texts)
            {
                if (combo != null && combo.DropDownStyle == ComboBoxStyle.DropDownList)
                {
                    combo.SelectedIndex = combo.FindStringExact(text);
                }
                else
                {
                    editor.Text = text;
                }
            }
            Ui.Call(grid, "ExitEditMode", true);
            Ui.Pump();
        }

        /// <summary>
        /// Runs open, which shows a modal dialog of type T, and hands the dialog to use once it is
        /// up with nothing over it, then closes it. The sandbox's watcher would close T as well, so
        /// it waits meanwhile, and other modal dialogs are answered here as it answers them.
        /// </summary>
        internal static void InDialog<T>(Sandbox box, Action open, Action<T> use) where T : Form
        {
            box.Watching = false;
            bool used = false;
            Exception error = null;
            var user = new System.Windows.Forms.Timer { Interval = 50 };
            var answerer = new System.Windows.Forms.Timer { Interval = 50 };
            user.Tick += delegate
            {
                var modal = Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList();
                T dialog = modal.OfType<T>().FirstOrDefault();
                if (dialog == null || modal.Count != 1)
                {
                    return;
                }
                user.Stop();
                used = true;
                try
                {
                    use(dialog);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                if (dialog.Visible)
                {
                    dialog.Close();
                }
            };
            answerer.Tick += delegate
            {
                foreach (Form other in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !(f is T) && !(f is frmPleaseWait)).ToList())
                {
                    box.AnswerDialog(other);
                }
            };
            user.Start();
            answerer.Start();
            try
            {
                open();
            }
            finally
            {
                user.Dispose();
                answerer.Dispose();
                box.Watching = true;
            }
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
            Assert.True(used, typeof(T).Name + " was not shown");
        }
    }
}
