using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.Common;
using System.Xml.Linq;
using System.Data;
using System.Windows;
using WellaRia.ImportExportWizard.Control;

namespace ImportExportUtility.Class
{
    /// <summary>
    /// Holds the wizard's shared state in static members, so every page reads and writes the same
    /// values and a restart has to reset them itself.
    /// </summary>
    class globalClass
    {
        #region variable declaration

        /// <summary>
        /// This is global variable to ultagrid
        /// </summary>
        internal static List<clsUltaGrid> list = new List<clsUltaGrid>();

        /// <summary>
        /// Must be loaded before addRemoveUserInfo or getUserInfo is called; getUserInfo throws if
        /// this is null.
        /// </summary>
        internal static WellaRia.ImportExportWizard.userLoginInfo tableUserLoginInfo;
        internal static WellaRia.ImportExportWizard.userConfigurationInfo tableUserConfigInfo;

        /// <summary>
        /// Used to hold the currently used column in destination table
        /// </summary>
        internal static List<string> UsedColumnListCollection;

        /// <summary>
        /// List of source column from source table
        /// </summary>
        internal static List<structDataTypeInfo> lstSourceColumnCollection;

        /// <summary>
        /// List of destination column from destination column
        /// </summary>
        internal static List<structDataTypeInfo> lstDestinationColumnCollection;

        /// <summary>
        /// This structure is used to hold the source connection information
       /// </summary>
        internal static structConnectionInfo sourceConnectionInfo = new structConnectionInfo();

        /// <summary>
        /// This structure is used to hold the destination connection information
        /// </summary>
        internal static structConnectionInfo destinationConnectionInfo = new structConnectionInfo();
        /// <summary>
        /// This Variable is used to hold the mapped database, table and column
        /// </summary>
        internal static structMappedConfiguration globalMappedConfiguration;

        /// <summary>
        /// Going to hold the instance of the import record progress view
        /// </summary>
        internal static ctrlImportRecordProgressView importRecordProgressView;

        /// <summary>
        /// This finish button click event is used to hold and set flag whether finish
        /// button is clicked or not
        /// </summary>
        internal static bool IsFinishButtonClicked { get; set; }

        /// <summary>
        /// This pointer is used to terminate the import export operation while it is
        /// ongoing 
        /// </summary>
        internal static bool IsTerminateProcess { get; set; }

        /// <summary>
        /// Going to hold the instance of the form
        /// </summary>
        internal static WellaRia.ImportExportWizard.frmMain globalForm { get; set; }

        /// <summary>
        /// This collection is used to hold the mapped tabled name
        /// </summary>
        internal static List<structMappedTableInfo> globalMappedTableCollection = new List<structMappedTableInfo>();

        /// <summary>
        /// This is used to hold that data source for both source and destination is same or not
        /// 
        /// </summary>
        internal static bool IsDataSourceChanged { get; set; }

        /// <summary>
        /// Going to hold the instance of the XmlDataset
        /// </summary>
        internal static DataSet globalXmlDataSet { get; set; }

        /// <summary>
        /// This is going to hold the value of ODBC reader either its source or data reader
        /// so that i am going to close it before proceeding forward for
        /// further wizard page, remember one thing the list page is dissapear if DB reader
        /// is opened and we move forward or revert to previous page
        /// </summary>
        internal static DbDataReader tableReader { get; set; }

        /// <summary>
        /// This string variable is going to hold the opened file name
        /// </summary>
        internal static string Filename { get; set; }

        /// <summary>
        /// This is going to hold the source database sql username
        /// </summary>
        internal static string SqlUsernameSource { get; set; }

        /// <summary>
        /// This is going to hold the source database sql password
        /// </summary>
        internal static string SqlPasswordSource { get; set; }

        /// <summary>
        /// This is going to hold the destination database sql username
        /// </summary>
        internal static string SqlUsernameDestination { get; set; }
        /// <summary>
        /// This is going to hold the destination database sql password
        /// </summary>
        internal static string SqlPasswordDestination { get; set; }

