/*
 * Holds the remembered connection settings, import settings and server names as three DataTables
 * inside one DataSet, each with a row class whose properties read and write its columns by name.
 * The DataSet's constructor builds and registers all three tables. Callers create a detached row
 * with a table's New...Row method, fill it, and attach it with Add...Row. Each table overrides
 * GetRowType and NewRowFromBuilder so that NewRow hands back the matching row class, which the
 * casts in the New...Row methods depend on. String properties turn a missing value into an empty
 * string, while int and bool properties cast directly and so throw on a missing value.
 */
using System;
using System.Data;

namespace WellaRia.ImportExportWizard
{
    /// <summary>
    /// Typed DataSet of the remembered connections, import settings and known servers, read from
    /// and written to the configuration file as XML. A string column that a row was written
    /// without reads back empty.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public partial class userConfigurationInfo : DataSet
    {
        /// <summary>
        /// Each table is created once in the constructor, and the properties below return these
        /// same instances for the life of the DataSet.
        /// </summary>
        private tblConnectionInfoDataTable tabletblConnectionInfo;
        private tblImportDataSettingDataTable tabletblImportDataSetting;
        private tblServerInformationDataTable tabletblServerInformation;

        public userConfigurationInfo()
        {
            // DataSetName, the table names passed to each table's base constructor and the column
            // names are the XML element names WriteXml emits and ReadXml matches, so renaming any
            // of them stops an existing configuration file from loading into these tables.
            DataSetName = "userConfigurationInfo";
            tabletblConnectionInfo = new tblConnectionInfoDataTable();
            tabletblImportDataSetting = new tblImportDataSettingDataTable();
            tabletblServerInformation = new tblServerInformationDataTable();
            // The order of these Add calls fixes each table's index in Tables and the order the
            // tables are written out.
            Tables.Add(tabletblConnectionInfo);
            Tables.Add(tabletblImportDataSetting);
            Tables.Add(tabletblServerInformation);
        }

        public tblConnectionInfoDataTable tblConnectionInfo
        {
            get { return tabletblConnectionInfo; }
        }

        public tblImportDataSettingDataTable tblImportDataSetting
        {
            get { return tabletblImportDataSetting; }
        }

        public tblServerInformationDataTable tblServerInformation
        {
            get { return tabletblServerInformation; }
        }

        public partial class tblConnectionInfoDataTable : DataTable
        {
            public tblConnectionInfoDataTable()
                : base("tblConnectionInfo")
            {
                // Each name here must match the string used by the corresponding
                // tblConnectionInfoRow property, or that property throws when used; int and bool
                // columns hold DBNull until a value is set.
                Columns.Add("DataSourceTypeId", typeof(int));
                Columns.Add("ConnectionString", typeof(string));
                Columns.Add("DsnEnabled", typeof(bool));
                Columns.Add("CustomConnectionStringEnable", typeof(bool));
                Columns.Add("FilePath", typeof(string));
                Columns.Add("FileType", typeof(int));
                Columns.Add("RowSeperator", typeof(int));
                Columns.Add("ColSeperator", typeof(int));
                Columns.Add("FirstRowColumnName", typeof(bool));
                Columns.Add("RowsToSkip", typeof(int));
                Columns.Add("ExcelVersion", typeof(int));
                Columns.Add("IsSource", typeof(bool));
            }

            /// <summary>
            /// Returns a detached row that joins the table only through AddtblConnectionInfoRow;
            /// the cast holds because NewRowFromBuilder below builds a tblConnectionInfoRow.
            /// </summary>
            public tblConnectionInfoRow NewtblConnectionInfoRow()
            {
                return (tblConnectionInfoRow)NewRow();
            }

            public void AddtblConnectionInfoRow(tblConnectionInfoRow row)
            {
                // Rows.Add throws if the row already belongs to a table, so a row can be added
                // once.
                Rows.Add(row);
            }

            protected override Type GetRowType()
            {
                return typeof(tblConnectionInfoRow);
            }

            /// <summary>
            /// DataTable calls this whenever it creates a row, so every row in this table is a
            /// tblConnectionInfoRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new tblConnectionInfoRow(builder);
            }
        }

        public partial class tblConnectionInfoRow : DataRow
        {
            internal tblConnectionInfoRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public int DataSourceTypeId
            {
                // Casts directly, so reading this on a row where it was never set, or one loaded
                // from a file without it, throws InvalidCastException on DBNull.
                get { return (int)this["DataSourceTypeId"]; }
                set { this["DataSourceTypeId"] = value; }
            }

