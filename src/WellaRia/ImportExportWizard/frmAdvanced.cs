/*
 * Previews a delimited text file in a grid, using a chosen row separator, column separator, header
 * option, number of lines to skip and number of rows to read. The caller sets FilePath and the
 * other properties before showing the form. Load copies them into the controls and calls
 * startLoading, which parses the file on a worker thread behind a modal wait dialog and binds the
 * result on the UI thread through Invoke. Refresh writes the controls back into the properties and
 * reloads. Finish resets the controls to the property values and closes, so the properties hold
 * only settings applied by a Refresh.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ImportExportUtility.Class;
using System.Threading;

namespace WellaRia.ImportExportWizard
{
    public partial class frmAdvanced : Form
    {
        #region Property
        /// <summary>
        /// Shared by the UI thread and the worker: whichever path ends the load closes this dialog
        /// through Invoke, which releases ShowDialog in startLoading.
        /// </summary>
        frmPleaseWait pleaseWait;
        internal string FilePath { get; set; }

        internal ImportExportUtility.Class.enumTextFileSeperator RowSeperator { get; set; }

        internal ImportExportUtility.Class.enumTextFileSeperator ColumnSeperator { get; set; }

        internal bool FirstRowColumnName { get; set; }

        internal int RowsToSkip { get; set; }
        #endregion

        #region Constructor
        public frmAdvanced()
        {
            InitializeComponent();
            // The separator lists are bound here so that Load can set SelectedValue from the
            // properties.
            BindSeperator();
        }

        private void BindSeperator()
        {
            cmbColumnSeperator.ValueMember = "SeperatorID";
            cmbColumnSeperator.DisplayMember = "SeperatorText";
            // Each combo receives the result of a separate call rather than one shared list; bound
            // to the same list object, the two selections would move together through the form's
            // binding context.
            cmbColumnSeperator.DataSource = ImportExportUtility.Class.globalClass.getAllSeperator();

            cmbRowSeperator.ValueMember = "SeperatorID";
            cmbRowSeperator.DisplayMember = "SeperatorText";
            cmbRowSeperator.DataSource = ImportExportUtility.Class.globalClass.getAllSeperator();
        }

        void frmAdvanced_Load(object sender, EventArgs e)
        {
            cmbRowSeperator.SelectedValue = RowSeperator;
            cmbColumnSeperator.SelectedValue = ColumnSeperator;
            // NumericUpDown throws if RowsToSkip is negative or above the 10,000,000 maximum set
            // in the designer.
            numUpDownHeaderRowskip.Value = RowsToSkip;
            chkFirstRowColName.Checked = FirstRowColumnName;
            startLoading();
        }

        /// <summary>
        /// The worker starts from Shown so the wait dialog exists before the worker closes it;
        /// ShowDialog blocks until then. A failed load closes the dialog too and is reported after.
        /// </summary>
        private void startLoading()
        {
            // Captured by the worker lambda and read only after ShowDialog returns, by which time
            // the worker has finished writing it.
            string errorMessage = null;
            System.Threading.Thread ThrdGetData = new Thread(new System.Threading.ThreadStart(() =>
                {
                    try
                    {
                        loadRecordFromCsvFile();
                    }
                    catch (Exception ex)
                    {
                        // E.g. a missing file, or a header line naming a column twice.
                        errorMessage = ex.Message;
                        pleaseWait.Invoke(new MethodInvoker(() => pleaseWait.Close()));
                    }
                }));
            pleaseWait = new frmPleaseWait();
            pleaseWait.TopMost = true;
            pleaseWait.Shown += (s, args) => ThrdGetData.Start();
            pleaseWait.ShowDialog();
            // Runs after the dialog has closed; the next load creates a new dialog in the
            // pleaseWait field.
            pleaseWait.Dispose();
            if (errorMessage != null)
                MessageBox.Show(errorMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void loadRecordFromCsvFile()
        {
            using (StreamReader sr = new StreamReader(FilePath))
            {
                string fullData = sr.ReadToEnd();
                // The whole file is read at once, and empty entries are dropped, so blank lines
                // never count toward skipped or previewed rows.
                string[] lines = fullData.Split(new string[] { ImportExportUtility.Class.globalClass.GetSeperator(RowSeperator) }, StringSplitOptions.RemoveEmptyEntries);
                System.Data.DataTable tblCurrent = new System.Data.DataTable();
                int start = 0;
                if (lines.Length > 0)
                {
                    // The first line fixes the column count, and here empty fields are dropped.
                    // With a comma separator, a header "a,,b" yields two columns, while data
                    // lines, split with None, keep their empty fields.
                    string[] columns = lines[0].Split(new string[] { ImportExportUtility.Class.globalClass.GetSeperator(ColumnSeperator) }, StringSplitOptions.RemoveEmptyEntries);
                    // The checkbox, not the FirstRowColumnName property, decides header handling;
                    // Load makes them agree, and Refresh copies the checkbox into the property
                    // first.
                    if (chkFirstRowColName.Checked)
                    {
                        foreach (string columnName in columns)
                        {
                            tblCurrent.Columns.Add(ImportExportUtility.Class.globalClass.RemoveSpecialCharacter(columnName));
                        }
                        start = 1;
                    }
                    else
                    {
                        for (int i = 0; i < columns.Length; i++)
                        {
                            tblCurrent.Columns.Add(string.Format("Column{0}", i + 1));
                        }
                        start = 0;
                    }

                    int total = (Int32)numRowsToSearch.Value + start + RowsToSkip;
                    if (total > lines.Length)
                        total = lines.Length;
                    for (int i = start + RowsToSkip; i < total; i++)
                    {
                        columns = lines[i].Split(new string[] { ImportExportUtility.Class.globalClass.GetSeperator(ColumnSeperator) }, StringSplitOptions.None);
                        // Lines with more fields than columns are left out; fewer fields leave
                        // trailing cells empty. Empty fields stay in their own columns.
                        if (columns.Length > 0 && columns.Length <= tblCurrent.Columns.Count)
                        {
                            System.Data.DataRow dr = tblCurrent.NewRow();
                            for (int j = 0; j < columns.Length; j++)
                            {
                                dr[j] = columns[j];
                            }
                            tblCurrent.Rows.Add(dr);
                        }
                    }
                }
                // When called from the worker thread, the grid is set through Invoke; the direct
                // branch serves a call made on the UI thread.
                if (ultraGridTextPreview.InvokeRequired)
                {
                    ultraGridTextPreview.Invoke(new MethodInvoker(() =>
                        {
                            ultraGridTextPreview.DataSource = tblCurrent.DefaultView;
                        }));
                }
                else
                {
                    ultraGridTextPreview.DataSource = tblCurrent.DefaultView;
                }
            }
            // Closing the wait dialog after binding ends ShowDialog in startLoading; on failure,
            // the catch there closes it instead.
            if (pleaseWait != null)
            {
                if (pleaseWait.InvokeRequired)
                {
                    pleaseWait.Invoke(new MethodInvoker(() =>
                    {
                        pleaseWait.Close();
                    }));
                }
                else
                {
                    pleaseWait.Close();
                }
            }
        }

        /// <summary>
        /// Edits not applied with Refresh are discarded, because the controls are reset to the
        /// stored properties before closing.
        /// </summary>
        private void btnDone_Click(object sender, EventArgs e)
        {
            cmbColumnSeperator.SelectedValue = ColumnSeperator;
            cmbRowSeperator.SelectedValue = RowSeperator;
            numUpDownHeaderRowskip.Value = RowsToSkip;
            chkFirstRowColName.Checked = FirstRowColumnName;
            Close();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // The properties are updated before startLoading because the worker reads
            // RowSeperator, ColumnSeperator and RowsToSkip from them.
            RowSeperator = (ImportExportUtility.Class.enumTextFileSeperator)cmbRowSeperator.SelectedValue;
            ColumnSeperator = (ImportExportUtility.Class.enumTextFileSeperator)cmbColumnSeperator.SelectedValue;
            RowsToSkip = (int)numUpDownHeaderRowskip.Value;
            FirstRowColumnName = chkFirstRowColName.Checked;
            startLoading();
        }
        #endregion
    }
}
