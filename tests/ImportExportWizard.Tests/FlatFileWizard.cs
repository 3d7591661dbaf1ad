using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ImportExportUtility.Class;
using ImportExportUtility.Control;
using Infragistics.Win.UltraWinGrid;
using WellaRia.ImportExportWizard;
using WellaRia.ImportExportWizard.Control;
using WellaRia.ImportExportWizard.Properties;

namespace ImportExportWizard.Tests
{
    /// <summary>
    /// Steps of a wizard run with flat files, shared by the wizard, project and remembered-settings
    /// tests.
    /// </summary>
    internal static class FlatFileWizard
    {
        internal static string People(Sandbox box, string name = "people.csv")
        {
            return box.File(name, "id;name\r\n1;Ann\r\n2;Bob\r\n");
        }

        internal static ctrlConnectionControl Side(frmMain form, bool source)
        {
            return Ui.Get<ctrlConnectionControl>(form, source ? "ctrlSourceConnectionInfo" : "ctrlDestinationConnectionInfo");
        }

        /// <summary>
        /// From the welcome page: a semicolon text source, people.csv, into a new XML file,
        /// people.xml, then Next to the mapping page. The new destination is confirmed.
        /// </summary>
        internal static frmMain ToMappingPage(Sandbox box)
        {
            frmMain form = Ui.StartWizard();
            Ui.Click(form, "btnNext");
            WizardFlow.FlatFile(form, true, People(box), enumFileType.Text, enumTextFileSeperator.Semicolon);
            WizardFlow.FlatFile(form, false, Path.Combine(box.Folder, "people.xml"), enumFileType.XML);
            box.Answer = DialogResult.Yes;
            Ui.Click(form, "btnNext");
            return form;
        }

        internal static UltraGrid MappingGrid(frmMain form)
        {
            return Ui.Get<UltraGrid>(Ui.Get<ctrlTableBinding>(form, "tableBinding1"), "ultraGridMappedTable");
        }

        /// <summary>Ticks the first source table on the mapping page.</summary>
        internal static void TickFirstTable(frmMain form)
        {
            UltraGrid grid = MappingGrid(form);
            WizardFlow.ClickCell(grid, 0, "SelectTableColumn");
        }

        /// <summary>
        /// Saves the run as a new project the way the Save Table Mapping dialog does, with the file
        /// name put in its read-only box instead of choosing it in the file dialog.
        /// </summary>
        internal static string SaveNewProject(Sandbox box)
        {
            string project = Path.Combine(box.Folder, "people.mie");
            frmSaveTableMapping dialog = new frmSaveTableMapping(globalClass.list);
            dialog.Show();
            Ui.Get<TextBox>(dialog, "txtFileName").Text = project;
            Ui.Click(dialog, "btnSave");
            return project;
        }

        /// <summary>
        /// Closes the wizard without the save prompt and clears the program's state, as a new start
        /// of the program finds it. Files in the sandbox folder stay.
        /// </summary>
        internal static void Restart(Sandbox box, frmMain form)
        {
            globalClass.IsRestart = true;
            if (!form.IsDisposed)
            {
                form.Close();
                form.Dispose();
            }
            Ui.Pump();
            Sandbox.ResetProgram();
        }

        /// <summary>Opens a project from the welcome page, as Browse does once a file is chosen.</summary>
        internal static frmMain Open(Sandbox box, string project)
        {
            frmMain form = Ui.StartWizard();
            Ui.Get<RadioButton>(form, "rbExistingProject").Checked = true;
            Ui.Get<TextBox>(form, "txtFileName").Text = project;
            Ui.Call(form, "openOperation");
            Ui.Pump();
            return form;
        }
    }
}