            public string ConnectionString
            {
                // as string yields null for DBNull, so an unset value comes back as an empty
                // string; for example, a row added with only DataSourceTypeId set returns "" here
                // and for FilePath.
                get { return this["ConnectionString"] as string ?? string.Empty; }
                set { this["ConnectionString"] = value; }
            }

            public bool DsnEnabled
            {
                get { return (bool)this["DsnEnabled"]; }
                set { this["DsnEnabled"] = value; }
            }

            public bool CustomConnectionStringEnable
            {
                get { return (bool)this["CustomConnectionStringEnable"]; }
                set { this["CustomConnectionStringEnable"] = value; }
            }

            public string FilePath
            {
                get { return this["FilePath"] as string ?? string.Empty; }
                set { this["FilePath"] = value; }
            }

            public int FileType
            {
                get { return (int)this["FileType"]; }
                set { this["FileType"] = value; }
            }

            public int RowSeperator
            {
                get { return (int)this["RowSeperator"]; }
                set { this["RowSeperator"] = value; }
            }

            public int ColSeperator
            {
                get { return (int)this["ColSeperator"]; }
                set { this["ColSeperator"] = value; }
            }

            public bool FirstRowColumnName
            {
                get { return (bool)this["FirstRowColumnName"]; }
                set { this["FirstRowColumnName"] = value; }
            }

            public int RowsToSkip
            {
                get { return (int)this["RowsToSkip"]; }
                set { this["RowsToSkip"] = value; }
            }

            public int ExcelVersion
            {
                get { return (int)this["ExcelVersion"]; }
                set { this["ExcelVersion"] = value; }
            }

            public bool IsSource
            {
                // Like every int and bool property in this class, this throws when the column
                // holds DBNull, so rows should be filled in full before being saved and read back.
                get { return (bool)this["IsSource"]; }
                set { this["IsSource"] = value; }
            }
        }

        public partial class tblImportDataSettingDataTable : DataTable
        {
            public tblImportDataSettingDataTable()
                : base("tblImportDataSetting")
            {
                // The names must match the strings in tblImportDataSettingRow; NumberOfError and
                // IsIgnoreError start as DBNull on a new row.
                Columns.Add("LogFileLocation", typeof(string));
                Columns.Add("NumberOfError", typeof(int));
                Columns.Add("IsIgnoreError", typeof(bool));
            }

            /// <summary>
            /// The cast relies on NewRowFromBuilder below returning a tblImportDataSettingRow.
            /// </summary>
            public tblImportDataSettingRow NewtblImportDataSettingRow()
            {
                return (tblImportDataSettingRow)NewRow();
            }

            public void AddtblImportDataSettingRow(tblImportDataSettingRow row)
            {
                Rows.Add(row);
            }

            protected override Type GetRowType()
            {
                return typeof(tblImportDataSettingRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new tblImportDataSettingRow(builder);
            }
        }

        public partial class tblImportDataSettingRow : DataRow
        {
            internal tblImportDataSettingRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public string LogFileLocation
            {
                // An unset location reads back as an empty string rather than null.
                get { return this["LogFileLocation"] as string ?? string.Empty; }
                set { this["LogFileLocation"] = value; }
            }

            public int NumberOfError
            {
                // Casts directly, so a settings row must have NumberOfError and IsIgnoreError set
                // before either is read.
                get { return (int)this["NumberOfError"]; }
                set { this["NumberOfError"] = value; }
            }

            public bool IsIgnoreError
            {
                get { return (bool)this["IsIgnoreError"]; }
                set { this["IsIgnoreError"] = value; }
            }
        }

        public partial class tblServerInformationDataTable : DataTable
        {
            public tblServerInformationDataTable()
                : base("tblServerInformation")
            {
                // The table's only column, named as tblServerInformationRow expects.
                Columns.Add("ServerName", typeof(string));
            }

            public tblServerInformationRow NewtblServerInformationRow()
            {
                // The cast relies on NewRowFromBuilder below returning a tblServerInformationRow.
                return (tblServerInformationRow)NewRow();
            }

            public void AddtblServerInformationRow(tblServerInformationRow row)
            {
                Rows.Add(row);
            }

            protected override Type GetRowType()
            {
                return typeof(tblServerInformationRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new tblServerInformationRow(builder);
            }
        }

        public partial class tblServerInformationRow : DataRow
        {
            internal tblServerInformationRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public string ServerName
            {
                // An unset or missing name reads back as an empty string rather than null, so this
                // property never throws on DBNull.
                get { return this["ServerName"] as string ?? string.Empty; }
                set { this["ServerName"] = value; }
            }
        }
    }
}