        /// <summary>
        /// This variable is used sothat if restart is clicked then this variable is set true 
        /// else its false
        /// </summary>
        internal static bool IsRestart { get; set; }

        /// <summary>
        /// This is used to hold that whether the mapped table collection is changed or not
        /// </summary>
        internal static bool IsChanged { get; set; }

        /// <summary>
        /// This is used to hold the selected DSN source Name
        /// </summary>
        internal static string dsnNameSource { get; set; }

        /// <summary>
        /// This is used to hold the selected DSN destination Name
        /// </summary>
        internal static string dsnNameDestination { get; set; }

        /// <summary>
        /// This is used to hold the custom connection string generated from source
        /// </summary>
        internal static string customConnectionStringSource { get; set; }

        /// <summary>
        /// This is used to hold the custom connection string generated from destination
        /// </summary>
        internal static string customConnectionStringDestination { get; set; }

        /// <summary>
        /// Holds the edit table mapping form so other parts of the wizard can reach it through this
        /// static property.
        /// </summary>
        internal static WellaRia.ImportExportWizard.frmEditTableMapping mappedTable { get; set; }
        #endregion

        #region Functions

        /// <summary>
        /// getAllDataSource is a function which return a list of DataSource Structure
        /// which then can be bind into a combobox
        /// </summary>
        /// <returns>Returns a list of DataSource</returns>
        internal static List<structDataSource> getAllDataSource()
        {
            //here i am going to make a list of data source
            return new List<structDataSource>() { 
                new structDataSource(){DataSourceTypeID=enumDataSource.SelectDataSource, DataSourceText="Select Data Source"}, 
                new structDataSource(){DataSourceTypeID=enumDataSource.Access,DataSourceText="Access"}, 
                new structDataSource(){DataSourceTypeID=enumDataSource.SqlServer,DataSourceText="SqlServer"},
                new structDataSource(){DataSourceTypeID=enumDataSource.Excel,DataSourceText="Excel"}, 
                new structDataSource(){DataSourceTypeID=enumDataSource.FlatFileSource,DataSourceText="FlatFileSource"} 
                };
        }

        /// <summary>
        /// Function to get all Excel version list
        /// </summary>
        /// <returns>Returns a list of excel version</returns>
        internal static List<structExcelVersion> getAllExcelVersion()
        {
            //here i am going to make a list of excel version's
            return new List<structExcelVersion>() { 
                new structExcelVersion(){ExcelVersionID=enumExcelVersion.Excel3,ExcelVersionText="Excel 3.0"},
                new structExcelVersion(){ExcelVersionID=enumExcelVersion.Excel4,ExcelVersionText="Excel 4.0"},
                new structExcelVersion(){ExcelVersionID=enumExcelVersion.Excel5,ExcelVersionText="Excel 5.0"},
                new structExcelVersion(){ExcelVersionID=enumExcelVersion.Excel8,ExcelVersionText="Excel 8.0"},
                new structExcelVersion(){ExcelVersionID=enumExcelVersion.Excel12,ExcelVersionText="Excel 12.0"}
                };
        }

        /// <summary>
        /// This function is going to return the list or text file type
        /// </summary>
        /// <returns>Returns the list or text file type</returns>
        internal static List<structFileType> getAllFileType()
        {
            // Only Text and XML are offered as file types here.
            return new List<structFileType>() { 
                new structFileType(){FileTypeID=enumFileType.Text,FileTypeText="Text"},
                new structFileType(){FileTypeID=enumFileType.XML,FileTypeText="XML"} };
        }

