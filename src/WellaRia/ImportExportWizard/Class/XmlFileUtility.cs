/*
 * Saves the wizard's user settings (the source and target connections, import error options and
 * the servers used) into the shared user configuration data set and writes it back to the
 * configured file after each change. Every method works on globalClass.tableUserConfigInfo, and
 * the save methods do nothing while it is null. getServerList reads the saved server names back
 * and builds the list shown to the user.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;
using ImportExportUtility.Class;
using WellaRia.ImportExportWizard.Properties;

namespace WellaRia.ImportExportWizard.Class
{
    #region XML_FILE_UTILITY
    static class XmlFileUtility
    {
        #region XML_FILE_UTILITY_METHODS

        internal static void addConnectionInfo(structConnectionInfo connectionInfo,bool IsSource)
        {
            if (globalClass.tableUserConfigInfo != null)                
            {
                // A bool turns into "True" or "False", so the filter reads like "IsSource = True",
                // which the expression syntax takes as a boolean. FirstOrDefault gives null when
                // that side has no row yet.
                userConfigurationInfo.tblConnectionInfoRow connectionRow = (userConfigurationInfo.tblConnectionInfoRow)globalClass.tableUserConfigInfo.tblConnectionInfo.Select("IsSource = " + IsSource).FirstOrDefault();

                if (connectionRow != null)                
                {
                    // Removing the old row first keeps at most one connection row for each
                    // IsSource value, so saving the same side again replaces it instead of adding
                    // a copy.
                    globalClass.tableUserConfigInfo.tblConnectionInfo.Rows.Remove(connectionRow);
                }

                connectionRow = globalClass.tableUserConfigInfo.tblConnectionInfo.NewtblConnectionInfoRow();
                connectionRow.DataSourceTypeId = (int)connectionInfo.dataSourceType;

                // With no connection object, ConnectionString is left unset on the new row.
                if (connectionInfo.connectionObject != null)
                {
                    connectionRow.ConnectionString = connectionInfo.connectionObject.ConnectionString;
                }

                connectionRow.DsnEnabled = connectionInfo.IsDsnEnabled;

                connectionRow.CustomConnectionStringEnable = connectionInfo.IsCustomConnectionString;

                connectionRow.FilePath = connectionInfo.FilePath;

                connectionRow.FileType = (int)connectionInfo.fileType;

                connectionRow.RowSeperator = (int)connectionInfo.RowSeperator;

                connectionRow.ColSeperator = (int)connectionInfo.ColumnSeperator;

                connectionRow.FirstRowColumnName = connectionInfo.IsFirstRowColumnName;

                connectionRow.RowsToSkip = connectionInfo.RowsToSkip;

                connectionRow.ExcelVersion = (int)connectionInfo.excelVersion;
                connectionRow.IsSource = IsSource;

                globalClass.tableUserConfigInfo.tblConnectionInfo.AddtblConnectionInfoRow(connectionRow);

                // Write errors are swallowed, so the in-memory table keeps the change even when
                // the file is not updated.
                try                
                {
                    globalClass.tableUserConfigInfo.WriteXml(Settings.Default.configurationFilePath);
                }
                catch
                { }
            }
        }

        internal static void addImportDataConfigInfo(string folderLocation, int numberOfError,bool IsErrorSkip)
        {
            if (globalClass.tableUserConfigInfo != null)
            {
                // Clearing first leaves exactly one settings row, so each call replaces the
                // previous settings.
                globalClass.tableUserConfigInfo.tblImportDataSetting.Clear();

                userConfigurationInfo.tblImportDataSettingRow settingRow = globalClass.tableUserConfigInfo.tblImportDataSetting.NewtblImportDataSettingRow();

                settingRow.LogFileLocation = folderLocation;

                settingRow.NumberOfError = numberOfError;

                settingRow.IsIgnoreError = IsErrorSkip;

                globalClass.tableUserConfigInfo.tblImportDataSetting.AddtblImportDataSettingRow(settingRow);

                try
                {
                    globalClass.tableUserConfigInfo.WriteXml(Settings.Default.configurationFilePath);
                }
                catch
                { }
            }
        }


        internal static void addServerInfo(string serverName)
        {
            if (globalClass.tableUserConfigInfo != null)
            {
                // Doubling single quotes keeps the name a literal inside the quoted filter, so a'b
                // becomes a''b. A null name stays null, and the filter then compares with an empty
                // string.
                string escapedServerName = serverName == null ? null : serverName.Replace("'", "''");

                userConfigurationInfo.tblServerInformationRow ServerInformation = (userConfigurationInfo.tblServerInformationRow)globalClass.tableUserConfigInfo.tblServerInformation.Select(string.Format("ServerName = '{0}'", escapedServerName)).FirstOrDefault();

                // Only names not saved yet are added and written to the file, so a known server
                // leaves the file as it is.
                if (ServerInformation == null)
                {
                    ServerInformation = globalClass.tableUserConfigInfo.tblServerInformation.NewtblServerInformationRow();

                    ServerInformation.ServerName = serverName;

                    globalClass.tableUserConfigInfo.tblServerInformation.AddtblServerInformationRow(ServerInformation);

                    try
                    {
                        globalClass.tableUserConfigInfo.WriteXml(Settings.Default.configurationFilePath);
                    }
                    catch
                    { }
                }
            }
        }

        internal static List<string> getServerList()
        {
            List<string> serverList = new List<string>();

            List<DataRow> selectedRows = globalClass.tableUserConfigInfo.tblServerInformation.Select().ToList();

            foreach (userConfigurationInfo.tblServerInformationRow ServerInformation in selectedRows)
                serverList.Add(ServerInformation.ServerName);

            // The list holds the saved names in table order, then "(local)" if it was not saved
            // already, so it appears only once.
            if (!serverList.Contains("(local)"))
                serverList.Add("(local)");

            // The browse entry is always added last, after every server name.
            serverList.Add("<Browse For More>");

            return serverList;
        }
        #endregion

    }
    #endregion
}
