/*
 * Lets the user pick a .mie file and writes the wizard's current table mapping to it as indented
 * XML, or rewrites an existing file of that kind in place. saveXML builds the file from scratch.
 * It writes a TableInformation list of source/destination table pairs from the list handed to the
 * form, then two connection sections filled by connectionString from globalClass, then a
 * Destination section of per-table column definitions from
 * globalClass.globalMappedTableCollection. It records the chosen path in globalClass.Filename,
 * which the static updateXML and saveFurther later load from and save to. updateXML empties
 * Destination and hands over to saveFurther, which merges table pairs by source name, overwrites
 * both connection sections by child position through updateConnectionString, and rebuilds the
 * destination tables with saveElement.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Xml;
using System.Data.Common;
using ADOX;
using System.IO;
using ImportExportUtility.Class;
using WellaRia.ImportExportWizard.Class;

namespace WellaRia.ImportExportWizard
{
    /// <summary>
    /// Small dialog with a read-only path box, a browse button and Save/Cancel; it also hosts the
    /// static helpers that update a previously saved mapping file.
    /// </summary>
    public class frmSaveTableMapping : Form
    {
        private IContainer components;
        private Button btnSave;
        private TextBox txtFileName;
        private Label lblFileName;
        private Button btnBrowse;
        private SaveFileDialog saveFileDialog;
        private Button btnCancel;

        /// <summary>
        ///  sets the internal List containing mapped tables
        /// collection field.
        /// </summary>
        List<clsUltaGrid> _list = new List<clsUltaGrid>();

        #region designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The file-name box is set read-only here, so a path can only reach it through the browse
        /// dialog.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmSaveTableMapping));
            this.btnSave = new Button();
            this.txtFileName = new TextBox();
            this.lblFileName = new Label();
            this.btnBrowse = new Button();
            this.saveFileDialog = new SaveFileDialog();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.Location = new Point(341, 50);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new Point(72, 21);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.ReadOnly = true;
            this.txtFileName.Size = new Size(304, 20);
            this.txtFileName.TabIndex = 1;
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new Point(12, 24);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new Size(60, 13);
            this.lblFileName.TabIndex = 2;
            this.lblFileName.Text = "File Name :";
            // 
            // btnBrowse
            // 
            this.btnBrowse.FlatStyle = FlatStyle.Flat;
            this.btnBrowse.Location = new Point(381, 21);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(35, 23);
            this.btnBrowse.TabIndex = 3;
            this.btnBrowse.Text = ".....";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.InitialDirectory = "C:\\";
            this.saveFileDialog.Title = "Save XML File";
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Location = new Point(260, 50);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // frmSaveTableMapping
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(438, 90);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.btnSave);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSaveTableMapping";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Save Table Mapping";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region constructor
        /// <summary>
        /// saveFurther creates an instance this way just to call updateConnectionString and
        /// saveElement; _list then stays the empty list from its initializer.
        /// </summary>
        internal frmSaveTableMapping()
        {
            InitializeComponent();
        }

        internal frmSaveTableMapping(List<clsUltaGrid> list)
        {
            InitializeComponent();
            // The list is kept by reference, so saveXML writes the rows as they stand when Save is
            // clicked, not as they were when the form opened.
            _list = list;
        }
        #endregion

        #region buttonclick events
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // The dialog offers only *.mie; cancelling it leaves any previously chosen path in
            // place.
            SaveFileDialog saveDialog = new SaveFileDialog();

            saveDialog.Filter = "MIE (*.mie)|*.mie";

            saveDialog.FilterIndex = 1;

            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                this.txtFileName.Text = saveDialog.FileName;
            }
        }



        private void btnSave_Click(object sender, EventArgs e)
        {
            // With no file chosen the click does nothing and the form stays open.
            if (!String.IsNullOrEmpty(txtFileName.Text))
            {
                saveXML();
                // Runs only after saveXML returns, so an exception thrown while writing leaves the
                // form open.
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region save xml
        /// <summary>
        /// save xml for the mapped table collection.
        /// </summary>
        private void saveXML()
        {
            // Repeats the caller's check because saveXML is the step that opens the file, and an
            // empty path cannot be opened.
            if (!String.IsNullOrEmpty(txtFileName.Text))
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;                
                // XmlWriter.Create replaces any existing file at this path, so saving to an
                // earlier mapping file overwrites it entirely rather than merging.
                XmlWriter writer = XmlWriter.Create(txtFileName.Text, settings);
                // updateXML and saveFurther read this path later, so they operate on the file most
                // recently saved here.
                globalClass.Filename = txtFileName.Text;
                writer.WriteStartDocument();
                writer.WriteStartElement("TableMapping");

                //saving the source information of the table.
                writer.WriteStartElement("TableInformation");
                // Element names are numbered from 1; three rows give ID1, ID2, ID3. Each holds
                // SourceTableName, DestinationTableName and IsChecked ("True"/"False") in that
                // order, and saveFurther reads them back by those positions 0, 1 and 2.
                int id = 1;
                foreach (clsUltaGrid collection in _list)
                {
                    writer.WriteStartElement("ID" + id.ToString());
                    writer.WriteElementString("SourceTableName", collection.sourceTable);
                    writer.WriteElementString("DestinationTableName", collection.destinationTable);
                    writer.WriteElementString("IsChecked", collection.IsChecked.ToString());
                    writer.WriteEndElement();
                    id++;
                }
                writer.WriteEndElement();


                //saving the source connection string info.
                writer.WriteStartElement("SourceConnectionStringInfo");
                // Source and destination sections share one writer method, so both always have the
                // same child layout that updateConnectionString indexes.
                connectionString(globalClass.sourceConnectionInfo, writer,globalClass.SqlUsernameSource,globalClass.SqlPasswordSource,globalClass.dsnNameSource,globalClass.customConnectionStringSource);
                writer.WriteEndElement();


                //saving the destination connection string info.
                writer.WriteStartElement("DestinationConnectionStringInfo");
                connectionString(globalClass.destinationConnectionInfo, writer,globalClass.SqlUsernameDestination,globalClass.SqlPasswordDestination,globalClass.dsnNameDestination,globalClass.customConnectionStringDestination);
                writer.WriteEndElement();

                writer.WriteComment("DestinationTableInfo");
                writer.WriteStartElement("Destination");

                // With no mapped tables the Destination element is still written, only empty, so
                // updateXML can find it later.
                if (globalClass.globalMappedTableCollection.Count > 0)
                {
                    foreach (structMappedTableInfo mappedTable in globalClass.globalMappedTableCollection)
                    {
                        // The two-argument overload takes the table name as the namespace, so a
                        // table named Orders is written as <DestinationTableName xmlns="Orders">,
                        // with the name in the attribute and none as text.
                        writer.WriteStartElement("DestinationTableName",mappedTable.destinationTableName);

                        // Written inside the open table element, so the ColumnInfo block falls
                        // under that table's default namespace.
                        column(mappedTable.destinationColumnCollection, writer);
                        writer.WriteEndElement();
                    }
                }
                writer.WriteEndElement();
                // Closes TableMapping; the preceding line closes Destination.
                writer.WriteEndElement();

                writer.WriteEndDocument();
                // Flush pushes buffered output to disk before Close releases the file.
                writer.Flush();
                writer.Close();
            }
        }

        /// <summary>
        /// method to write collection of columns information to the specified XmlWriter.
        /// </summary>
        /// <param name="columnCollection">collection of structDataTypeInfo</param>
        /// <param name="writer">XmlWriter.</param>
        private void column(List<structDataTypeInfo> columnCollection, XmlWriter writer)
        {
            // One ColumnInfo per table with one Column per entry; an empty collection yields an
            // empty ColumnInfo. The nine children appear in the same order that saveElement
            // produces.
            writer.WriteStartElement("ColumnInfo");
            foreach (structDataTypeInfo column in columnCollection)
            {
                writer.WriteStartElement("Column");
                writer.WriteElementString("ColumnName", column.columnName);
                writer.WriteElementString("DataType", column.dataTypeName);
                writer.WriteElementString("Length", column.length.ToString());
                writer.WriteElementString("AllowDBNull", column.allowDBNull.ToString());
                writer.WriteElementString("NumericPrecision", column.numericPrecesion.ToString());
                writer.WriteElementString("NumericScale", column.numericScale.ToString());
                writer.WriteElementString("IsIdentity", column.isIdentity.ToString());
                writer.WriteElementString("IsPrimaryKey", column.isPrimaryKey.ToString());
                writer.WriteElementString("IsUniqueKey", column.isUnique.ToString());
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes exactly 21 child elements in a fixed order. updateConnectionString later
        /// addresses them by index 0 to 20, so adding or reordering an element here shifts every
        /// later index there. Any exception is caught and discarded, and the section keeps whatever
        /// elements were written before it.
        /// </summary>
        private void connectionString(structConnectionInfo connectionInfo, XmlWriter writer, string username, string password, string dsn, string customString)
        {
            try
            {
                // Without a connection object the four elements are still written empty, so the
                // later positions stay the same.
                if (connectionInfo.connectionObject != null)
                {
                    writer.WriteElementString("ConnectionString", connectionInfo.connectionObject.ConnectionString);
                    writer.WriteElementString("Database", connectionInfo.connectionObject.Database);
                    writer.WriteElementString("DataSource", connectionInfo.connectionObject.DataSource);
                    // A closed connection has no server version, and reading it would throw and
                    // cut the section short.
                    writer.WriteElementString("ServerVersion", connectionInfo.connectionObject.State == System.Data.ConnectionState.Open ? connectionInfo.connectionObject.ServerVersion : null);
                }
                else
                {
                    writer.WriteElementString("ConnectionString", null);
                    writer.WriteElementString("Database", null);
                    writer.WriteElementString("DataSource", null);
                    writer.WriteElementString("ServerVersion", null);
                }
                writer.WriteElementString("DataSourceType", connectionInfo.dataSourceType.ToString());
                writer.WriteElementString("DirectoryLocation", connectionInfo.DirectoryLocation);
                writer.WriteElementString("ExcelVersion", connectionInfo.excelVersion.ToString());
                writer.WriteElementString("FilePath", connectionInfo.FilePath);
                writer.WriteElementString("FileType", connectionInfo.fileType.ToString());
                writer.WriteElementString("IsCustomConnectionString", connectionInfo.IsCustomConnectionString.ToString());
                writer.WriteElementString("IsDsnEnabled", connectionInfo.IsDsnEnabled.ToString());
                writer.WriteElementString("IsFirstRowColumnName", connectionInfo.IsFirstRowColumnName.ToString());
                writer.WriteElementString("IsNewFile", connectionInfo.IsNewFile.ToString());
                writer.WriteElementString("ProviderName", connectionInfo.providerName);
                writer.WriteElementString("RowSeparator", connectionInfo.RowSeperator.ToString());
                writer.WriteElementString("RowsToSkip", connectionInfo.RowsToSkip.ToString());
                writer.WriteElementString("ColumnSeparator", connectionInfo.ColumnSeperator.ToString());
                // A null username alone decides all three elements: a DSN name with no username is
                // written as an empty DsnName.
                if (username != null)
                {
                    writer.WriteElementString("Username", username);
                    // Only the password and custom string go through Security.EncryptString;
                    // username and DSN name are written as given.
                    writer.WriteElementString("Password", Security.EncryptString(password,"Password"));
                    writer.WriteElementString("DsnName", dsn);
                }
                else
                {
                    writer.WriteElementString("Username", null);
                    writer.WriteElementString("Password", null);
                    writer.WriteElementString("DsnName", null);
                }
                // A null or empty custom string produces an empty element instead of an encrypted
                // empty value.
                if (!string.IsNullOrEmpty(customString))
                {
                    writer.WriteElementString("CustomString", Security.EncryptString(customString,"CustomString"));
                }
                else
                {
                    writer.WriteElementString("CustomString", null);
                }
            }
            catch
            {
            }
        }
        #endregion


        #region update xml
        /// <summary>
        /// method to update the already existing mie/xml file for the destination only, rest will remain as it is.
        /// </summary>
        /// <param name="list">List containing mapped collection information</param>
        internal static void updateXML(List<clsUltaGrid> list)
        {
            XmlDocument document = new XmlDocument();
            // Loads the file last written by saveXML, via the path it stored; the table and
            // connection sections are left to saveFurther.
            document.Load(globalClass.Filename);
            XmlNode node=document.SelectSingleNode(".//Destination");
            // A file without a Destination element skips the clearing and goes straight to
            // saveFurther.
            if (node != null)
            {
                // Children are removed from the last index down, so removing one never shifts the
                // index of a child still to be visited.
                for (int i = node.ChildNodes.Count - 1; i >= 0; i--)
                {
                    XmlNode child = node.ChildNodes[i];
                    if (child != null)
                    {
                        child.ParentNode.RemoveChild(child);
                    }
                    document.Save(globalClass.Filename);
                }
            }
            saveFurther(list);
        }

        /// <summary>
        /// continuation of update the existing xml node for the destination table.
        /// </summary>
        /// <param name="list">List containing mapped table information.</param>
        internal static void saveFurther(List<clsUltaGrid> list)
        {
            // Built only to reach the instance helpers; its form and _list play no part here.
            frmSaveTableMapping frmSaveTable = new frmSaveTableMapping();
            
            XmlDocument document = new XmlDocument();
            // Reloads from disk so it sees the cleared Destination section that updateXML saved.
            document.Load(globalClass.Filename);

            // An empty list leaves TableInformation untouched; connection and destination sections
            // are still rewritten below.
            if (list.Count > 0)
            {
                XmlNode node = document.SelectSingleNode(".//TableInformation");
                foreach (clsUltaGrid collection in list)
                {
                    for (int i = 0; i < node.ChildNodes.Count; i++)
                    {
                        // Compares against each entry's first child, SourceTableName, ignoring
                        // case, so "Customers" matches a stored "customers".
                        if (collection.sourceTable.ToLower() == node.ChildNodes[i].ChildNodes[0].InnerText.ToLower())
                        {
                            // Children 1 and 2 are DestinationTableName and IsChecked; the flag
                            // text is written before it is cleared on the next line.
                            node.ChildNodes[i].ChildNodes[1].InnerText = collection.destinationTable;
                            node.ChildNodes[i].ChildNodes[2].InnerText = collection.IsChecked.ToString();
                            // Clearing the flag on the list's own item marks the row as already
                            // present, so the append loop below skips it; the caller sees the flag
                            // changed afterwards.
                            collection.IsChecked = false;
                        }
                    }
                }
                // Add new Node
                foreach (clsUltaGrid collection in list)
                {
                    // Only rows that matched no stored source name and are still checked get
                    // appended; unmatched unchecked rows are not added.
                    if (collection.IsChecked)
                    {
                        // The new name follows the current child count: with ID1 to ID3 already
                        // present the next is ID4, and a second append in the same pass gives ID5.
                        int count = node.ChildNodes.Count;
                        count++;
                        XmlElement newNode = document.CreateElement("ID" + count.ToString());
                        XmlElement sourceTableElement = document.CreateElement("SourceTableName");
                        sourceTableElement.InnerText = collection.sourceTable;
                        XmlElement destinationTableElement = document.CreateElement("DestinationTableName");
                        destinationTableElement.InnerText = collection.destinationTable;
                        XmlElement isCheckedElement = document.CreateElement("IsChecked");
                        isCheckedElement.InnerText = collection.IsChecked.ToString();
                        newNode.AppendChild(sourceTableElement);
                        newNode.AppendChild(destinationTableElement);
                        newNode.AppendChild(isCheckedElement);
                        node.AppendChild(newNode);
                    }
                    
                }
            }

            //saving the source connection string info.
            XmlNode sourceConnectionNode = document.SelectSingleNode(".//SourceConnectionStringInfo");
            // Both connection sections are overwritten in place by position, relying on the
            // 21-child layout connectionString wrote.
            frmSaveTable.updateConnectionString(globalClass.sourceConnectionInfo, sourceConnectionNode, globalClass.SqlUsernameSource, globalClass.SqlPasswordSource, globalClass.dsnNameSource, globalClass.customConnectionStringSource);
            //saving the destination connection string info.
            XmlNode destinationConnectionNode = document.SelectSingleNode(".//DestinationConnectionStringInfo");
            frmSaveTable.updateConnectionString(globalClass.destinationConnectionInfo, destinationConnectionNode, globalClass.SqlUsernameDestination, globalClass.SqlPasswordDestination, globalClass.dsnNameDestination, globalClass.customConnectionStringDestination);

            XmlNode destinationNode = document.SelectSingleNode(".//Destination");

            // Taken once before any insertion, so every new table uses the same reference node.
            XmlNode childNode = document.SelectSingleNode(".//Destination//DestinationTableName");
            
            // With no mapped tables Destination stays as updateXML left it.
            if (globalClass.globalMappedTableCollection.Count > 0)
            {
                foreach (structMappedTableInfo mappedTable in globalClass.globalMappedTableCollection)
                {//table
                    // The destination table name is the element's namespace, with the matching
                    // xmlns attribute, as saveXML writes it through the namespace argument of
                    // WriteStartElement.
                    XmlElement dtableName = document.CreateElement("DestinationTableName", mappedTable.destinationTableName);
                    dtableName.SetAttribute("xmlns", mappedTable.destinationTableName.ToString());
                    //Column

                    XmlElement childelement = frmSaveTable.saveElement(mappedTable.destinationColumnCollection, document);
                    // Read in as the element's content, so the columns take its namespace, as in
                    // the file saveXML writes.
                    dtableName.InnerXml = childelement.OuterXml;
                    // When childNode is null, as after updateXML has emptied Destination,
                    // InsertAfter puts the new table first, so each table lands ahead of those
                    // inserted before it.
                    destinationNode.InsertAfter(dtableName, childNode);
                }
            }
            // The whole merged document is written back in one save to the same path.
            document.Save(globalClass.Filename);
        }

        /// <summary>
        /// modified method to save the column information.
        /// </summary>
        /// <param name="columnCollection">collection of structDataTypeInfo collection.</param>
        /// <param name="doc">XmlDocument</param>
        private XmlElement saveElement(List<structDataTypeInfo> columnCollection, XmlDocument doc)
        {
            // Same element names and child order as column(); the element is returned unattached
            // and the caller copies it in through OuterXml.
            XmlElement element = doc.CreateElement("ColumnInfo");

            foreach (structDataTypeInfo column in columnCollection)
            {
                XmlElement elementColumn = doc.CreateElement("Column");
                XmlElement columnName = doc.CreateElement("ColumnName");
                columnName.InnerText = column.columnName;
                XmlElement datatype = doc.CreateElement("DataType");
                datatype.InnerText = column.dataTypeName;
                XmlElement Length = doc.CreateElement("Length");
                Length.InnerText = column.length.ToString();
                XmlElement allowDbNull = doc.CreateElement("AllowDBNull");
                allowDbNull.InnerText = column.allowDBNull.ToString();
                XmlElement numericPrecision = doc.CreateElement("NumericPrecision");
                numericPrecision.InnerText = column.numericPrecesion.ToString();
                XmlElement numericScale = doc.CreateElement("NumericScale");
                numericScale.InnerText = column.numericScale.ToString();
                XmlElement IsIdentity = doc.CreateElement("IsIdentity");
                IsIdentity.InnerText = column.isIdentity.ToString();
                XmlElement isPrimaryKey = doc.CreateElement("IsPrimaryKey");
                isPrimaryKey.InnerText = column.isPrimaryKey.ToString();
                XmlElement IsUniqueKey = doc.CreateElement("IsUniqueKey");
                IsUniqueKey.InnerText = column.isUnique.ToString();
                elementColumn.AppendChild(columnName);
                elementColumn.AppendChild(datatype);
                elementColumn.AppendChild(Length);
                elementColumn.AppendChild(allowDbNull);
                elementColumn.AppendChild(numericPrecision);
                elementColumn.AppendChild(numericScale);
                elementColumn.AppendChild(IsIdentity);
                elementColumn.AppendChild(isPrimaryKey);
                elementColumn.AppendChild(IsUniqueKey);
                element.AppendChild(elementColumn);
            }

            return element;
        }

        /// <summary>
        /// method to update connection string
        /// </summary>
        private void updateConnectionString(structConnectionInfo connectionInfo, XmlNode node, string username, string password, string dsn, string customString)
        {
            // Assumes node has at least 21 children in connectionString's order: 0 to 3 connection
            // details, 4 to 16 the settings, 17 Username, 18 Password, 19 DsnName, 20
            // CustomString. A section with fewer children throws here.
            if (connectionInfo.connectionObject != null)
            {
                node.ChildNodes[0].InnerText = connectionInfo.connectionObject.ConnectionString;
                node.ChildNodes[1].InnerText = connectionInfo.connectionObject.Database;
                node.ChildNodes[2].InnerText = connectionInfo.connectionObject.DataSource;
                node.ChildNodes[3].InnerText = connectionInfo.connectionObject.State == System.Data.ConnectionState.Open ? connectionInfo.connectionObject.ServerVersion : null;
            }
            else
            {
                // Setting InnerText to null leaves the element present but empty, matching what
                // connectionString writes for a missing connection.
                node.ChildNodes[0].InnerText = null;
                node.ChildNodes[1].InnerText = null;
                node.ChildNodes[2].InnerText = null;
                node.ChildNodes[3].InnerText = null;
            }
            node.ChildNodes[4].InnerText = connectionInfo.dataSourceType.ToString();
            node.ChildNodes[5].InnerText = connectionInfo.DirectoryLocation;
            node.ChildNodes[6].InnerText = connectionInfo.excelVersion.ToString();
            node.ChildNodes[7].InnerText = connectionInfo.FilePath;
            node.ChildNodes[8].InnerText = connectionInfo.fileType.ToString();
            node.ChildNodes[9].InnerText = connectionInfo.IsCustomConnectionString.ToString();
            node.ChildNodes[10].InnerText = connectionInfo.IsDsnEnabled.ToString();
            node.ChildNodes[11].InnerText = connectionInfo.IsFirstRowColumnName.ToString();
            node.ChildNodes[12].InnerText = connectionInfo.IsNewFile.ToString();
            node.ChildNodes[13].InnerText = connectionInfo.providerName;
            node.ChildNodes[14].InnerText = connectionInfo.RowSeperator.ToString();
            node.ChildNodes[15].InnerText = connectionInfo.RowsToSkip.ToString();
            node.ChildNodes[16].InnerText = connectionInfo.ColumnSeperator.ToString();
            // As when writing, a null username blanks all three credential elements regardless of
            // the DSN name.
            if (username != null)
            {
                node.ChildNodes[17].InnerText = username;
                node.ChildNodes[18].InnerText = Security.EncryptString(password, "Password");
                node.ChildNodes[19].InnerText = dsn;
            }
            else
            {
                node.ChildNodes[17].InnerText = null;
                node.ChildNodes[18].InnerText = null;
                node.ChildNodes[19].InnerText = null;
            }
            // Null or empty custom string gives empty text; otherwise it is stored encrypted as in
            // the original write.
            if (!string.IsNullOrEmpty(customString))
            {
                node.ChildNodes[20].InnerText = Security.EncryptString(customString, "CustomString");
            }
            else
            {
                node.ChildNodes[20].InnerText = null;
            }
        }
        #endregion
    }
} 