        /// <summary>
        /// This function will return the list of text file seperator
        /// </summary>
        /// <returns>Returns the list of text file seperator</returns>
        internal static List<structTextFileSeperator> getAllSeperator()
        {
            // The SeperatorText values are display labels only; GetSeperator supplies the actual
            // characters for each SeperatorID.
            return new List<structTextFileSeperator>() { 
                new structTextFileSeperator(){SeperatorID=enumTextFileSeperator.CRLF,SeperatorText="{CR}{LF}"},
                new structTextFileSeperator(){SeperatorID=enumTextFileSeperator.CR,SeperatorText="{CR}"},
                new structTextFileSeperator(){SeperatorID=enumTextFileSeperator.LF,SeperatorText="{LF}"},
                new structTextFileSeperator(){SeperatorID=enumTextFileSeperator.Comma,SeperatorText="Comma{,}"},
                new structTextFileSeperator(){SeperatorID=enumTextFileSeperator.Colon,SeperatorText="Collon{:}"},
                new structTextFileSeperator(){SeperatorID=enumTextFileSeperator.Semicolon,SeperatorText="SemiColon{;}"},
                new structTextFileSeperator(){SeperatorID=enumTextFileSeperator.Tab,SeperatorText="Tab{\t}"},
                new structTextFileSeperator(){SeperatorID=enumTextFileSeperator.VerticalBar,SeperatorText="Vertical Bar{|}"} };
        }

        /// <summary>
        /// This is a function which is going to open the standard file
        /// open dialog to open the mentioned file
        /// </summary>
        /// <returns>Returns either the selected filename or empty</returns>.
        internal static string OpenFile(string filterExtension)
        {
            // Starts empty so a cancelled dialog returns an empty string rather than null.
            string retPath = string.Empty;

            //first of all i mean to make a instance of the open form
            OpenFileDialog op = new OpenFileDialog();
            // Lets the dialog use the newer Vista-style look where the system supports it.
            op.AutoUpgradeEnabled = true;

            // With a null or empty filter the dialog keeps its default filter and shows all files.
            if (!string.IsNullOrEmpty(filterExtension))
            {
                // The filter must use the "Description|pattern" form with pairs separated by '|',
                // otherwise the Filter setter throws ArgumentException.
                op.Filter = filterExtension;
            }

            //now i mean to set the initial directory as desktop
            op.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

            //now i am my need to determine if user has clicked ok or not
            if (DialogResult.OK == op.ShowDialog())
            {
                //so in that case my requirement to fill the file box with the selected path
                retPath = op.FileName;
            }

            op.Dispose();
            return retPath;
        }

        /// <summary>
        /// The Function is going to open the save as dialog box to get file name
        /// whereever user want to save
        /// </summary>
        /// <returns>Returns either a valid filename or empty</returns>
        internal static string SaveFile(string filterExtension)
        {
            // Starts empty so a cancelled dialog returns an empty string rather than null.
            string retPath = string.Empty;

            //first of all i mean to make an instance of the savefiledialog
            SaveFileDialog sp = new SaveFileDialog();
            // Lets the dialog use the newer Vista-style look where the system supports it.
            sp.AutoUpgradeEnabled = true;

            //if an filter string was passed then i am going to set it
            if (!string.IsNullOrEmpty(filterExtension))
            {
                // The filter must use the "Description|pattern" form with pairs separated by '|',
                // otherwise the Filter setter throws ArgumentException.
                sp.Filter = filterExtension;
            }

            //now i am going to set the initial directory as desktop
            sp.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

            //now i am my need to determine if user has clicked ok or not
            if (DialogResult.OK == sp.ShowDialog())
            {
                //so in that case my requirement to fill the file box with the selected path
                retPath = sp.FileName;
            }
            sp.Dispose();

            // An empty return means the user cancelled, and callers need to check for it before
            // using the path.
            return retPath;

        }

