/*
 * A wizard panel where the user picks a flat file and its type, and for text files the row and
 * column separators, the header rows to skip and whether the first row holds column names. One
 * class serves both the source and the destination page; the constructor's flag hides the controls
 * that don't apply. Each time the panel is shown it refills itself from the saved connection row
 * in globalClass.tableUserConfigInfo. saveConnectionInfo checks the file name, builds a
 * structConnectionInfo from the controls and stores it in globalClass and through
 * XmlFileUtility.addConnectionInfo. Every change handler sets globalClass.IsChanged only while the
 * private changed flag is true.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ImportExportUtility.Class;
using System.IO;
using WellaRia.ImportExportWizard.Class;
using System.Linq;

namespace ImportExportUtility.Control
{
    public class ctrlFlatFileSource : UserControl
    {
        /// <summary>
        /// Owns toolTip1, which InitializeComponent creates with this container, so Dispose
        /// releases it together with the container.
        /// </summary>
        private IContainer components;
        private CheckBox chkCreateNewFile;
        private Button btnFileBrowse;
        private TextBox txtFileName;
        private Label lblFileName;
        private Label lblFileType;
        private ComboBox cmbFileType;
        private GroupBox gpbTextFileConfiguration;
        private Label lblColSeperator;
        private Label lblRowSeperator;
        private ComboBox cmbColumnSeperator;
        private ComboBox cmbRowSeperator;
        private CheckBox chkFirstRow;
        private Button btnAdvance;
        /// <summary>
        /// Range 0 to 10,000,000, from the Maximum set in InitializeComponent and NumericUpDown's
        /// default Minimum of 0; shown only on the source page.
        /// </summary>
        private NumericUpDown numUpDownHeaderRowskip;
        private Label lblHeaderRowsToSkip;
        private ToolTip toolTip1;

        /// <summary>
        /// Set once in the constructor before manageFlatControls reads it. showFlatFileInfo also
        /// uses it in the row filter, to pick the source or destination connection row.
        /// </summary>
        private bool _IsSource
        {
            get;
            set;
        }

        /// <summary>
        /// False until the panel is first shown. Values set by code during construction and the
        /// first load of saved settings therefore do not mark the wizard as changed. After that,
        /// every edit and every later reload of saved settings sets globalClass.IsChanged; a
        /// project's load is cleared of it while it sets the controls.
        /// </summary>
        private bool changed
        {
            get;
            set;
        }

        /// <summary>
        /// Order matters: InitializeComponent creates the controls, BindComboBox fills the lists,
        /// and _IsSource must be set before manageFlatControls reads it. Any SelectedIndexChanged
        /// raised while binding sees changed still false, so building the panel never sets
        /// globalClass.IsChanged.
        /// </summary>
        public ctrlFlatFileSource(bool IsSource)
        {
            InitializeComponent();
            BindComboBox();
            _IsSource = IsSource;
            manageFlatControls();
        }

        /// <summary>
        /// manage controls for source or destination
        /// </summary>
        private void manageFlatControls()
        {
            chkCreateNewFile.Visible = !_IsSource;
            lblHeaderRowsToSkip.Visible = _IsSource;
            numUpDownHeaderRowskip.Visible = _IsSource;
            btnAdvance.Visible = _IsSource;
            if (!_IsSource)
            {
                // On the destination page the row-skip controls are hidden, so the first-row check
                // box moves 25 pixels up, from y 134 to 109, keeping its size.
                chkFirstRow.SetBounds(chkFirstRow.Location.X, chkFirstRow.Location.Y - 25, chkFirstRow.ClientSize.Width, chkFirstRow.ClientSize.Height);
            }
        }

        /// <summary>
        /// bind all combo box controls
        /// </summary>
        private void BindComboBox()
        {
            // ValueMember and DisplayMember are set before DataSource, so SelectedValue holds the
            // id rather than the item. selectFileType, selectRowSeparator and
            // selectColumnSeparator pick items by position, so they depend on the order these
            // lists come back in.
            cmbFileType.ValueMember = "FileTypeID";
            cmbFileType.DisplayMember = "FileTypeText";
            cmbFileType.DataSource = globalClass.getAllFileType();

            cmbRowSeperator.ValueMember = "SeperatorID";
            cmbRowSeperator.DisplayMember = "SeperatorText";
            cmbRowSeperator.DataSource = globalClass.getAllSeperator();

            cmbColumnSeperator.ValueMember = "SeperatorID";
            cmbColumnSeperator.DisplayMember = "SeperatorText";
            cmbColumnSeperator.DataSource = globalClass.getAllSeperator();
        }

        /// <summary>
        /// Select File from Open file dialog and fills file name text box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFileBrowse_Click(object sender, System.EventArgs e)
        {
            // An empty or null result, as when the dialog is cancelled, leaves the current file
            // name as it is.
            string SelectedFile = globalClass.OpenFile("Text Files(*.txt)|*.txt|CSV Files(*.csv)|*.csv|Xml Files(*.xml)|*.xml|All Files(*.*)|*.*");
            if (!string.IsNullOrEmpty(SelectedFile))
            {
                txtFileName.Text = SelectedFile;
            }
        }

        /// <summary>
        /// Display save file dialog when save file check box checked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkCreateNewFile_CheckedChanged(object sender, System.EventArgs e)
        {
            // A blank name from the save dialog unchecks the box, which runs this handler again
            // with Checked false. That second pass skips the dialog, so the dialog never opens
            // twice for one click.
            if (chkCreateNewFile.Checked)
            {
                string SelectedFile = globalClass.SaveFile("Text Files(*.txt)|*.txt|CSV Files(*.csv)|*.csv|Xml Files(*.xml)|*.xml|All Files(*.*)|*.*");
                if (!string.IsNullOrEmpty(SelectedFile.Trim()))
                {
                    txtFileName.Text = SelectedFile;
                }
                else
                {
                    chkCreateNewFile.Checked = false;
                }
            }
            // The check box is seen only on the destination page, but this line marks the wizard
            // changed for either direction of the tick once the panel has been shown.
            if (changed)
            {
                globalClass.IsChanged = true;
            }
        }

        /// <summary>
        /// If txt file name contains empty string then make chkCreateNew file unchecked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtFileName_TextChanged(object sender, System.EventArgs e)
        {
            // Blanking the name unchecks Create New File. That raises
            // chkCreateNewFile_CheckedChanged only when the box was checked.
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
        /// Save the Connection Info and check for error 
        /// </summary>
        /// <param name="isSource"></param>
        /// <returns></returns>
        internal bool saveConnectionInfo(bool isSource)
        {
            //check for source file name 
            structConnectionInfo tempConnectionInfo = new structConnectionInfo();
            // A source file must exist. A missing destination file is accepted once the user
            // confirms it will be created; either needs a name.
            if (txtFileName.Text.Trim().Length == 0 || !File.Exists(txtFileName.Text.Trim()))
            {
                // A source needs both a name and an existing file, and each failure gets its own
                // message. Returning false leaves globalClass and the saved settings untouched.
                if (isSource)
                {
                    if (txtFileName.Text.Trim().Length == 0)
                    {
                        MessageBox.Show("Missing source file name", "WellaRia Import/Export Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(string.Format("File ({0}) does not exist at specified location", txtFileName.Text.Trim()), "WellaRia Import/Export Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return false;
                }
                else
                {
                    if (txtFileName.Text.Trim().Length == 0)
                    {
                        MessageBox.Show("Missing destination file name", "WellaRia Import/Export Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    // Reached only for a destination name that is not an existing file; a
                    // destination that already exists skips this prompt. Answering No returns
                    // false so the user can pick another file.
                    if (DialogResult.Yes != MessageBox.Show(string.Format("Destination file will created at {0} with FileName {1}.\n Click Yes to continue or Click No to choose another file.", Path.GetDirectoryName(txtFileName.Text), Path.GetFileName(txtFileName.Text)), "Message from Import Export Utility.", MessageBoxButtons.YesNo, MessageBoxIcon.Information))
                    {
                        return false;
                    }
                }

            }
            // SelectedValue holds the FileTypeID of the chosen item, cast straight to
            // enumFileType.
            tempConnectionInfo.fileType = (enumFileType)cmbFileType.SelectedValue;
            tempConnectionInfo.dataSourceType = enumDataSource.FlatFileSource;
            tempConnectionInfo.FilePath = txtFileName.Text.Trim();

            // Only a text file takes the separators, the skip count and the first-row flag. For
            // XML these fields keep whatever new structConnectionInfo() gives them.
            if (tempConnectionInfo.fileType == enumFileType.Text)
            {
                tempConnectionInfo.RowSeperator = (enumTextFileSeperator)cmbRowSeperator.SelectedValue;
                tempConnectionInfo.ColumnSeperator = (enumTextFileSeperator)cmbColumnSeperator.SelectedValue;
                // The box never goes above 10,000,000, so the decimal always fits in int.
                tempConnectionInfo.RowsToSkip = (int)numUpDownHeaderRowskip.Value;
                tempConnectionInfo.IsFirstRowColumnName = chkFirstRow.Checked;
            }
            // The bool passed to addConnectionInfo matches the branch: true stores the source
            // connection, false the destination.
            if (isSource)
            {
                globalClass.sourceConnectionInfo = tempConnectionInfo;
                XmlFileUtility.addConnectionInfo(tempConnectionInfo, true);
            }

            else
            {
                globalClass.destinationConnectionInfo = tempConnectionInfo;
                XmlFileUtility.addConnectionInfo(tempConnectionInfo, false);
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the stored connection for one direction from what globalClass already holds,
        /// copying each field and forcing dataSourceType to FlatFileSource. It writes those values
        /// into the controls and then stores the copy back in globalClass and through
        /// addConnectionInfo. It always returns true.
        /// </summary>
        internal bool saveConnectionInfo(bool isSource, enumDataSource dataSource)
        {
            // What is set here is a load, not the user's change.
            bool userChange = changed;
            changed = false;
            if (isSource)
            {
                structConnectionInfo tempConnectionInfo = new structConnectionInfo();
                tempConnectionInfo.fileType = globalClass.sourceConnectionInfo.fileType;
                tempConnectionInfo.dataSourceType = enumDataSource.FlatFileSource;
                tempConnectionInfo.FilePath = globalClass.sourceConnectionInfo.FilePath;
                tempConnectionInfo.RowSeperator = globalClass.sourceConnectionInfo.RowSeperator;
                tempConnectionInfo.ColumnSeperator = globalClass.sourceConnectionInfo.ColumnSeperator;
                tempConnectionInfo.RowsToSkip = globalClass.sourceConnectionInfo.RowsToSkip;
                tempConnectionInfo.IsFirstRowColumnName = globalClass.sourceConnectionInfo.IsFirstRowColumnName;
                // Setting these controls raises their change handlers, which see changed false.
                txtFileName.Text = globalClass.sourceConnectionInfo.FilePath;
                // The enum values are passed by name, and the helpers map each name to a list
                // position. A name with no matching case leaves that combo's selection as it was.
                selectFileType(globalClass.sourceConnectionInfo.fileType.ToString());
                selectRowSeparator(globalClass.sourceConnectionInfo.RowSeperator.ToString());
                selectColumnSeparator(globalClass.sourceConnectionInfo.ColumnSeperator.ToString());
                chkFirstRow.Checked = globalClass.sourceConnectionInfo.IsFirstRowColumnName;
                // The copy replaces the stored value only after the controls are set, so the
                // stored info always ends up with dataSourceType FlatFileSource.
                globalClass.sourceConnectionInfo = tempConnectionInfo;
                XmlFileUtility.addConnectionInfo(tempConnectionInfo, true);
            }
            else
            {
                structConnectionInfo tempConnectionInfo = new structConnectionInfo();
                tempConnectionInfo.fileType = globalClass.destinationConnectionInfo.fileType;
                tempConnectionInfo.dataSourceType = enumDataSource.FlatFileSource;
                tempConnectionInfo.FilePath = globalClass.destinationConnectionInfo.FilePath;
                tempConnectionInfo.RowSeperator = globalClass.destinationConnectionInfo.RowSeperator;
                tempConnectionInfo.ColumnSeperator = globalClass.destinationConnectionInfo.ColumnSeperator;
                tempConnectionInfo.RowsToSkip = globalClass.destinationConnectionInfo.RowsToSkip;
                tempConnectionInfo.IsFirstRowColumnName = globalClass.destinationConnectionInfo.IsFirstRowColumnName;
                txtFileName.Text = globalClass.destinationConnectionInfo.FilePath;
                selectFileType(globalClass.destinationConnectionInfo.fileType.ToString());
                selectRowSeparator(globalClass.destinationConnectionInfo.RowSeperator.ToString());
                selectColumnSeparator(globalClass.destinationConnectionInfo.ColumnSeperator.ToString());
                chkFirstRow.Checked = globalClass.destinationConnectionInfo.IsFirstRowColumnName;
                globalClass.destinationConnectionInfo = tempConnectionInfo;
                XmlFileUtility.addConnectionInfo(tempConnectionInfo, false);
            }
            // Restores the flag as it was on entry. A load before the first show stays quiet, and
            // edits made after it still mark the wizard changed.
            changed = userChange;
            return true;
        }

        /// <summary>
        /// Maps an enum name to a list position, Text to 0 and XML to 1. "XML", for example, sets
        /// index 1, which runs cmbFileType_SelectedIndexChanged and disables the text configuration
        /// group.
        /// </summary>
        private void selectFileType(string fileTypeName)
        {
            switch (fileTypeName)
            {
                case "Text":
                    {
                        cmbFileType.SelectedIndex = 0;
                        break;
                    }
                case "XML":
                    {
                        cmbFileType.SelectedIndex = 1;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Positions 0 to 7 run CRLF, CR, LF, Comma, Colon, Semicolon, Tab, VerticalBar. Setting
        /// the index it already has raises no SelectedIndexChanged, so reloading the same value
        /// gives no tooltip refresh.
        /// </summary>
        private void selectRowSeparator(string separatorName)
        {
            switch (separatorName)
            {
                case "CRLF":
                    cmbRowSeperator.SelectedIndex = 0;
                    break;

                case "CR":
                    cmbRowSeperator.SelectedIndex = 1;
                    break;

                case "LF":
                    cmbRowSeperator.SelectedIndex = 2;
                    break;

                case "Comma":
                    cmbRowSeperator.SelectedIndex = 3;
                    break;

                case "Colon":
                    cmbRowSeperator.SelectedIndex = 4;
                    break;

                case "Semicolon":
                    cmbRowSeperator.SelectedIndex = 5;
                    break;

                case "Tab":
                    cmbRowSeperator.SelectedIndex = 6;
                    break;

                case "VerticalBar":
                    cmbRowSeperator.SelectedIndex = 7;
                    break;

                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Same name-to-position mapping as selectRowSeparator, applied to the column combo.
        /// </summary>
        private void selectColumnSeparator(string separatorName)
        {
            switch (separatorName)
            {
                case "CRLF":
                    cmbColumnSeperator.SelectedIndex = 0;
                    break;

                case "CR":
                    cmbColumnSeperator.SelectedIndex = 1;
                    break;

                case "LF":
                    cmbColumnSeperator.SelectedIndex = 2;
                    break;

                case "Comma":
                    cmbColumnSeperator.SelectedIndex = 3;
                    break;

                case "Colon":
                    cmbColumnSeperator.SelectedIndex = 4;
                    break;

                case "Semicolon":
                    cmbColumnSeperator.SelectedIndex = 5;
                    break;

                case "Tab":
                    cmbColumnSeperator.SelectedIndex = 6;
                    break;

                case "VerticalBar":
                    cmbColumnSeperator.SelectedIndex = 7;
                    break;

                default:
                    {
                        break;
                    }
            }
        }

        private void btnAdvance_Click(object sender, System.EventArgs e)
        {
            // Untrimmed text passes this test even when it is only spaces. The trimmed name then
            // fails File.Exists, and such input gets "File Not Exists" rather than "First select
            // the file".
            if (!string.IsNullOrEmpty(txtFileName.Text))
            {
                if (File.Exists(txtFileName.Text.Trim()))
                {
                    // The dialog starts from the panel's current separators, skip count and
                    // first-row flag.
                    WellaRia.ImportExportWizard.frmAdvanced frmAdvance = new WellaRia.ImportExportWizard.frmAdvanced
                    {
                        FilePath = txtFileName.Text,
                        RowSeperator = (enumTextFileSeperator)cmbRowSeperator.SelectedValue,
                        ColumnSeperator = (enumTextFileSeperator)cmbColumnSeperator.SelectedValue,
                        RowsToSkip = (int)numUpDownHeaderRowskip.Value,
                        FirstRowColumnName = chkFirstRow.Checked
                    };
                    frmAdvance.ShowDialog();
                    // The values are copied back however the dialog closes. A separator that
                    // differs raises cmbRowSeperator_SelectedIndexChanged, which can set IsChanged
                    // and show the project warning.
                    cmbColumnSeperator.SelectedValue = frmAdvance.ColumnSeperator;
                    cmbRowSeperator.SelectedValue = frmAdvance.RowSeperator;
                    // The box takes the dialog's 0 to 10,000,000 range.
                    numUpDownHeaderRowskip.Value = frmAdvance.RowsToSkip;
                    chkFirstRow.Checked = frmAdvance.FirstRowColumnName;
                    // Disposed only after all of its properties have been read back.
                    frmAdvance.Dispose();
                }
                else
                {
                    MessageBox.Show("File Not Exists", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("First select the file", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// if filetype is text then enable the text file configuration else disable it.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbFileType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Disabling the group for any type other than Text keeps the separator controls out of
            // reach, matching saveConnectionInfo, which reads them only for Text.
            enumFileType fileType = (enumFileType)cmbFileType.SelectedValue;
            if (fileType == enumFileType.Text)
            {
                gpbTextFileConfiguration.Enabled = true;
            }
            else
            {
                gpbTextFileConfiguration.Enabled = false;
            }
            if (changed)
            {
                globalClass.IsChanged = true;
            }
        }

        /// <summary>
        /// show the connection info on user control visibility changed event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctrlFlatFileSource_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires when the panel is hidden, and only showing refills it.
            // changed is set after the refill, so on the first show the refill's own events don't
            // set IsChanged.
            if (Visible)
            {
                showFlatFileInfo();
                changed = true;
            }
        }

        /// <summary>
        /// show the flat source file type info
        /// </summary>
        private void showFlatFileInfo()
        {
            if (globalClass.tableUserConfigInfo != null)
            {
                // The filter reads "IsSource = True" or "IsSource = False" from the bool's text.
                // Only the first matching row is used, and the row is cast to the typed connection
                // row.
                WellaRia.ImportExportWizard.userConfigurationInfo.tblConnectionInfoRow connectionInfoRow = (WellaRia.ImportExportWizard.userConfigurationInfo.tblConnectionInfoRow)globalClass.tableUserConfigInfo.tblConnectionInfo.Select("IsSource = " + _IsSource).FirstOrDefault();
                if (connectionInfoRow != null)
                {
                    // A saved row for another data source type is ignored, and the controls keep
                    // their current values.
                    if (connectionInfoRow.DataSourceTypeId == (int)enumDataSource.FlatFileSource)
                    {
                        txtFileName.Text = connectionInfoRow.FilePath;
                        // The file type is set first, so its handler enables or disables the group
                        // before the separators are filled. For an XML row the separator fields
                        // are not read at all.
                        cmbFileType.SelectedValue = (enumFileType)connectionInfoRow.FileType;
                        if (connectionInfoRow.FileType != (int)enumFileType.XML)
                        {
                            cmbRowSeperator.SelectedValue = (enumTextFileSeperator)connectionInfoRow.RowSeperator;
                            cmbColumnSeperator.SelectedValue = (enumTextFileSeperator)connectionInfoRow.ColSeperator;
                            // NumericUpDown throws ArgumentOutOfRangeException outside its Minimum
                            // and Maximum, 0 and 10,000,000 as in the Advance dialog.
                            numUpDownHeaderRowskip.Value = connectionInfoRow.RowsToSkip;
                            chkFirstRow.Checked = connectionInfoRow.FirstRowColumnName;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// set the tool tip on textfilename
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtFileName_MouseEnter(object sender, EventArgs e)
        {
            // Clearing the hover tooltip leaves only the shown one: the full trimmed path, which
            // may be longer than the box can display.
            toolTip1.SetToolTip(txtFileName, "");
            toolTip1.Show(txtFileName.Text.Trim(), this);
        }

        /// <summary>
        /// set tool tip to combobox enum values
        /// </summary>
        /// <param name="currentTextFileSeperator"></param>
        /// <param name="comboBox"></param>
        private void setToolTipOnDropDownList(enumTextFileSeperator currentTextFileSeperator, ComboBox comboBox)
        {
            // Gives the combo a tooltip naming the chosen separator. A value with no case leaves
            // the combo's earlier tooltip in place.
            switch (currentTextFileSeperator)
            {
                case enumTextFileSeperator.CRLF:
                    toolTip1.SetToolTip(comboBox, "New line with carriage return");
                    break;
                case enumTextFileSeperator.CR:
                    toolTip1.SetToolTip(comboBox, "Carriage return");
                    break;
                case enumTextFileSeperator.LF:
                    toolTip1.SetToolTip(comboBox, "New line");
                    break;
                case enumTextFileSeperator.Semicolon:
                    toolTip1.SetToolTip(comboBox, "Semicolon");
                    break;
                case enumTextFileSeperator.Colon:
                    toolTip1.SetToolTip(comboBox, "Colon");
                    break;
                case enumTextFileSeperator.Comma:
                    toolTip1.SetToolTip(comboBox, "Comma");
                    break;
                case enumTextFileSeperator.Tab:
                    toolTip1.SetToolTip(comboBox, "Tab");
                    break;
                case enumTextFileSeperator.VerticalBar:
                    toolTip1.SetToolTip(comboBox, "Vertical Bar");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Tool tip set for sepeartor change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbRowSeperator_SelectedIndexChanged(object sender, EventArgs e)
        {
            // InitializeComponent wires both separator combos to this handler, so the sender
            // decides which combo gets the tooltip.
            ComboBox combobox = sender as ComboBox;
            if (combobox != null)
            {
                // SelectedValue holds a SeperatorID from getAllSeperator, cast to
                // enumTextFileSeperator.
                setToolTipOnDropDownList((enumTextFileSeperator)combobox.SelectedValue, combobox);
            }
            if (changed)
            {
                globalClass.IsChanged = true;
            }
            // Shown for the user's change of either separator while a project is open, not for
            // the changes made by code while loading it.
            if (changed && !string.IsNullOrEmpty(globalClass.Filename))
            {
                // Shown after each qualifying change; IsChanged was already set just above.
                MessageBox.Show("Modifying the source file may result to error", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// table have first row as column names or not
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkFirstRow_CheckedChanged(object sender, EventArgs e)
        {
            // Only marks the wizard changed. The flag itself is read when saveConnectionInfo runs,
            // and only for text files.
            if (changed)
            {
                globalClass.IsChanged = true;
            }
        }

        /// <summary>
        /// Releases the components container, which holds toolTip1; base.Dispose handles the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the child controls and wires their handlers. Both separator combos
        /// share cmbRowSeperator_SelectedIndexChanged, the panel's VisibleChanged triggers the
        /// refill, and the skip box gets its 10,000,000 maximum.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.chkCreateNewFile = new CheckBox();
            this.btnFileBrowse = new Button();
            this.txtFileName = new TextBox();
            this.lblFileName = new Label();
            this.lblFileType = new Label();
            this.cmbFileType = new ComboBox();
            this.gpbTextFileConfiguration = new GroupBox();
            this.numUpDownHeaderRowskip = new NumericUpDown();
            this.lblHeaderRowsToSkip = new Label();
            this.btnAdvance = new Button();
            this.chkFirstRow = new CheckBox();
            this.cmbColumnSeperator = new ComboBox();
            this.cmbRowSeperator = new ComboBox();
            this.lblColSeperator = new Label();
            this.lblRowSeperator = new Label();
            this.toolTip1 = new ToolTip(this.components);
            this.gpbTextFileConfiguration.SuspendLayout();
            ((ISupportInitialize)(this.numUpDownHeaderRowskip)).BeginInit();
            this.SuspendLayout();
            // 
            // chkCreateNewFile
            // 
            this.chkCreateNewFile.AutoSize = true;
            this.chkCreateNewFile.FlatStyle = FlatStyle.Flat;
            this.chkCreateNewFile.Location = new System.Drawing.Point(245, 48);
            this.chkCreateNewFile.Name = "chkCreateNewFile";
            this.chkCreateNewFile.Size = new System.Drawing.Size(98, 17);
            this.chkCreateNewFile.TabIndex = 2;
            this.chkCreateNewFile.Text = "Create New File";
            this.chkCreateNewFile.UseVisualStyleBackColor = true;
            this.chkCreateNewFile.CheckedChanged += new EventHandler(this.chkCreateNewFile_CheckedChanged);
            // 
            // btnFileBrowse
            // 
            this.btnFileBrowse.FlatStyle = FlatStyle.Flat;
            this.btnFileBrowse.Location = new System.Drawing.Point(349, 23);
            this.btnFileBrowse.Name = "btnFileBrowse";
            this.btnFileBrowse.Size = new System.Drawing.Size(36, 23);
            this.btnFileBrowse.TabIndex = 1;
            this.btnFileBrowse.Text = ".....";
            this.btnFileBrowse.UseVisualStyleBackColor = true;
            this.btnFileBrowse.Click += new EventHandler(this.btnFileBrowse_Click);
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(70, 25);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(273, 20);
            this.txtFileName.TabIndex = 0;
            this.txtFileName.TextChanged += new EventHandler(this.txtFileName_TextChanged);
            this.txtFileName.MouseEnter += new EventHandler(this.txtFileName_MouseEnter);
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(9, 28);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(54, 13);
            this.lblFileName.TabIndex = 8;
            this.lblFileName.Text = "File Name";
            // 
            // lblFileType
            // 
            this.lblFileType.AutoSize = true;
            this.lblFileType.Location = new System.Drawing.Point(9, 76);
            this.lblFileType.Name = "lblFileType";
            this.lblFileType.Size = new System.Drawing.Size(50, 13);
            this.lblFileType.TabIndex = 12;
            this.lblFileType.Text = "File Type";
            // 
            // cmbFileType
            // 
            this.cmbFileType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbFileType.FlatStyle = FlatStyle.Flat;
            this.cmbFileType.FormattingEnabled = true;
            this.cmbFileType.Location = new System.Drawing.Point(70, 73);
            this.cmbFileType.Name = "cmbFileType";
            this.cmbFileType.Size = new System.Drawing.Size(273, 21);
            this.cmbFileType.TabIndex = 3;
            this.cmbFileType.SelectedIndexChanged += new EventHandler(this.cmbFileType_SelectedIndexChanged);
            // 
            // gpbTextFileConfiguration
            // 
            this.gpbTextFileConfiguration.Controls.Add(this.numUpDownHeaderRowskip);
            this.gpbTextFileConfiguration.Controls.Add(this.lblHeaderRowsToSkip);
            this.gpbTextFileConfiguration.Controls.Add(this.btnAdvance);
            this.gpbTextFileConfiguration.Controls.Add(this.chkFirstRow);
            this.gpbTextFileConfiguration.Controls.Add(this.cmbColumnSeperator);
            this.gpbTextFileConfiguration.Controls.Add(this.cmbRowSeperator);
            this.gpbTextFileConfiguration.Controls.Add(this.lblColSeperator);
            this.gpbTextFileConfiguration.Controls.Add(this.lblRowSeperator);
            this.gpbTextFileConfiguration.Location = new System.Drawing.Point(12, 116);
            this.gpbTextFileConfiguration.Name = "gpbTextFileConfiguration";
            this.gpbTextFileConfiguration.Size = new System.Drawing.Size(373, 202);
            this.gpbTextFileConfiguration.TabIndex = 14;
            this.gpbTextFileConfiguration.TabStop = false;
            this.gpbTextFileConfiguration.Text = "Text File Configuration";
            // 
            // numUpDownHeaderRowskip
            // 
            this.numUpDownHeaderRowskip.Location = new System.Drawing.Point(105, 101);
            this.numUpDownHeaderRowskip.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numUpDownHeaderRowskip.Name = "numUpDownHeaderRowskip";
            this.numUpDownHeaderRowskip.Size = new System.Drawing.Size(226, 20);
            this.numUpDownHeaderRowskip.TabIndex = 2;
            // 
            // lblHeaderRowsToSkip
            // 
            this.lblHeaderRowsToSkip.AutoSize = true;
            this.lblHeaderRowsToSkip.Location = new System.Drawing.Point(6, 103);
            this.lblHeaderRowsToSkip.Name = "lblHeaderRowsToSkip";
            this.lblHeaderRowsToSkip.Size = new System.Drawing.Size(68, 13);
            this.lblHeaderRowsToSkip.TabIndex = 21;
            this.lblHeaderRowsToSkip.Text = "Rows to skip";
            // 
            // btnAdvance
            // 
            this.btnAdvance.FlatStyle = FlatStyle.Flat;
            this.btnAdvance.Location = new System.Drawing.Point(261, 160);
            this.btnAdvance.Name = "btnAdvance";
            this.btnAdvance.Size = new System.Drawing.Size(70, 23);
            this.btnAdvance.TabIndex = 4;
            this.btnAdvance.Text = "Advance";
            this.btnAdvance.UseVisualStyleBackColor = true;
            this.btnAdvance.Click += new EventHandler(this.btnAdvance_Click);
            // 
            // chkFirstRow
            // 
            this.chkFirstRow.AutoSize = true;
            this.chkFirstRow.FlatStyle = FlatStyle.Flat;
            this.chkFirstRow.Location = new System.Drawing.Point(104, 134);
            this.chkFirstRow.Name = "chkFirstRow";
            this.chkFirstRow.Size = new System.Drawing.Size(153, 17);
            this.chkFirstRow.TabIndex = 3;
            this.chkFirstRow.Text = "First row has column names";
            this.chkFirstRow.UseVisualStyleBackColor = true;
            this.chkFirstRow.CheckedChanged += new EventHandler(this.chkFirstRow_CheckedChanged);
            // 
            // cmbColumnSeperator
            // 
            this.cmbColumnSeperator.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbColumnSeperator.FlatStyle = FlatStyle.Flat;
            this.cmbColumnSeperator.FormattingEnabled = true;
            this.cmbColumnSeperator.Location = new System.Drawing.Point(105, 66);
            this.cmbColumnSeperator.Name = "cmbColumnSeperator";
            this.cmbColumnSeperator.Size = new System.Drawing.Size(226, 21);
            this.cmbColumnSeperator.TabIndex = 1;
            this.cmbColumnSeperator.SelectedIndexChanged += new EventHandler(this.cmbRowSeperator_SelectedIndexChanged);
            // 
            // cmbRowSeperator
            // 
            this.cmbRowSeperator.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbRowSeperator.FlatStyle = FlatStyle.Flat;
            this.cmbRowSeperator.FormattingEnabled = true;
            this.cmbRowSeperator.Location = new System.Drawing.Point(105, 32);
            this.cmbRowSeperator.Name = "cmbRowSeperator";
            this.cmbRowSeperator.Size = new System.Drawing.Size(226, 21);
            this.cmbRowSeperator.TabIndex = 0;
            this.cmbRowSeperator.SelectedIndexChanged += new EventHandler(this.cmbRowSeperator_SelectedIndexChanged);
            // 
            // lblColSeperator
            // 
            this.lblColSeperator.AutoSize = true;
            this.lblColSeperator.Location = new System.Drawing.Point(6, 69);
            this.lblColSeperator.Name = "lblColSeperator";
            this.lblColSeperator.Size = new System.Drawing.Size(91, 13);
            this.lblColSeperator.TabIndex = 16;
            this.lblColSeperator.Text = "Column Separator";
            // 
            // lblRowSeperator
            // 
            this.lblRowSeperator.AutoSize = true;
            this.lblRowSeperator.Location = new System.Drawing.Point(6, 35);
            this.lblRowSeperator.Name = "lblRowSeperator";
            this.lblRowSeperator.Size = new System.Drawing.Size(78, 13);
            this.lblRowSeperator.TabIndex = 15;
            this.lblRowSeperator.Text = "Row Separator";
            // 
            // ctrlFlatFileSource
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.gpbTextFileConfiguration);
            this.Controls.Add(this.cmbFileType);
            this.Controls.Add(this.lblFileType);
            this.Controls.Add(this.chkCreateNewFile);
            this.Controls.Add(this.btnFileBrowse);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.lblFileName);
            this.Name = "ctrlFlatFileSource";
            this.Size = new System.Drawing.Size(406, 333);
            this.VisibleChanged += new EventHandler(this.ctrlFlatFileSource_VisibleChanged);
            this.gpbTextFileConfiguration.ResumeLayout(false);
            this.gpbTextFileConfiguration.PerformLayout();
            ((ISupportInitialize)(this.numUpDownHeaderRowskip)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
