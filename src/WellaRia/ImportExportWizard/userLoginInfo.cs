/*
 * Holds saved logins as a single DataTable inside a DataSet, with a row class that reads and
 * writes its four string columns by name. Rows are created detached with NewtblUserLoginRow and
 * attached with AddtblUserLoginRow, and the table's overrides make NewRow return the typed row
 * those methods cast to.
 */
using System;
using System.Data;

namespace WellaRia.ImportExportWizard
{
    /// <summary>
    /// Typed DataSet of the saved logins, read from and written to the login file as XML.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public partial class userLoginInfo : DataSet
    {
        private tblUserLoginDataTable tabletblUserLogin;

        public userLoginInfo()
        {
            // DataSetName and the table and column names are the XML element names used when this
            // DataSet is written or read, so renaming any of them stops existing login files from
            // loading.
            DataSetName = "userLoginInfo";
            tabletblUserLogin = new tblUserLoginDataTable();
            Tables.Add(tabletblUserLogin);
        }

        public tblUserLoginDataTable tblUserLogin
        {
            get { return tabletblUserLogin; }
        }

        public partial class tblUserLoginDataTable : DataTable
        {
            public tblUserLoginDataTable()
                : base("tblUserLogin")
            {
                Columns.Add("DataSourceName", typeof(string));
                Columns.Add("UserId", typeof(string));
                Columns.Add("Password", typeof(string));
                Columns.Add("DataSourceType", typeof(string));
            }

            public tblUserLoginRow NewtblUserLoginRow()
            {
                return (tblUserLoginRow)NewRow();
            }

            public void AddtblUserLoginRow(tblUserLoginRow row)
            {
                // Rows.Add throws if the row already belongs to a table.
                Rows.Add(row);
            }

            protected override Type GetRowType()
            {
                return typeof(tblUserLoginRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // DataTable calls this whenever it creates a row, which makes the cast in
                // NewtblUserLoginRow hold.
                return new tblUserLoginRow(builder);
            }
        }

        public partial class tblUserLoginRow : DataRow
        {
            internal tblUserLoginRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public string DataSourceName
            {
                // Every property here is a string read through as string, so an unset or missing
                // column reads back as an empty string and none of them throws on DBNull.
                get { return this["DataSourceName"] as string ?? string.Empty; }
                set { this["DataSourceName"] = value; }
            }

            public string UserId
            {
                get { return this["UserId"] as string ?? string.Empty; }
                set { this["UserId"] = value; }
            }

            public string Password
            {
                get { return this["Password"] as string ?? string.Empty; }
                set { this["Password"] = value; }
            }

            public string DataSourceType
            {
                get { return this["DataSourceType"] as string ?? string.Empty; }
                set { this["DataSourceType"] = value; }
            }
        }
    }
}
