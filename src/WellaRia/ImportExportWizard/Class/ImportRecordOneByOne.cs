/*
 * Copies the rows of one mapped table to the destination described by
 * globalClass.destinationConnectionInfo: a SQL Server, Access, Oracle or Excel destination reached
 * through ADO.NET connections, or an XML or delimited text file. For a database destination,
 * importReord checks and opens the shared destination connection, prepares the table according to
 * the mapping (drop and recreate, create when missing, or delete existing rows), builds a
 * parameterized insert with getInsertQuery and hands the rows to a routine for the destination
 * provider. Those routines insert row by row, except that a SQL Server to SQL Server copy goes
 * through SqlBulkCopy, either from a loaded DataTable or straight from a source reader. Results
 * flow into shared globalClass state (the progress view, SuccessRecord, ErrorGenerated and
 * IsTerminateProcess), failures are logged through LogFileUtility, and past a configured number of
 * row errors the user is asked whether to continue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.OracleClient;
using System.IO;
using ImportExportUtility.Class;
using System.Text;

namespace WellaRia.ImportExportWizard.Class
{
    class ImportRecordOneByOne
    {
        /// <summary>
        /// Runs one mapped table's import from rows already loaded into sourceTableRecord. Each
        /// early return logs the failure and adds one to globalClass.ErrorGenerated. The steps run
        /// in a fixed order: connection, table preparation, insert text, then the provider routine,
        /// because the routines assume the table exists and the connection is open.
        /// </summary>
        internal void importReord(DataTable sourceTableRecord, structMappedTableInfo currentMappedTable)
        {

            // A missing source table is logged under the source table name; every later failure in
            // this method is logged under the destination name.
            if (sourceTableRecord == null)
            {
                string errorMessage = "Unable to initialize source table object.";
                LogFileUtility.addLogInfo(enumMessageType.Error, currentMappedTable.sourceTableName, errorMessage);
                globalClass.ErrorGenerated++;
                return;
            }

            // The destination connection is shared through globalClass. It is opened here only
            // when closed and is left open afterwards, so the next table reuses it.
            System.Data.Common.DbConnection con = globalClass.destinationConnectionInfo.connectionObject;
            if (con == null)
            {
                string errorMessage = "Unable to initialize destination connection object.";
                LogFileUtility.addLogInfo(enumMessageType.Error, currentMappedTable.destinationTableName, errorMessage);
                globalClass.ErrorGenerated++;
                return;
            }
            if (con.State == System.Data.ConnectionState.Closed)
            {
                try
                {
                    con.Open();
                }
                catch (Exception ex)
                {
                    string errorMessage = "Error in establishing connection.";
                    // The log entry is named after the connection's DataSource rather than a
                    // table, since the failure concerns the server or file as a whole.
                    LogFileUtility.addLogInfo(enumMessageType.Error, globalClass.destinationConnectionInfo.connectionObject.DataSource, errorMessage, ex.Message);
                    globalClass.ErrorGenerated++;
                    return;
                }
            }

            // Receives the provider's failure text from each ConnectionFactory call so it can be
            // logged or shown to the user.
            string sFailedMessage = string.Empty;
            // Recreating takes priority over the radio choice, so a table flagged for recreation
            // is dropped even when DeleteRows was picked. CreateTable creates the destination
            // table when it does not exist yet.
            if (currentMappedTable.mappedRadio == enumMappedRadio.CreateTable || currentMappedTable.ReCreateDestinationTableStatus)
            {
                // The drop runs before the existence check below, so a dropped table is then seen
                // as missing and created again from the mapping.
                if (currentMappedTable.ReCreateDestinationTableStatus)
                {
                    // Existence is checked through the connection info rather than con. A table
                    // that is not there is not dropped and goes straight to creation.
                    if (ConnectionFactory.CheckExistenceOfTable(globalClass.destinationConnectionInfo, currentMappedTable.destinationTableName, null))
                    {
                        if (!ConnectionFactory.DropTable(con, currentMappedTable.destinationTableName, out sFailedMessage))
                        {
                            LogFileUtility.addLogInfo(enumMessageType.Error, currentMappedTable.destinationTableName, "Unable to drop object.", sFailedMessage);
                            globalClass.ErrorGenerated++;
                            return;
                        }
                        else
                        {
                            LogFileUtility.addLogInfo(enumMessageType.Success, currentMappedTable.destinationTableName, "Table droped successfully.");
                        }
                    }
                }

                // With CreateTable alone and a table that already exists, nothing is created and
                // the rows are added to the table as it stands.
                if (!ConnectionFactory.CheckExistenceOfTable(globalClass.destinationConnectionInfo, currentMappedTable.destinationTableName, null))
                {
                    if (!ConnectionFactory.CreateTable(con, currentMappedTable, out sFailedMessage))
                    {
                        LogFileUtility.addLogInfo(enumMessageType.Error, currentMappedTable.destinationTableName, "Unable to create object.", sFailedMessage);
                        globalClass.ErrorGenerated++;
                        return;
                    }
                    else
                    {
                        LogFileUtility.addLogInfo(enumMessageType.Success, currentMappedTable.destinationTableName, "Table created successfully.");
                    }
                }
            }
            else if (currentMappedTable.mappedRadio == enumMappedRadio.DeleteRows)
            {
                if (!ConnectionFactory.DeleteRows(con, currentMappedTable.destinationTableName, out sFailedMessage))
                {
                    // Only No stops the import. Yes and Cancel both go on to insert into the table
                    // with its old rows still in place, and in that case nothing is logged or
                    // counted.
                    if (DialogResult.No == MessageBox.Show(sFailedMessage + "\nDo you want to insert record?", "Message from Import Export Utility.",
                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Error))
                    {
                        LogFileUtility.addLogInfo(enumMessageType.Error, currentMappedTable.destinationTableName, "Record deletion failed.", sFailedMessage);
                        globalClass.ErrorGenerated++;
                        return;
                    }
                }
                else
                {
                    LogFileUtility.addLogInfo(enumMessageType.Success, currentMappedTable.destinationTableName, "Records deleted successfully.");
                }
            }

            String sIdentityQuery = String.Empty;
            String insertQuery = getInsertQuery(currentMappedTable);
            // For SQL Server with identity insert enabled, the identity_insert switch is placed in
            // the same command text as the insert, so each row's batch turns it on before
            // inserting the explicit identity value. For example, table dbo.T gives "set
            // identity_insert dbo.T on;insert into [dbo].[T] (...)". The bulk path ignores this
            // text and uses KeepIdentity instead.
            if (currentMappedTable.EnableIdentityInsert && globalClass.destinationConnectionInfo.dataSourceType == enumDataSource.SqlServer)
            {
                sIdentityQuery = String.Format("set identity_insert {0} on", currentMappedTable.destinationTableName);
                insertQuery = sIdentityQuery + ";" + insertQuery;
            }

            // Any destination type not listed here falls through without importing rows.
            switch (globalClass.destinationConnectionInfo.dataSourceType)
            {
                case enumDataSource.Access:
                    importRecord_MSAccess(sourceTableRecord, insertQuery, currentMappedTable);
                    break;

                case enumDataSource.SqlServer:
                    importRecord_SqlServer(sourceTableRecord, insertQuery, currentMappedTable);
                    break;

                case enumDataSource.Oracle:
                    importRecord_Oracle(sourceTableRecord, insertQuery, currentMappedTable);
                    break;
                case enumDataSource.Excel:
                    importRecord_Excel(sourceTableRecord, insertQuery, currentMappedTable);
                    break;
            }
        }
        /// <summary>
        /// Prepares the destination the same way as the DataTable overload, but takes no preloaded
        /// rows; the rows are read straight from the source connection. Only a SQL Server
        /// destination goes on to import, and the other cases end without inserting.
        /// </summary>
        internal void importReord(structMappedTableInfo currentMappedTable)
        {
            System.Data.Common.DbConnection con = globalClass.destinationConnectionInfo.connectionObject;
            if (con == null)
            {
                string errorMessage = "Unable to initialize destination connection object.";
                LogFileUtility.addLogInfo(enumMessageType.Error, currentMappedTable.destinationTableName, errorMessage);
                globalClass.ErrorGenerated++;
                return;
            }
            if (con.State == System.Data.ConnectionState.Closed)
            {
                try
                {
                    con.Open();
                }
                catch (Exception ex)
                {
                    string errorMessage = "Error in establishing connection.";
                    LogFileUtility.addLogInfo(enumMessageType.Error, globalClass.destinationConnectionInfo.connectionObject.DataSource, errorMessage, ex.Message);
                    globalClass.ErrorGenerated++;
                    return;
                }
            }

            string sFailedMessage = string.Empty;
            if (currentMappedTable.mappedRadio == enumMappedRadio.CreateTable || currentMappedTable.ReCreateDestinationTableStatus)
            {
                if (currentMappedTable.ReCreateDestinationTableStatus)
                {
                    if (ConnectionFactory.CheckExistenceOfTable(globalClass.destinationConnectionInfo, currentMappedTable.destinationTableName, null))
                    {
                        if (!ConnectionFactory.DropTable(con, currentMappedTable.destinationTableName, out sFailedMessage))
                        {
                            LogFileUtility.addLogInfo(enumMessageType.Error, currentMappedTable.destinationTableName, "Unable to drop object.", sFailedMessage);
                            globalClass.ErrorGenerated++;
                            return;
                        }
                        else
                        {
                            LogFileUtility.addLogInfo(enumMessageType.Success, currentMappedTable.destinationTableName, "Table droped successfully.");
                        }
                    }
                }

                if (!ConnectionFactory.CheckExistenceOfTable(globalClass.destinationConnectionInfo, currentMappedTable.destinationTableName, null))
                {
                    if (!ConnectionFactory.CreateTable(con, currentMappedTable, out sFailedMessage))
                    {
                        LogFileUtility.addLogInfo(enumMessageType.Error, currentMappedTable.destinationTableName, "Unable to create object.", sFailedMessage);
                        globalClass.ErrorGenerated++;
                        return;
                    }
                    else
                    {
                        LogFileUtility.addLogInfo(enumMessageType.Success, currentMappedTable.destinationTableName, "Table created successfully.");
                    }
                }
            }
            else if (currentMappedTable.mappedRadio == enumMappedRadio.DeleteRows)
            {
                if (!ConnectionFactory.DeleteRows(con, currentMappedTable.destinationTableName, out sFailedMessage))
                {
                    if (DialogResult.No == MessageBox.Show(sFailedMessage + "\nDo you want to insert record?", "Message from Import Export Utility.",
                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Error))
                    {
                        LogFileUtility.addLogInfo(enumMessageType.Error, currentMappedTable.destinationTableName, "Record deletion failed.", sFailedMessage);
                        globalClass.ErrorGenerated++;
                        return;
                    }
                }
                else
                {
                    LogFileUtility.addLogInfo(enumMessageType.Success, currentMappedTable.destinationTableName, "Records deleted successfully.");
                }
            }

            String sIdentityQuery = String.Empty;
            String insertQuery = getInsertQuery(currentMappedTable);
            if (currentMappedTable.EnableIdentityInsert && globalClass.destinationConnectionInfo.dataSourceType == enumDataSource.SqlServer)
            {
                sIdentityQuery = String.Format("set identity_insert {0} on", currentMappedTable.destinationTableName);
                insertQuery = sIdentityQuery + ";" + insertQuery;
            }

            switch (globalClass.destinationConnectionInfo.dataSourceType)
            {
                case enumDataSource.Access:
                    break;

                case enumDataSource.SqlServer:
                    importRecord_SqlServer(currentMappedTable);
                    break;

                case enumDataSource.Oracle:
                    break;
                case enumDataSource.Excel:
                    break;
            }
        }

        /// <summary>
        /// Inserts the loaded rows into a SQL Server destination. When the source is also SQL
        /// Server, the whole table goes in one SqlBulkCopy call. Otherwise each row is sent as its
        /// own parameterized insert on the shared connection with no transaction, so rows already
        /// inserted stay when a later row fails.
        /// </summary>
        private void importRecord_SqlServer(DataTable sourceTable, String insertQuery, structMappedTableInfo currentMappedTable)
        {
            // iErrorCount counts failures since the user last chose to continue. iTotalErrorRecord
            // counts every failure in this table and feeds the progress view, and count numbers
            // the successful rows.
            int iErrorCount = 0;
            int count = 0, iTotalErrorRecord = 0;
            string sError = string.Empty;
            if (globalClass.sourceConnectionInfo.dataSourceType == enumDataSource.SqlServer)
            {
                try
                {
                    // KeepIdentity writes the source's identity values instead of letting the
                    // server number the rows. With no column mappings set, SqlBulkCopy matches
                    // DataTable columns to destination columns by position, so the source column
                    // order must follow the destination table's.
                    System.Data.SqlClient.SqlBulkCopy objBulk = new System.Data.SqlClient.SqlBulkCopy((SqlConnection)globalClass.destinationConnectionInfo.connectionObject, currentMappedTable.EnableIdentityInsert ? SqlBulkCopyOptions.KeepIdentity : SqlBulkCopyOptions.Default, null);
                    objBulk.SqlRowsCopied +=
                        new SqlRowsCopiedEventHandler(OnSqlRowsCopied);
                    // OnSqlRowsCopied reports progress every 100 rows. A BulkCopyTimeout of 0
                    // removes the time limit, so a large table is not cut off by a timeout.
                    objBulk.NotifyAfter = 100;
                    objBulk.BulkCopyTimeout = 0;
                    objBulk.DestinationTableName = currentMappedTable.destinationTableName.ToString();
                    objBulk.WriteToServer(sourceTable);
                    // After a successful copy, SuccessRecord is set to the full row count,
                    // replacing the running value that OnSqlRowsCopied built up. Example: 250 rows
                    // fire the event at 100 and 200, which gives 200, and this line then sets 250.
                    globalClass.importRecordProgressView.writeTableProgress(enumMessageType.Success, sourceTable.Rows.Count);
                    globalClass.SuccessRecord = sourceTable.Rows.Count;
                }
                catch (Exception exe)
                {
                    // A bulk failure counts as the failure of the whole table: a message box is
                    // shown, SuccessRecord goes back to 0 and one error is counted.
                    MessageBox.Show(exe.Message, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    globalClass.SuccessRecord = 0;
                    sError = exe.Message;
                    globalClass.importRecordProgressView.writeTableProgress(enumMessageType.Error, iTotalErrorRecord++);
                    LogFileUtility.addLogInfo(enumMessageType.Error, currentMappedTable.destinationTableName, "Unable to insert record.", sError);
                    globalClass.ErrorGenerated++;
                    iErrorCount++;
                }
            }
            else
            {
                // The row path is used when the source is not SQL Server. A new command is built
                // for each row from the insert text that getInsertQuery produced.
                foreach (DataRow dr in sourceTable.Rows)
                {
                    SqlCommand cmd = new SqlCommand(insertQuery);
                    cmd.Connection = (SqlConnection)globalClass.destinationConnectionInfo.connectionObject;

                    for (int j = 0; j < currentMappedTable.destinationColumnCollection.Count; j++)
                    {
                        // Parameter j takes the value at column position j of the source row, so
                        // source column j must hold the data for destination column j. Each name
                        // is '@' plus the column name with its spaces removed, matching the
                        // placeholders getInsertQuery wrote; 'First Name' becomes @FirstName.
                        cmd.Parameters.Add(new SqlParameter(String.Format("@{0}", currentMappedTable.destinationColumnCollection.ElementAt(j).columnName.Replace(" ", "")), dr[j]));
                    }

                    try
                    {
                        cmd.ExecuteNonQuery();
                        // count++ passes the value from before the increment, so the first
                        // successful row reports 0 to the progress view.
                        globalClass.importRecordProgressView.writeTableProgress(enumMessageType.Success, count++);
                        globalClass.SuccessRecord++;
                        cmd.Dispose();
                    }
                    catch (System.Threading.ThreadAbortException)
                    { }
                    catch (Exception exe)
                    {
                        // A failed row is logged with the provider's message and counted, and the
                        // loop then moves on to the next row.
                        sError = exe.Message;
                        globalClass.importRecordProgressView.writeTableProgress(enumMessageType.Error, iTotalErrorRecord++);
                        LogFileUtility.addLogInfo(enumMessageType.Error, currentMappedTable.destinationTableName, "Unable to insert record.", sError);
                        globalClass.ErrorGenerated++;
                        iErrorCount++;
                        // With IgnoreError set, failures never stop the loop. Otherwise the user
                        // is asked once iErrorCount reaches ErrorNumber. With ErrorNumber 5, the
                        // dialog appears on the 5th failure, and choosing Yes resets the count so
                        // it appears again after 5 more. An ErrorNumber of 0 or less is never
                        // reached, so no dialog appears.
                        if (!globalClass.globalMappedConfiguration.IgnoreError)
                        {
                            if (iErrorCount == globalClass.globalMappedConfiguration.ErrorNumber)
                            {
                                frmMessageBox objfrm = new frmMessageBox(String.Format("Reached maximum number of error.\nDo you want to continue for next {0} records", globalClass.globalMappedConfiguration.ErrorNumber));
                                if (DialogResult.Yes == objfrm.ShowDialog())
                                {
                                    iErrorCount = 0;
                                }
                                else
                                {
                                    // Any answer other than Yes stops this table with break. The
                                    // kill-process box also sets the shared IsTerminateProcess
                                    // flag.
                                    if (objfrm.chkKillProcess.Checked)
                                        globalClass.IsTerminateProcess = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Copies a table straight from a SQL Server source to the SQL Server destination with
        /// SqlBulkCopy, without loading it into a DataTable. Any other source type imports nothing
        /// here.
        /// </summary>
        private void importRecord_SqlServer(structMappedTableInfo currentMappedTable)
        {
            int iErrorCount = -1;
            if (globalClass.sourceConnectionInfo.dataSourceType == enumDataSource.SqlServer)
            {
                try
                {
                    // The select text for the mapped source columns comes from ConnectionFactory.
                    // The reader is kept in the shared globalClass.tableReader and is closed in
                    // the finally block below.
                    String query = ConnectionFactory.makeQueryToSelectRecord(currentMappedTable.sourceTableName, currentMappedTable.sourceColumnCollection, iErrorCount);
                    System.Data.Common.DbConnection con = globalClass.sourceConnectionInfo.connectionObject;
                    System.Data.Common.DbCommand cmd = con.CreateCommand();
                    if (con.State == System.Data.ConnectionState.Closed)
                    {
                        con.Open();
                    }
                    cmd.CommandText = query;
                    globalClass.tableReader = cmd.ExecuteReader();


                    // A data reader is forward-only, so counting the rows uses it up. The query is
                    // run a second time to give SqlBulkCopy a fresh reader, and the count taken
                    // here is what the progress view and SuccessRecord receive.
                    int count = 0;
                    while (globalClass.tableReader.Read())
                    {
                        count++;
                    }
                    globalClass.tableReader.Close();
                    globalClass.tableReader = cmd.ExecuteReader();
                    // Reader columns are matched to destination columns by position, as in the
                    // DataTable overload, and KeepIdentity keeps the source's identity values.
                    System.Data.SqlClient.SqlBulkCopy objBulk = new System.Data.SqlClient.SqlBulkCopy((SqlConnection)globalClass.destinationConnectionInfo.connectionObject, currentMappedTable.EnableIdentityInsert ? SqlBulkCopyOptions.KeepIdentity : SqlBulkCopyOptions.Default, null);
                    objBulk.SqlRowsCopied +=
                        new SqlRowsCopiedEventHandler(OnSqlRowsCopied);
                    objBulk.NotifyAfter = 100;
                    objBulk.BulkCopyTimeout = 0;
                    objBulk.DestinationTableName = currentMappedTable.destinationTableName.ToString();
                    objBulk.WriteToServer(globalClass.tableReader);
                    // Success is reported with the counted total once WriteToServer returns,
                    // replacing the running value from OnSqlRowsCopied.
                    globalClass.importRecordProgressView.writeTableProgress(enumMessageType.Success, count);
                    globalClass.SuccessRecord = count;
                }
                catch (Exception ex)
                {
                    // Any failure, whether in the select, the count or the copy, reports 0 rows,
                    // resets SuccessRecord and counts one error for the table.
                    MessageBox.Show(ex.Message, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    globalClass.importRecordProgressView.writeTableProgress(enumMessageType.Error, 0);
                    globalClass.SuccessRecord = 0;
                    LogFileUtility.addLogInfo(enumMessageType.Error, currentMappedTable.destinationTableName, "Unable to insert record.", ex.Message);
                    globalClass.ErrorGenerated++;
                }
                finally
                {
                    // The reader is closed on every path, while the source connection stays open.
                    if (globalClass.tableReader != null)
                    {
                        globalClass.tableReader.Close();
                        globalClass.tableReader.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// SqlBulkCopy calls this every NotifyAfter rows. RowsCopied is the running total for the
        /// current copy, so the progress view receives 100, 200, 300 and so on, while SuccessRecord
        /// grows by 100 each time to match NotifyAfter. The cast narrows the long count to int.
        /// </summary>
        public static void OnSqlRowsCopied(object sender, SqlRowsCopiedEventArgs e)
        {
            globalClass.importRecordProgressView.writeTableProgress(enumMessageType.Success, (int)e.RowsCopied);
            globalClass.SuccessRecord = globalClass.SuccessRecord + 100;
        }

        /// <summary>
        /// Inserts each row into an Access destination through OleDb. OleDb binds parameters by
        /// position rather than by name, so what matters is that parameters are added in the order
        /// of destinationColumnCollection, the same order getInsertQuery used for the column list.
        /// </summary>
        private void importRecord_MSAccess(DataTable sourceTable, String insertQuery, structMappedTableInfo currentMappedTable)
        {
            int iErrorCount = 0;
            int count = 0, iTotalErrorRecord = 0;
            string sError = string.Empty;
            foreach (DataRow dr in sourceTable.Rows)
            {
                OleDbCommand cmd = new OleDbCommand(insertQuery);
                cmd.Connection = (OleDbConnection)globalClass.destinationConnectionInfo.connectionObject;

                for (int j = 0; j < currentMappedTable.destinationColumnCollection.Count; j++)
                {
                    // A DateTime value is sent as OleDbType.DBDate and a byte array as
                    // OleDbType.Binary. Any other value, DBNull included, gets a type inferred
                    // from the value itself.
                    if (dr[j].GetType().Name.Equals("datetime", StringComparison.OrdinalIgnoreCase))
                    {
                        OleDbParameter sqlDate = new OleDbParameter(String.Format("@{0}", currentMappedTable.destinationColumnCollection.ElementAt(j).columnName.Replace(" ", "")), OleDbType.DBDate);
                        sqlDate.Value = dr[j];
                        cmd.Parameters.Add(sqlDate);
                    }
                    else if (dr[j].GetType().Name.Equals("Byte[]", StringComparison.OrdinalIgnoreCase))
                    {
                        OleDbParameter binaryParam = new OleDbParameter(String.Format("@{0}", currentMappedTable.destinationColumnCollection.ElementAt(j).columnName.Replace(" ", "")), OleDbType.Binary);
                        binaryParam.Value = dr[j];
                        cmd.Parameters.Add(binaryParam);
                    }
                    else
                    {
                        cmd.Parameters.Add(new OleDbParameter(String.Format("@{0}", currentMappedTable.destinationColumnCollection.ElementAt(j).columnName), dr[j]));
                    }
                }

                try
                {
                    // Success reporting, failure counting and the error-limit dialog work as in
                    // the row path of importRecord_SqlServer.
                    cmd.ExecuteNonQuery();
                    globalClass.importRecordProgressView.writeTableProgress(enumMessageType.Success, count++);
                    globalClass.SuccessRecord++;
                    cmd.Dispose();
                }
                catch (System.Threading.ThreadAbortException)
                { }
                catch (Exception exe)
                {
                    sError = exe.Message;
                    globalClass.importRecordProgressView.writeTableProgress(enumMessageType.Error, iTotalErrorRecord++);
                    LogFileUtility.addLogInfo(enumMessageType.Error, currentMappedTable.destinationTableName, "Unable to insert record.", sError);
                    globalClass.ErrorGenerated++;
                    iErrorCount++;
                    if (!globalClass.globalMappedConfiguration.IgnoreError)
                    {
                        if (iErrorCount == globalClass.globalMappedConfiguration.ErrorNumber)
                        {
                            frmMessageBox objfrm = new frmMessageBox(String.Format("Reached maximum number of error.\nDo you want to continue for next {0} records", globalClass.globalMappedConfiguration.ErrorNumber));
                            if (DialogResult.Yes == objfrm.ShowDialog())
                            {
                                iErrorCount = 0;
                            }
                            else
                            {
                                if (objfrm.chkKillProcess.Checked)
                                    globalClass.IsTerminateProcess = true;
                                break;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Inserts each row into an Oracle destination through System.Data.OracleClient.
        /// Placeholders are ':' plus the column name as written, with no space removal and no
        /// brackets, matching the Oracle branch of getInsertQuery.
        /// </summary>
        private void importRecord_Oracle(DataTable sourceTable, String insertQuery, structMappedTableInfo currentMappedTable)
        {
            int iErrorCount = 0;
            int count = 0, iTotalErrorRecord = 0;
            string sError = string.Empty;
            foreach (DataRow dr in sourceTable.Rows)
            {
                OracleCommand cmd = new OracleCommand(insertQuery);
                cmd.Connection = (OracleConnection)globalClass.destinationConnectionInfo.connectionObject;

                for (int j = 0; j < currentMappedTable.destinationColumnCollection.Count; j++)
                {
                    // A Guid goes through its text form and is sent as its 16-byte array in a Raw
                    // parameter. ToByteArray uses the Guid's internal byte order, so the stored
                    // bytes do not follow the order of the hex text.
                    if (dr[j] is Guid)
                    {
                        Guid guid = new Guid(dr[j].ToString());
                        OracleParameter param = new OracleParameter(String.Format(":{0}", currentMappedTable.destinationColumnCollection.ElementAt(j).columnName), OracleType.Raw);
                        param.Value = guid.ToByteArray();
                        cmd.Parameters.Add(param);
                    }
                    else
                    {
                        cmd.Parameters.Add(new OracleParameter(String.Format(":{0}", currentMappedTable.destinationColumnCollection.ElementAt(j).columnName), dr[j]));
                    }
                }

                try
                {
                    cmd.ExecuteNonQuery();
                    globalClass.importRecordProgressView.writeTableProgress(enumMessageType.Success, count++);
                    globalClass.SuccessRecord++;
                    cmd.Dispose();
                }
                catch (System.Threading.ThreadAbortException)
                { }
                catch (Exception exe)
                {
                    sError = exe.Message;
                    globalClass.importRecordProgressView.writeTableProgress(enumMessageType.Error, iTotalErrorRecord++);
                    LogFileUtility.addLogInfo(enumMessageType.Error, currentMappedTable.destinationTableName, "Unable to insert record.", sError);
                    globalClass.ErrorGenerated++;
                    iErrorCount++;
                    if (!globalClass.globalMappedConfiguration.IgnoreError)
                    {
                        if (iErrorCount == globalClass.globalMappedConfiguration.ErrorNumber)
                        {
                            frmMessageBox objfrm = new frmMessageBox(String.Format("Reached maximum number of error.\nDo you want to continue for next {0} records", globalClass.globalMappedConfiguration.ErrorNumber));
                            if (DialogResult.Yes == objfrm.ShowDialog())
                            {
                                iErrorCount = 0;
                            }
                            else
                            {
                                if (objfrm.chkKillProcess.Checked)
                                    globalClass.IsTerminateProcess = true;
                                break;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Inserts each row into an Excel sheet through OleDb, with getInsertQuery naming the sheet
        /// as [name$]. As with Access, parameters bind by position. DateTime values go as DBDate,
        /// while byte arrays and all other values get a type inferred from the value.
        /// </summary>
        private void importRecord_Excel(DataTable sourceTable, String insertQuery, structMappedTableInfo currentMappedTable)
        {
            int iErrorCount = 0;
            int count = 0, iTotalErrorRecord = 0;
            string sError = string.Empty;
            foreach (DataRow dr in sourceTable.Rows)
            {
                OleDbCommand cmd = new OleDbCommand(insertQuery);
                cmd.Connection = (OleDbConnection)globalClass.destinationConnectionInfo.connectionObject;

                for (int j = 0; j < currentMappedTable.destinationColumnCollection.Count; j++)
                {
                    if (dr[j].GetType().Name.Equals("datetime", StringComparison.OrdinalIgnoreCase))
                    {
                        OleDbParameter sqlDate = new OleDbParameter(String.Format("@{0}", currentMappedTable.destinationColumnCollection.ElementAt(j).columnName), OleDbType.DBDate);
                        sqlDate.Value = dr[j];
                        cmd.Parameters.Add(sqlDate);
                    }
                    else if (dr[j].GetType().Name.Equals("Byte[]", StringComparison.OrdinalIgnoreCase))
                    {
                        cmd.Parameters.Add(new OleDbParameter(String.Format("@{0}", currentMappedTable.destinationColumnCollection.ElementAt(j).columnName.Replace(" ", "")), dr[j]));
                    }
                    else
                    {
                        cmd.Parameters.Add(new OleDbParameter(String.Format("@{0}", currentMappedTable.destinationColumnCollection.ElementAt(j).columnName.Replace(" ", "")), dr[j]));
                    }
                }

                try
                {
                    cmd.ExecuteNonQuery();
                    globalClass.importRecordProgressView.writeTableProgress(enumMessageType.Success, count++);
                    globalClass.SuccessRecord++;
                    cmd.Dispose();
                }
                catch (System.Threading.ThreadAbortException)
                { }
                catch (Exception exe)
                {
                    sError = exe.Message;
                    globalClass.importRecordProgressView.writeTableProgress(enumMessageType.Error, iTotalErrorRecord++);
                    LogFileUtility.addLogInfo(enumMessageType.Error, currentMappedTable.destinationTableName, "Unable to insert record.", sError);
                    globalClass.ErrorGenerated++;
                    iErrorCount++;
                    if (!globalClass.globalMappedConfiguration.IgnoreError)
                    {
                        if (iErrorCount == globalClass.globalMappedConfiguration.ErrorNumber)
                        {
                            frmMessageBox objfrm = new frmMessageBox(String.Format("Reached maximum number of error.\nDo you want to continue for next {0} records", globalClass.globalMappedConfiguration.ErrorNumber));
                            if (DialogResult.Yes == objfrm.ShowDialog())
                            {
                                iErrorCount = 0;
                            }
                            else
                            {
                                if (objfrm.chkKillProcess.Checked)
                                    globalClass.IsTerminateProcess = true;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the parameterized insert text for the destination type. Columns and placeholders
        /// are both taken from destinationColumnCollection in a single pass, so their order matches
        /// the order in which the import routines add parameters.
        /// </summary>
        private string getInsertQuery(structMappedTableInfo currentMappedTable)
        {
            StringBuilder sbColumns = new StringBuilder();
            StringBuilder sbValues = new StringBuilder();
            String sDestinationTableName;

            switch (globalClass.destinationConnectionInfo.dataSourceType)
            {
                case enumDataSource.Access:
                case enumDataSource.SqlServer:
                case enumDataSource.Excel:
                    // Example for SQL Server with columns Id and First Name: the columns become
                    // '[Id], [First Name]' and the values '@Id, @FirstName'. The brackets let a
                    // name with spaces stand as an identifier, while the placeholders drop the
                    // spaces.
                    foreach (structDataTypeInfo dataInfo in currentMappedTable.destinationColumnCollection)
                    {
                        sbColumns.Append(String.Format("[{0}], ", dataInfo.columnName));
                        sbValues.Append(String.Format("@{0}, ", dataInfo.columnName.Replace(" ", "")));
                    }
                    // Removes the trailing ', ' after the last entry. The collection must hold at
                    // least one column: with none, Length is 0 and Remove gets a start of -2,
                    // which throws.
                    sbColumns.Remove(sbColumns.Length - 2, 2);
                    sbValues.Remove(sbValues.Length - 2, 2);
                    break;

                // Oracle names are written unquoted, and the placeholders keep the names exactly
                // as they are.
                case enumDataSource.Oracle:
                    foreach (structDataTypeInfo dataInfo in currentMappedTable.destinationColumnCollection)
                    {
                        sbColumns.Append(String.Format("{0}, ", dataInfo.columnName));
                        sbValues.Append(String.Format(":{0}, ", dataInfo.columnName));
                    }
                    sbColumns.Remove(sbColumns.Length - 2, 2);
                    sbValues.Remove(sbValues.Length - 2, 2);
                    break;
            }

            sDestinationTableName = String.Empty;
            switch (globalClass.destinationConnectionInfo.dataSourceType)
            {
                case enumDataSource.Access:
                    // For Access, the dots are removed from the name before bracketing, so
                    // 'dbo.People' becomes '[dboPeople]'.
                    if (currentMappedTable.destinationTableName.Contains('.'))
                    {
                        sDestinationTableName = String.Format("[{0}]", currentMappedTable.destinationTableName.Replace(".", ""));
                    }
                    else
                    {
                        sDestinationTableName = String.Format("[{0}]", currentMappedTable.destinationTableName);
                    }

                    break;

                case enumDataSource.SqlServer:
                    // A SQL Server name is split at its first dot into schema and table, each
                    // bracketed: 'dbo.People' becomes '[dbo].[People]' and 'a.b.c' becomes
                    // '[a].[b.c]'.
                    if (currentMappedTable.destinationTableName.Contains("."))
                    {
                        sDestinationTableName = String.Format("[{0}].[{1}]", currentMappedTable.destinationTableName.Substring(0, currentMappedTable.destinationTableName.IndexOf('.')),
                                                                                                currentMappedTable.destinationTableName.Substring(currentMappedTable.destinationTableName.IndexOf('.') + 1));
                    }
                    else
                    {
                        sDestinationTableName = String.Format("[{0}]", currentMappedTable.destinationTableName);
                    }

                    break;

                case enumDataSource.Oracle:
                    sDestinationTableName = currentMappedTable.destinationTableName;
                    break;
                // OleDb addresses an Excel worksheet by its name with a trailing '$' inside
                // brackets, so 'Sheet1' becomes '[Sheet1$]'. Dots are removed as for Access.
                case enumDataSource.Excel:
                    if (currentMappedTable.destinationTableName.Contains('.'))
                    {
                        sDestinationTableName = String.Format("[{0}$]", currentMappedTable.destinationTableName.Replace(".", ""));
                    }
                    else
                    {
                        sDestinationTableName = String.Format("[{0}$]", currentMappedTable.destinationTableName);
                    }
                    break;
                default:
                    sDestinationTableName = currentMappedTable.destinationTableName;
                    break;
            }

            // Example result: 'insert into [dbo].[People] ([Id], [First Name]) values (@Id,
            // @FirstName)'.
            return String.Format("insert into {0} ({1}) values ({2})", sDestinationTableName, sbColumns, sbValues);
        }

        /// <summary>
        /// Merges one table into an XML destination file. The whole file is loaded into a DataSet,
        /// changed in memory and written back. A failure before the final write is logged and
        /// counted and leaves the file as it was.
        /// </summary>
        internal void importRecordInXmlFile(DataTable sourceTableRecord, structMappedTableInfo currentMappedTable)
        {
            DataSet dsCurDataSet = new DataSet();
            try
            {
                // When there is no file yet, the DataSet starts empty and the write at the end
                // creates the file.
                if (File.Exists(globalClass.destinationConnectionInfo.FilePath))
                {
                    dsCurDataSet.ReadXml(globalClass.destinationConnectionInfo.FilePath);
                }

                // Recreating removes the table from the in-memory DataSet, and the source table
                // added below takes its place. CreateTable alone changes nothing here, so the rows
                // are merged into any table already in the file.
                if (currentMappedTable.mappedRadio == enumMappedRadio.CreateTable || currentMappedTable.ReCreateDestinationTableStatus)
                {
                    if (currentMappedTable.ReCreateDestinationTableStatus)
                    {
                        // Existence is checked through ConnectionFactory with the connection info,
                        // while the removal uses the trimmed name inside the DataSet.
                        if (ConnectionFactory.CheckExistenceOfTable(globalClass.destinationConnectionInfo, currentMappedTable.destinationTableName, null))
                        {
                            dsCurDataSet.Tables.Remove(currentMappedTable.destinationTableName.Trim());
                            LogFileUtility.addLogInfo(enumMessageType.Success, currentMappedTable.destinationTableName, "Table dropped successfully.");
                        }
                    }
                }
                else if (currentMappedTable.mappedRadio == enumMappedRadio.DeleteRows && dsCurDataSet.Tables.Contains(currentMappedTable.destinationTableName.Trim()))
                {
                    // Clearing rows in XML removes the whole table. The source table is then added
                    // in its place under the destination name. A table not yet in the file has no
                    // rows to clear, so it is simply added.
                    dsCurDataSet.Tables.Remove(currentMappedTable.destinationTableName.Trim());
                    LogFileUtility.addLogInfo(enumMessageType.Success, currentMappedTable.destinationTableName, "Records deleted successfully.");
                }

                // Renaming the source table, and copying it under the destination column names,
                // makes the name check, the imported rows and the added table match the destination.
                sourceTableRecord.TableName = currentMappedTable.destinationTableName;
                sourceTableRecord = getDestinationTable(sourceTableRecord, currentMappedTable);

                // A table still in the file gets the rows appended after its existing rows, while
                // a removed or new table is replaced by the renamed copy.
                if (dsCurDataSet.Tables.Contains(sourceTableRecord.TableName))
                {
                    foreach (DataRow dr in sourceTableRecord.Rows)
                    {
                        // ImportRow copies each row into the existing table, matching columns
                        // by their destination names; values of columns it lacks are not kept.
                        dsCurDataSet.Tables[currentMappedTable.destinationTableName].ImportRow(dr);
                    }
                }
                else
                {
                    // The renamed copy is added, which belongs to no other DataSet.
                    dsCurDataSet.Tables.Add(sourceTableRecord);
                }

                // WriteXml rewrites the whole file with every table in the DataSet, not only the
                // one imported here.
                dsCurDataSet.WriteXml(globalClass.destinationConnectionInfo.FilePath);
            }
            catch (System.Threading.ThreadAbortException)
            { }
            catch (Exception ex)
            {
                LogFileUtility.addLogInfo(enumMessageType.Error, currentMappedTable.destinationTableName, "Unable to transfer record in xml file.", ex.Message);
                globalClass.ErrorGenerated++;
            }
        }

        /// <summary>
        /// Writes one mapped table to a delimited text file. IsCreateNew decides both whether the
        /// file is overwritten and whether a header row may be written. Progress is reported once
        /// for the table, as 1, whether it succeeds or fails.
        /// </summary>
        internal void importRecordInTextFile(DataTable sourceTable, string filePath, structMappedTableInfo currentMappedTable, bool IsCreateNew)
        {
            string message = string.Empty;
            DataTable destinationTable = getDestinationTable(sourceTable, currentMappedTable);
            // Rows appended to an existing file go under its header, so no second header is written,
            // and each value goes to the position of its destination column in the file; a column
            // of the file that no source column maps to stays empty.
            if (!IsCreateNew && File.Exists(filePath))
            {
                // The existing file's columns are read back through ConnectionFactory, and each is
                // moved to its file position with SetOrdinal, working from the first. Example:
                // file columns B, A and table columns A, B give B, A. Table columns that are not
                // in the file end up after the file's columns.
                List<structDataTypeInfo> fileColumns = ConnectionFactory.GetSchemaCollection(globalClass.destinationConnectionInfo, currentMappedTable.destinationTableName, out message, filePath);
                for (int i = 0; i < fileColumns.Count; i++)
                {
                    if (!destinationTable.Columns.Contains(fileColumns[i].columnName))
                    {
                        // Columns added here get no type, so they are string columns holding
                        // DBNull in every row, which writeTextFile prints as an empty value.
                        destinationTable.Columns.Add(fileColumns[i].columnName);
                    }
                    destinationTable.Columns[fileColumns[i].columnName].SetOrdinal(i);
                }
            }
            // A header is written only for a new file with IsFirstRowColumnName set; appending to
            // a file never adds one.
            if (!writeTextFile(destinationTable, filePath, currentMappedTable.RowSeperator, currentMappedTable.ColSeperator, currentMappedTable.IsFirstRowColumnName && IsCreateNew, IsCreateNew, out message))
            {
                LogFileUtility.addLogInfo(enumMessageType.Error, currentMappedTable.destinationTableName, "Unable to transfer record in flat file.", message);
                globalClass.importRecordProgressView.writeTableProgress(enumMessageType.Error, 1);
                globalClass.ErrorGenerated++;
                return;
            }
            globalClass.importRecordProgressView.writeTableProgress(enumMessageType.Success, 1);
        }

        /// <summary>
        /// A copy of the source data whose columns carry the destination names. The data's columns
        /// follow sourceColumnCollection, as destinationColumnCollection does; a copy lets two
        /// columns trade names.
        /// </summary>
        private static DataTable getDestinationTable(DataTable sourceTable, structMappedTableInfo currentMappedTable)
        {
            DataTable destinationTable = new DataTable(sourceTable.TableName);
            for (int j = 0; j < sourceTable.Columns.Count; j++)
            {
                // Column j of the copy is named after destination column j and keeps the source
                // column's type. destinationColumnCollection must have at least as many entries as
                // the source has columns, and its names must be distinct, since a DataTable
                // rejects a second column with the same name.
                destinationTable.Columns.Add(currentMappedTable.destinationColumnCollection.ElementAt(j).columnName, sourceTable.Columns[j].DataType);
            }
            foreach (DataRow dr in sourceTable.Rows)
            {
                // ItemArray copies the values by position, which lines up because the copy's
                // columns were added in source order with the same types.
                destinationTable.Rows.Add(dr.ItemArray);
            }
            return destinationTable;
        }

        /// <summary>
        /// Writes the rows of sourceTable to path with the given separators. It returns true on
        /// success, or false with the exception text in errorMessage on failure. Each data row adds
        /// one to SuccessRecord and ticks the progress view.
        /// </summary>
        internal static bool writeTextFile(DataTable sourceTable, string path, enumTextFileSeperator RowSeprator, enumTextFileSeperator ColSeperator, bool IsFirstRowColName, bool CreateNew, out string errorMessage)
        {
            errorMessage = string.Empty;
            // A null or empty path fails at once, without touching the disk.
            if (string.IsNullOrEmpty(path))
            {
                errorMessage = "Invalid path specified.";
                return false;
            }

            string directoryName = Path.GetDirectoryName(path);
            // A missing folder is created first, outside the try, so that StreamWriter can open
            // the file.
            if (!Directory.Exists(directoryName))
            {
                Directory.CreateDirectory(directoryName);
            }
            StreamWriter sw = null;
            try
            {
                // The second argument is append: CreateNew false adds to the end of an existing
                // file, and true overwrites it. Either way a missing file is created. AutoFlush
                // pushes each Write to the file at once.
                sw = new StreamWriter(path, !CreateNew);
                sw.AutoFlush = true;

                string rowSeparatorText = globalClass.GetSeperator(RowSeprator);
                string columnSeparatorText = globalClass.GetSeperator(ColSeperator);

                int totalRows = 0;

                int count = 0;

                // A row separator is written before anything else and after every row, the header
                // included. Two rows with a header give: separator, header, separator, row 1,
                // separator, row 2, separator.
                sw.Write(rowSeparatorText);
                if (IsFirstRowColName)
                {
                    foreach (DataColumn dc in sourceTable.Columns)
                    {
                        // count finds the last column so that no column separator trails it;
                        // columns A, B and C with a comma separator give 'A,B,C'.
                        count++;
                        if (count >= sourceTable.Columns.Count)
                        {
                            sw.Write(String.Format("{0}", dc.ColumnName));
                        }
                        else
                        {
                            sw.Write(String.Format("{0}{1}", dc.ColumnName, columnSeparatorText));
                        }
                    }
                    sw.Write(rowSeparatorText);
                    sw.Flush();
                    // The header also ticks the progress view, with totalRows at 0, but it is not
                    // counted in SuccessRecord.
                    globalClass.importRecordProgressView.writeTableProgress(enumMessageType.Success, totalRows++);
                }
                foreach (DataRow dr in sourceTable.Rows)
                {
                    // count is reset for each row. Values are written as their ToString text, and
                    // DBNull writes nothing, which leaves an empty field between separators.
                    count = 0;
                    foreach (object obj in dr.ItemArray)
                    {
                        count++;
                        if (count >= dr.ItemArray.Length)
                        {
                            sw.Write(obj);
                        }
                        else
                        {
                            sw.Write(obj + columnSeparatorText);
                        }
                    }
                    sw.Write(rowSeparatorText);
                    globalClass.SuccessRecord++;
                    globalClass.importRecordProgressView.writeTableProgress(enumMessageType.Success, totalRows++);
                }

                sw.Flush();

                //overall success
                return true;
            }
            catch (System.Threading.ThreadAbortException)
            {
                // A thread abort during writing returns true, so it is not reported as a failure.
                return true;
            }
            catch (Exception exe)
            {
                errorMessage = exe.Message;
                return false;
            }
            finally
            {
                try
                {
                    // sw is null when the StreamWriter constructor failed. The empty catch absorbs
                    // that, along with any error while closing, so the method's result still comes
                    // from the try or catch above.
                    sw.Flush();
                    sw.Close();
                    sw.Dispose();
                }
                catch
                { }
            }
        }
    }
}
