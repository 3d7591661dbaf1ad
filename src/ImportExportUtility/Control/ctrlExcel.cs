/*
 * Builds the settings for an Excel file used as a source or a destination, and stores them as a
 * connection. The user picks a file path, an Excel version and a header option.
 * saveConnectionInfo(bool) checks the path, can create a new destination workbook, builds an OLE
 * DB connection string and gets a DbConnection from ConnectionFactory. It then puts the result
 * into globalClass and into the XML configuration through XmlFileUtility. Each time the panel
 * becomes visible, showExcelInfo loads saved values from globalClass.tableUserConfigInfo, and the
 * event handlers set globalClass.IsChanged only once the private changed flag is true.
 */
using ImportExportUtility.Class;
using WellaRia.ImportExportWizard;
using WellaRia.ImportExportWizard.Class;
using System;
using System.ComponentModel;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ImportExportUtility.Control
{
    public class ctrlExcel : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox chkCreateNewFile;
        private System.Windows.Forms.Button btnFileBrowse;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.Label lblExcelVersion;
        private System.Windows.Forms.ComboBox cmbExcelVersion;
        private System.Windows.Forms.CheckBox chkFirstRowColumnName;
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// Stays false from construction until the control first becomes visible, so changes made
        /// while setting up or loading saved values do not set globalClass.IsChanged.
        /// </summary>
        private bool changed { get; set; }
        /// <summary>
        /// Holds the role passed to the constructor; showExcelInfo uses it to pick the matching
        /// saved row, while saveConnectionInfo takes its own isSource argument instead.
        /// </summary>
        private bool _IsSource { get; set; }
        /// <summary>
        /// The create-new-file checkbox is shown only for a destination; binding the version list
        /// here runs while changed is still false.
        /// </summary>
        public ctrlExcel(bool IsSource)
        {
            InitializeComponent();
            this.chkCreateNewFile.Visible = !IsSource;
            this.BindExcelVersion();
            this._IsSource = IsSource;
            changed = false;
        }

        /// <summary>
        /// Loads the version list into the combo box. SelectedValue is later cast straight to
        /// enumExcelVersion, so the ExcelVersionID values from getAllExcelVersion must unbox to
        /// that enum.
        /// </summary>
        private void BindExcelVersion()
        {
            cmbExcelVersion.ValueMember = "ExcelVersionID";
            cmbExcelVersion.DisplayMember = "ExcelVersionText";
            cmbExcelVersion.DataSource = globalClass.getAllExcelVersion();
        }

        private void btnFileBrowse_Click(object sender, EventArgs e)
        {
            // An empty result, as when the dialog is cancelled, leaves the current path unchanged.
            string path = ImportExportUtility.Class.globalClass.OpenFile("Excel 97-2003(*.xls)|*.xls|Excel 2007(*.xlsx)|*.xlsx|All Files(*.*)|*.*");
            if (!string.IsNullOrEmpty(path))
            {
                txtFileName.Text = path;
            }
            if (changed)
            {
                globalClass.IsChanged = true;
            }
        }

        /// <summary>
        /// When checked, asks for a save path and forces the header option on, because a newly
        /// created workbook is written with a header row.
        /// </summary>
        private void chkCreateNewFile_CheckedChanged(object sender, EventArgs e)
        {
            if (chkCreateNewFile.Checked)
            {
                string filePath = ImportExportUtility.Class.globalClass.SaveFile("Excel 97-2003(*.xls)|*.xls|Excel 2007(*.xlsx)|*.xlsx|All Files(*.*)|*.*");
                chkFirstRowColumnName.Enabled = false;
                chkFirstRowColumnName.Checked = true;
                if (!string.IsNullOrEmpty(filePath.Trim()))
                {
                    txtFileName.Text = filePath;
                }
                else
                {
                    // Unchecking here raises this handler again, and that pass runs the else
                    // branch, so the header checkbox is enabled once more after a cancelled save
                    // dialog.
                    chkCreateNewFile.Checked = false;
                }
            }
            else
            {
                chkFirstRowColumnName.Enabled = true;
            }
            if (changed)
            {
                globalClass.IsChanged = true;
            }
        }

        private void txtFileName_TextChanged(object sender, EventArgs e)
        {
            // Clearing the path unchecks create-new, which in turn re-enables the header checkbox
            // through chkCreateNewFile_CheckedChanged.
            if (txtFileName.Text.Trim().Length == 0)
            {
                chkCreateNewFile.Checked = false;
            }
            if (changed)
            {
                globalClass.IsChanged = true;
            }
        }

        /// <summary>
        /// save connection information to configuration file.
        /// </summary>
        internal bool saveConnectionInfo(bool isSource)
        {
            // The checks run in order: an empty path fails first, then a missing file. A missing
            // file fails for a source; for a destination it goes on to an extension check and a
            // confirmation before anything is created.
            if (txtFileName.Text.Trim().Length == 0)
            {
                if (isSource)
                {
                    MessageBox.Show("Please enter file path with name.", "Source connection string info.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("Please enter file path with name.", "Destination connection string info.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return false;
            }

            string strError = string.Empty;

            if (!File.Exists(txtFileName.Text.Trim()))
            {
                if (isSource)
                {
                    MessageBox.Show("Specified file does not exists.", "Source File does not exists.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else
                {
                    string extension = Path.GetExtension(txtFileName.Text);
                    // The extension check ignores case, so "Book.XLSX" passes, while a name such
                    // as "book.csv" is refused before any file is created.
                    if (!extension.Equals(".xls", StringComparison.OrdinalIgnoreCase) && !extension.Equals(".xlsx", StringComparison.OrdinalIgnoreCase))
                    {
                        MessageBox.Show("Invalid file name or path is provided. Please check file name or path.", "Message from Import Export Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    
                    
                    if (DialogResult.Yes == MessageBox.Show(string.Format("Destination file will created at {0} with FileName {1}.\n Click Yes to continue or Click No to choose another file.", Path.GetDirectoryName(txtFileName.Text), Path.GetFileName(txtFileName.Text)), "Destination File does not exists.", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        // A created workbook gets a header row, so HDR=Yes is forced before the
                        // connection string is built.
                        chkFirstRowColumnName.Checked = true;
                        if (!ExcelFileUtility.CreateExcelFile(txtFileName.Text.Trim(), (enumExcelVersion)cmbExcelVersion.SelectedValue, out strError))
                        {
                            MessageBox.Show(strError, "Message from Import Export Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            string connString = string.Empty;

            // Versions 3, 4, 5 and 8 use the Jet 4.0 provider, and version 12 uses ACE 12.0 with
            // "Excel 12.0 Xml". For example, Excel8 with the header box checked and the path
            // book.xls gives Data Source='book.xls';Extended Properties='Excel 8.0;HDR=Yes;'. A
            // value matching no case leaves connString empty.
            switch ((enumExcelVersion)cmbExcelVersion.SelectedValue)
            {
                case enumExcelVersion.Excel3:
                    if (chkFirstRowColumnName.Checked)
                    {
                        connString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source='{0}';Extended Properties='Excel 3.0;HDR={1};'", txtFileName.Text.Trim(), "Yes");
                    }
                    else
                    {
                        connString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source='{0}';Extended Properties='Excel 3.0;HDR={1};'", txtFileName.Text.Trim(), "No");
                    }
                    break;
                case enumExcelVersion.Excel4:
                    if (chkFirstRowColumnName.Checked)
                    {
                        connString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source='{0}';Extended Properties='Excel 4.0;HDR={1};'", txtFileName.Text.Trim(), "Yes");
                    }
                    else
                    {
                        connString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source='{0}';Extended Properties='Excel 4.0;HDR={1};'", txtFileName.Text.Trim(), "No");
                    }
                    break;
                case enumExcelVersion.Excel5:
                    if (chkFirstRowColumnName.Checked)
                    {
                        connString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source='{0}';Extended Properties='Excel 5.0;HDR={1};'", txtFileName.Text.Trim(), "Yes");
                    }
                    else
                    {
                        connString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source='{0}';Extended Properties='Excel 5.0;HDR={1};'", txtFileName.Text.Trim(), "No");
                    }
                    break;
                case enumExcelVersion.Excel8:
                    if (chkFirstRowColumnName.Checked)
                    {
                        connString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source='{0}';Extended Properties='Excel 8.0;HDR={1};'", txtFileName.Text.Trim(), "Yes");
                    }
                    else
                    {
                        connString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source='{0}';Extended Properties='Excel 8.0;HDR={1};'", txtFileName.Text.Trim(), "No");
                    }
                    break;
                case enumExcelVersion.Excel12:
                    if (chkFirstRowColumnName.Checked)
                    {
                        connString = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source='{0}';Extended Properties='Excel 12.0 Xml;HDR={1};'", txtFileName.Text.Trim(), "Yes");
                    }
                    else
                    {
                        connString = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source='{0}';Extended Properties='Excel 12.0 Xml;HDR={1};'", txtFileName.Text.Trim(), "No");
                    }
                    break;
            }

            // A null result means the factory failed, and strError then holds the message shown
            // below.
            DbConnection connection = ImportExportUtility.Class.ConnectionFactory.CreateConnectionObject("System.Data.OleDb", connString, out strError);

            if (connection != null)
            {
                //for saving information ConnectionInfo
                var connectionInfo = new structConnectionInfo()
                {
                    FilePath = txtFileName.Text.Trim(),
                    connectionObject = connection,
                    providerName = "System.Data.OleDb",
                    dataSourceType = enumDataSource.Excel,
                    excelVersion = (enumExcelVersion)cmbExcelVersion.SelectedValue,
                    IsFirstRowColumnName = chkFirstRowColumnName.Checked
                };

                if (isSource)
                {
                    // The earlier global connection is closed and disposed before it is replaced,
                    // so the old object is no longer held once the new info is stored.
                    disposeConnection(ImportExportUtility.Class.globalClass.sourceConnectionInfo.connectionObject);
                    //set to global connection object.
                    ImportExportUtility.Class.globalClass.sourceConnectionInfo = connectionInfo;
                    //For saving informatin to XmlFile.
                    XmlFileUtility.addConnectionInfo(connectionInfo, true);
                }
                else
                {
                    disposeConnection(ImportExportUtility.Class.globalClass.destinationConnectionInfo.connectionObject);
                    //set to global connection object.
                    ImportExportUtility.Class.globalClass.destinationConnectionInfo = connectionInfo;
                    //For saving informatin to XmlFile.
                    XmlFileUtility.addConnectionInfo(connectionInfo, false);
                }
                return true;
            }
            else
            {
                if (isSource)
                {
                    MessageBox.Show(strError, "Error in source connection string.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(strError, "Error in destination connection string.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return false;
        }

        /// <summary>
        /// Reloads the controls from the stored global connection info and writes that info back to
        /// the globals and the XML file, keeping the stored connection. The stored connectionObject
        /// must not be null, because its DataSource is read first.
        /// </summary>
        internal bool saveConnectionInfo(bool isSource, enumDataSource dataSource)
        {
            //set to form control
            if (isSource)
            {
                // Writing the text raises txtFileName_TextChanged, so once the panel has been
                // shown this also sets globalClass.IsChanged.
                txtFileName.Text = globalClass.sourceConnectionInfo.connectionObject.DataSource;
                // The enum value's name, such as "Excel8", is passed as a string and mapped to the
                // combo box's display text.
                selectExcelVersion(globalClass.sourceConnectionInfo.excelVersion.ToString());
                if (globalClass.sourceConnectionInfo.IsFirstRowColumnName)
                {
                    chkFirstRowColumnName.Checked = true;
                }
                else
                {
                    chkFirstRowColumnName.Checked = false;
                }
                //for saving information ConnectionInfo
                var connectionInfo = new structConnectionInfo()
                {
                    FilePath = txtFileName.Text.Trim(),
                    connectionObject = ImportExportUtility.Class.globalClass.sourceConnectionInfo.connectionObject,
                    providerName = "System.Data.OleDb",
                    dataSourceType = enumDataSource.Excel,
                    excelVersion = (enumExcelVersion)cmbExcelVersion.SelectedValue,
                    IsFirstRowColumnName = chkFirstRowColumnName.Checked
                };

                // Puts the stored connection's DataSource back into the text box before the new
                // record replaces the global one.
                txtFileName.Text = globalClass.sourceConnectionInfo.connectionObject.DataSource;
                //set to global connection object.
                globalClass.sourceConnectionInfo = connectionInfo;
                //For saving informatin to XmlFile.
                XmlFileUtility.addConnectionInfo(connectionInfo, true);
            }
            else
            {
                // In this branch the version stored in the new record is copied from the existing
                // destination info. The source branch instead reads it back from the combo box
                // after selectExcelVersion has run.
                txtFileName.Text = globalClass.destinationConnectionInfo.connectionObject.DataSource;
                selectExcelVersion(globalClass.destinationConnectionInfo.excelVersion.ToString());
                if (globalClass.destinationConnectionInfo.IsFirstRowColumnName)
                {
                    chkFirstRowColumnName.Checked = true;
                }
                else
                {
                    chkFirstRowColumnName.Checked = false;
                }
                //for saving information ConnectionInfo
                var connectionInfo = new structConnectionInfo()
                {
                    FilePath = txtFileName.Text.Trim(),
                    connectionObject = ImportExportUtility.Class.globalClass.destinationConnectionInfo.connectionObject,
                    providerName = "System.Data.OleDb",
                    dataSourceType = enumDataSource.Excel,
                    excelVersion = globalClass.destinationConnectionInfo.excelVersion,
                    IsFirstRowColumnName = chkFirstRowColumnName.Checked
                };

                //set to global connection object.
                globalClass.destinationConnectionInfo = connectionInfo;
                //For saving informatin to XmlFile.
                XmlFileUtility.addConnectionInfo(connectionInfo, false);
            }
            return true;
        }

        /// <summary>
        /// select excel version according to version name.
        /// </summary>
        private void selectExcelVersion(string versionName)
        {
            // The item is selected by its display text, so these strings must match the
            // ExcelVersionText values the combo box was bound to. Any other name matches no case
            // and leaves the selection as it is.
            switch (versionName)
            {
                case "Excel3":
                    cmbExcelVersion.Text = "Excel 3.0";
                    break;
                case "Excel4":
                    cmbExcelVersion.Text = "Excel 4.0";
                    break;
                case "Excel5":
                    cmbExcelVersion.Text = "Excel 5.0";
                    break;
                case "Excel8":
                    cmbExcelVersion.Text = "Excel 8.0";
                    break;
                case "Excel12":
                    cmbExcelVersion.Text = "Excel 12.0";
                    break;
            }
        }

        /// <summary>
        /// for disposal of database connection.
        /// </summary>
        private void disposeConnection(DbConnection connection)
        {
            // Errors from Close or Dispose are caught and dropped, so replacing the stored
            // connection goes on even if the old one fails to close.
            if (connection != null)
            {
                try
                {
                    connection.Close();
                    connection.Dispose();
                }
                catch
                {
                }
            }
        }

        private void ctrlExcel_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // The saved values are loaded before changed is set. On the first showing this
                // load does not set globalClass.IsChanged, but on later showings changed is
                // already true, so it does.
                showExcelInfo();
                changed = true;
            }
        }

        private void showExcelInfo()
        {
            if (ImportExportUtility.Class.globalClass.tableUserConfigInfo != null)
            {
                // The filter turns the bool into "IsSource = True" or "IsSource = False", and only
                // the first matching row is used.
                var dataRow = (userConfigurationInfo.tblConnectionInfoRow)ImportExportUtility.Class.globalClass.tableUserConfigInfo.tblConnectionInfo.Select("IsSource = " + _IsSource).FirstOrDefault();
                if (dataRow != null)
                {
                    if (dataRow.DataSourceTypeId == (int)enumDataSource.Excel)
                    {
                        string connString = dataRow.ConnectionString;
                        // Fields are filled only when the saved row is of the Excel type and has a
                        // non-empty connection string; the path comes from FilePath, not from the
                        // connection string.
                        if (!string.IsNullOrEmpty(connString))
                        {
                            txtFileName.Text = dataRow.FilePath;
                            cmbExcelVersion.SelectedValue = (enumExcelVersion)dataRow.ExcelVersion;
                            chkFirstRowColumnName.Checked = dataRow.FirstRowColumnName;
                        }
                    }
                }
            }
        }

        private void txtFileName_MouseEnter(object sender, EventArgs e)
        {
            // Clearing the static tooltip and then calling Show displays the full trimmed path,
            // which can be longer than the 237-pixel text box.
            toolTip1.SetToolTip(txtFileName, "");
            toolTip1.Show(txtFileName.Text.Trim(), this);
        }

        private void chkFirstRowColumnName_CheckedChanged(object sender, EventArgs e)
        {
            // Header changes count as user edits only after the panel has been shown once.
            if (changed)
            {
                ImportExportUtility.Class.globalClass.IsChanged = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns toolTip1, so disposing the container also releases the tooltip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: creates the controls, places them and wires the CheckedChanged, Click,
        /// TextChanged, MouseEnter and VisibleChanged handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.chkCreateNewFile = new System.Windows.Forms.CheckBox();
            this.btnFileBrowse = new System.Windows.Forms.Button();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.lblFileName = new System.Windows.Forms.Label();
            this.lblExcelVersion = new System.Windows.Forms.Label();
            this.cmbExcelVersion = new System.Windows.Forms.ComboBox();
            this.chkFirstRowColumnName = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // chkCreateNewFile
            // 
            this.chkCreateNewFile.AutoSize = true;
            this.chkCreateNewFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkCreateNewFile.Location = new System.Drawing.Point(207, 55);
            this.chkCreateNewFile.Name = "chkCreateNewFile";
            this.chkCreateNewFile.Size = new System.Drawing.Size(127, 17);
            this.chkCreateNewFile.TabIndex = 2;
            this.chkCreateNewFile.Text = "Create New Excel File";
            this.chkCreateNewFile.UseVisualStyleBackColor = true;
            this.chkCreateNewFile.CheckedChanged += new System.EventHandler(this.chkCreateNewFile_CheckedChanged);
            // 
            // btnFileBrowse
            // 
            this.btnFileBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFileBrowse.Location = new System.Drawing.Point(340, 26);
            this.btnFileBrowse.Name = "btnFileBrowse";
            this.btnFileBrowse.Size = new System.Drawing.Size(36, 23);
            this.btnFileBrowse.TabIndex = 1;
            this.btnFileBrowse.Text = ".....";
            this.btnFileBrowse.UseVisualStyleBackColor = true;
            this.btnFileBrowse.Click += new System.EventHandler(this.btnFileBrowse_Click);
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(97, 29);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(237, 20);
            this.txtFileName.TabIndex = 0;
            this.txtFileName.TextChanged += new System.EventHandler(this.txtFileName_TextChanged);
            this.txtFileName.MouseEnter += new System.EventHandler(this.txtFileName_MouseEnter);
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(9, 32);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(54, 13);
            this.lblFileName.TabIndex = 4;
            this.lblFileName.Text = "File Name";
            // 
            // lblExcelVersion
            // 
            this.lblExcelVersion.AutoSize = true;
            this.lblExcelVersion.Location = new System.Drawing.Point(9, 102);
            this.lblExcelVersion.Name = "lblExcelVersion";
            this.lblExcelVersion.Size = new System.Drawing.Size(71, 13);
            this.lblExcelVersion.TabIndex = 8;
            this.lblExcelVersion.Text = "Excel Version";
            // 
            // cmbExcelVersion
            // 
            this.cmbExcelVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExcelVersion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbExcelVersion.FormattingEnabled = true;
            this.cmbExcelVersion.Location = new System.Drawing.Point(97, 99);
            this.cmbExcelVersion.Name = "cmbExcelVersion";
            this.cmbExcelVersion.Size = new System.Drawing.Size(237, 21);
            this.cmbExcelVersion.TabIndex = 3;
            // 
            // chkFirstRowColumnName
            // 
            this.chkFirstRowColumnName.AutoSize = true;
            this.chkFirstRowColumnName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkFirstRowColumnName.Location = new System.Drawing.Point(97, 133);
            this.chkFirstRowColumnName.Name = "chkFirstRowColumnName";
            this.chkFirstRowColumnName.Size = new System.Drawing.Size(153, 17);
            this.chkFirstRowColumnName.TabIndex = 4;
            this.chkFirstRowColumnName.Text = "First row has column names";
            this.chkFirstRowColumnName.UseVisualStyleBackColor = true;
            this.chkFirstRowColumnName.CheckedChanged += new System.EventHandler(this.chkFirstRowColumnName_CheckedChanged);
            // 
            // ctrlExcel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkFirstRowColumnName);
            this.Controls.Add(this.cmbExcelVersion);
            this.Controls.Add(this.lblExcelVersion);
            this.Controls.Add(this.chkCreateNewFile);
            this.Controls.Add(this.btnFileBrowse);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.lblFileName);
            this.Name = "ctrlExcel";
            this.Size = new System.Drawing.Size(412, 163);
            this.VisibleChanged += new System.EventHandler(this.ctrlExcel_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
