/*
 * Gives each test fresh program state and a way to drive the forms. Sandbox makes a temporary
 * folder, clears the static fields of globalClass, points the stored login and configuration paths
 * into the folder and starts a timer that closes modal dialogs and records their text. Ui reads
 * private fields and calls private methods by reflection, clicks buttons and pumps the message
 * loop between steps. Tests run one at a time because they share static state and the
 * application's open forms.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ImportExportUtility.Class;
using WellaRia.ImportExportWizard;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ImportExportWizard.Tests
{
    /// <summary>
    /// Shared helpers: fresh program state in a temporary folder, access to the forms' private
    /// controls, message pumping, and a watcher that answers every modal dialog so that none is
    /// left waiting.
    /// </summary>
    internal sealed class Sandbox : IDisposable
    {
        internal readonly string Folder;
        /// <summary>
        /// Texts of answered dialogs in order; the timer's threads and the UI thread add to it
        /// under a lock on the list.
        /// </summary>
        internal readonly List<string> Dialogs = new List<string>();
        /// <summary>
        /// Result given to each dialog the watcher closes; a test sets Yes before a step that asks
        /// for confirmation.
        /// </summary>
        internal DialogResult Answer = DialogResult.No;
        /// <summary>While false, the watcher leaves dialogs to the test.</summary>
        internal volatile bool Watching = true;
        private readonly System.Threading.Timer watcher;

        internal Sandbox()
        {
            // A GUID in N format is 32 hex digits with no hyphens, so each sandbox gets its own
            // folder.
            Folder = Path.Combine(Path.GetTempPath(), "iew-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            ResetProgram();
            WellaRia.ImportExportWizard.Properties.Settings.Default.loginFilePath = Path.Combine(Folder, "login.dat");
            WellaRia.ImportExportWizard.Properties.Settings.Default.configurationFilePath = Path.Combine(Folder, "config.dat");
            // The first tick comes after 200 ms and then one every 200 ms, on a thread-pool
            // thread.
            watcher = new System.Threading.Timer(_ => AnswerDialogs(), null, 200, 200);
        }

        /// <summary>Clears the program's shared state, as a new start of the program finds it.</summary>
        internal static void ResetProgram()
        {
            // Every static field, public or not, goes back to its default, a zeroed value for
            // value types and null for the rest; the type initializer then sets the initialized
            // fields again.
            foreach (FieldInfo field in typeof(globalClass).GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public))
            {
                field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
            }
            typeof(globalClass).TypeInitializer.Invoke(null, null);
        }

        internal string File(string name, string text = null)
        {
            string path = Path.Combine(Folder, name);
            // A file is written only when text is given; the path is returned either way, also for
            // files the program is to create.
            if (text != null)
            {
                System.IO.File.WriteAllText(path, text);
            }
            return path;
        }

        /// <summary>Records the dialog's text (a message box's message) and closes it with Answer.</summary>
        internal void AnswerDialog(Form form)
        {
            // A message box keeps its text in a private msgbox_text field; other forms are
            // recorded by their title, so the Settings dialog appears as Settings.
            FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            lock (Dialogs)
            {
                Dialogs.Add(text != null ? (string)text.GetValue(form) : form.Text);
            }
            // DialogResult is set before Close so that ShowDialog returns Answer to the code that
            // opened the dialog.
            form.DialogResult = Answer;
            form.Close();
        }

        /// <summary>Answers each modal dialog on its own thread.</summary>
        private void AnswerDialogs()
        {
            if (!Watching)
            {
                return;
            }
            // The open forms are copied first because closing a dialog changes the collection.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Modal || form.IsDisposed)
                {
                    continue;
                }
                try
                {
                    // The close runs on the dialog's own thread, and the check is repeated there
                    // because the dialog may be gone by the time the call runs.
                    form.BeginInvoke(new MethodInvoker(delegate
                    {
                        if (!form.IsDisposed && form.Visible)
                        {
                            AnswerDialog(form);
                        }
                    }));
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        public void Dispose()
        {
            // The timer stops first so that no tick reaches forms while they are disposed.
            watcher.Dispose();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                globalClass.IsRestart = true;
                form.Dispose();
            }
            try
            {
                // An IOException, for example from a file still open, leaves the folder in place
                // instead of failing the test.
                Directory.Delete(Folder, true);
            }
            catch (IOException)
            {
            }
        }
    }

    internal static class Ui
    {
        internal static T Get<T>(object owner, string name)
        {
            // The search climbs the base types, as GetField with NonPublic does not return a base
            // class's private fields.
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        internal static object Call(object owner, string name, params object[] args)
        {
            // A Type as owner selects static methods of that type; the method used is the first
            // with the given name and argument count.
            Type type = owner as Type ?? owner.GetType();
            MethodInfo method = type.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                .First(m => m.Name == name && m.GetParameters().Length == args.Length);
            return method.Invoke(owner is Type ? null : owner, args);
        }

        internal static void Click(object owner, string button)
        {
            // PerformClick does nothing for a disabled button, so clicking a disabled Next leaves
            // the page as it is.
            Get<Button>(owner, button).PerformClick();
            Pump();
        }

        /// <summary>Runs the message loop until the condition holds, or for a moment.</summary>
        internal static void Pump(Func<bool> until = null, int seconds = 30)
        {
            // Without a condition the loop runs about 0.2 s; with one it stops once the condition
            // holds or after the given seconds, checked after each pass, and a timeout returns
            // without error.
            DateTime end = DateTime.Now.AddSeconds(until == null ? 0.2 : seconds);
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            while (DateTime.Now < end && (until == null || !until()));
        }

        internal static frmMain StartWizard()
        {
            string login = WellaRia.ImportExportWizard.Properties.Settings.Default.loginFilePath;
            string configuration = WellaRia.ImportExportWizard.Properties.Settings.Default.configurationFilePath;
            frmMain form = new frmMain();
            form.Show();
            Pump();
            // frmMain_Load points both files at the user's folder; the sandbox keeps its own.
            WellaRia.ImportExportWizard.Properties.Settings.Default.loginFilePath = login;
            WellaRia.ImportExportWizard.Properties.Settings.Default.configurationFilePath = configuration;
            return form;
        }

        internal static string Page(frmMain form)
        {
            // The name of the selected tab's page, such as tbcWelcomePage.
            return Get<Infragistics.Win.UltraWinTabControl.UltraTabControl>(form, "ultraTabContainer").SelectedTab.TabPage.Name;
        }
    }
}