        /// <summary>
        /// This function takes an datasource enum as argument
        /// and return a name as a string capitlize
        /// </summary>
        /// <param name="dataSourceTypeID"></param>
        /// <returns>Retrun the data source text</returns>
        internal static string getDataSourceText(enumDataSource dataSourceTypeID)
        {
            // Advance maps to "OleDb", and SelectDataSource or any unlisted value gives an empty
            // string, so callers must treat empty as "no name".
            switch (dataSourceTypeID)
            {
                case enumDataSource.Access:
                    return "Access";
                case enumDataSource.Advance:
                    return "OleDb";
                case enumDataSource.Excel:
                    return "Excel";
                case enumDataSource.FlatFileSource:
                    return "Flat File Source";
                case enumDataSource.Oracle:
                    return "Oracle";
                case enumDataSource.SqlServer:
                    return "Sql Server";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// This function will return the actual sting of seperator type that
        /// has been passed as an argument
        /// </summary>
        /// <param name="seperatorTypeID"></param>
        /// <returns>Returns the list of seperaator</returns>
        internal static string GetSeperator(enumTextFileSeperator seperatorTypeID)
        {
            // Any value not listed returns an empty string rather than throwing, so splitting or
            // joining on the result must handle the empty case.
            switch (seperatorTypeID)
            {
                case enumTextFileSeperator.CRLF:
                    return "\r\n";
                case enumTextFileSeperator.CR:
                    return "\r";
                case enumTextFileSeperator.LF:
                    return "\n";
                case enumTextFileSeperator.Colon:
                    return ":";
                case enumTextFileSeperator.Comma:
                    return ",";
                case enumTextFileSeperator.Semicolon:
                    return ";";
                case enumTextFileSeperator.Tab:
                    return "\t";
                case enumTextFileSeperator.VerticalBar:
                    return "|";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// This function returns the string which consist of all the characters in the
        /// str string without any special character
        /// </summary>
        /// <param name="str">The string that will be cross validated for special chracters</param>
        /// <returns>Return the string which consist of all the charcters in the str string without any special character</returns>
        internal static string RemoveSpecialCharacter(string str)
        {
            //here i am going to fill up an array with all the special character
            string[] chrs = new string[] { 
                ",", 
                ".", 
                "/", 
                "!", 
                "@", 
                "#", 
                "$", 
                "%", 
                "^", 
                "&", 
                "*", 
                "'", 
                "\"", 
                ";", 
                "-", 
                "_", 
                "(", 
                ")", 
                ":", 
                "|", 
                "[", 
                "]" 
            };

            //here i mean to do the matching with the string and replace with empty
            for (int i = 0; i < chrs.Length; i++)
            {
                // Every listed character is removed from anywhere in the string, not only at the
                // ends, e.g. "Order-Date (2).x" becomes "OrderDate 2x"; spaces and any character
                // not in the list are kept. A null str throws here.
                if (str.Contains(chrs[i]))
                    str = str.Replace(chrs[i], "");
            }

            //here i am going to return the actual string
            return str;
        }
        #endregion

        /// <summary>
        /// Going to hold the success record processed
        /// </summary>
        internal static long SuccessRecord { get; set; }

        /// <summary>
        /// Going to hold the error generated while processing
        /// </summary>
        internal static long ErrorGenerated { get; set; }

        /// <summary>
        /// This function removes or add user information
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="dataSourceName"></param>
        /// <param name="dataSourceType"></param>
        /// <param name="AddUser"></param>
        internal static void addRemoveUserInfo(string userName, string password, string dataSourceName, string dataSourceType, bool AddUser)
        {
            // Any failure while finding or editing the row, including a null tableUserLoginInfo,
            // is swallowed, and the write below still runs with whatever state the table holds.
            try
            {
                // The filter is built by string formatting, so each single quote in the name or
                // type is doubled to keep it inside its quoted literal; a null name or type
                // matches rows whose value is empty. If more than one row matches, only the first
                // is used.
                WellaRia.ImportExportWizard.userLoginInfo.tblUserLoginRow foundRow = (WellaRia.ImportExportWizard.userLoginInfo.tblUserLoginRow)tableUserLoginInfo.tblUserLogin.Select(string.Format("DataSourceName = '{0}' and DataSourceType = '{1}'", (dataSourceName ?? string.Empty).Replace("'", "''"), (dataSourceType ?? string.Empty).Replace("'", "''"))).FirstOrDefault();
                //if user says add user name and password information then i will right the line
                if (AddUser)
                {
                    if (foundRow == null)
                    {
                        foundRow = tableUserLoginInfo.tblUserLogin.NewtblUserLoginRow();
                        foundRow.DataSourceName = dataSourceName;
                        foundRow.UserId = userName;
                        foundRow.Password = WellaRia.ImportExportWizard.Security.EncryptString(password, "Password");
                        foundRow.DataSourceType = dataSourceType;
                        tableUserLoginInfo.tblUserLogin.AddtblUserLoginRow(foundRow);
                    }
                    else
                    {
                        foundRow.DataSourceName = dataSourceName;
                        foundRow.UserId = userName;
                        foundRow.Password = WellaRia.ImportExportWizard.Security.EncryptString(password, "Password");
                        foundRow.DataSourceType = dataSourceType;
                        // AcceptChanges runs only on the update path; a newly added row is left in
                        // the Added state and a removed row stays pending, so the row state
                        // differs by path when the file is written.
                        tableUserLoginInfo.AcceptChanges();
                    }
                }
                //else it means by default remove data from local ouput file
                else
                {
                    // Removing when no row matches does nothing, and the file is still rewritten
                    // below.
                    if (foundRow != null)
                        tableUserLoginInfo.tblUserLogin.Rows.Remove(foundRow);
                }
            }
            catch { }
            //here i mean to write it on configuration xml file
            try
            {
                // The whole login table, with the passwords encrypted as stored above, is written to
                // the path in the settings on every add or remove; a failed write is shown, as
                // nothing was saved.
                tableUserLoginInfo.WriteXml(WellaRia.ImportExportWizard.Properties.Settings.Default.loginFilePath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Message from Import Export Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This function gets user name, password and if checked or not
        /// from local output file
        /// </summary>
        /// <param name="dataSourceName">Data Source Name</param>
        /// <param name="dataSourceType">Data Source Type</param>
        /// <param name="userName">User Name</param>
        /// <param name="userPassword">User Password</param>
        /// <param name="IsChecked">If Checked</param>
        internal static void getUserInfo(string dataSourceName, string dataSourceType, out string userName, out string userPassword, out bool IsChecked)
        {
            //variables
            userName = string.Empty;
            // The outputs start as empty strings and false, so a caller always gets defined values
            // when no row matches.
            userPassword = string.Empty;
            IsChecked = false;

            //here i need to pass different table to get the login information
            WellaRia.ImportExportWizard.userLoginInfo.tblUserLoginRow foundRow = (WellaRia.ImportExportWizard.userLoginInfo.tblUserLoginRow)tableUserLoginInfo.tblUserLogin.Select(string.Format("DataSourceName = '{0}' and DataSourceType = '{1}'", (dataSourceName ?? string.Empty).Replace("'", "''"), (dataSourceType ?? string.Empty).Replace("'", "''"))).FirstOrDefault();
            //if the found row is not null then you need to load that information
            if (foundRow != null)
            {
                userName = foundRow.UserId;
                userPassword = foundRow.Password;
                try
                {
                    // A login remembered before passwords were encrypted holds the plain text,
                    // which is used as it stands.
                    userPassword = WellaRia.ImportExportWizard.Security.DecryptString(foundRow.Password, "Password");
                }
                catch { }
                // IsChecked is true only when a stored row exists, so it reports whether a login
                // is remembered for this name and type, not any stored flag.
                IsChecked = true;
            }
        }
    }

    /// <summary>
    /// This class holds a source table, its destination table and whether it is checked
    /// </summary>
    public class clsUltaGrid
    {
        /// <summary>
        /// Source table name
        /// </summary>
        public string sourceTable { get; set; }

        /// <summary>
        /// Destination table name
        /// </summary>
        public string destinationTable { get; set; }

        /// <summary>
        /// Whether the row is checked or not
        /// </summary>
        public bool IsChecked { get; set; }
    }
}
