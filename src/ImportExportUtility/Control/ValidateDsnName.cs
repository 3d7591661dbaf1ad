using System.Linq;
using System.Windows.Forms;

namespace ImportExportUtility.Control
{
    using Microsoft.Win32;
    using System;
    using ImportExportUtility.Class;

    /// <summary>
    /// Validate the Dsn registered in your local machine.
    /// </summary>
    internal class ValidateDsnName
    {
        /// <summary>
        /// Validate if the Dsn is a registered one or not.
        /// </summary>
        internal static bool validateDsn(string connectionString, enumDataSource dataSourceType)
        {
            bool isValidated = false;
            /*-------------------
             * This is done to detect Dsn from Dsnless connection string
             * and then validate the Dsn is a registered one or not.
             */
            string dsnName = getString("Dsn", connectionString);
            string driverName = string.Empty;
            try
            {
                RegistryKey key = null;
                // The current user's ODBC data sources are read first, then the machine's, where
                // FindDsnClass lists the System DSNs.
                key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\ODBC\ODBC.INI\ODBC Data Sources", RegistryKeyPermissionCheck.ReadSubTree);
                if (key == null || key.GetValue(dsnName) == null)
                {
                    if (key != null)
                        key.Close();
                    key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\ODBC\ODBC.INI\ODBC Data Sources", RegistryKeyPermissionCheck.ReadSubTree);
                }
                if (key != null)
                {
                    using (key)
                    {
                        // The value stored under the DSN name is the driver name. A missing DSN
                        // makes GetValue return null, and the catch turns that into an empty
                        // driver name.
                        driverName = key.GetValue(dsnName).ToString();
                    }
                }
            }
            catch
            {
                driverName = string.Empty;
            }

            // An empty DSN name also covers a connection string with no "Dsn=" token.
            if (string.IsNullOrEmpty(driverName) || string.IsNullOrEmpty(dsnName))
            {
                // Exit if the driver or Dsn name is Empty
                return false;
            }

            switch (dataSourceType)
            {
                case enumDataSource.SqlServer:
                    // Check if the driver is Sql Driver.
                    if (driverName.IndexOf("Sql Server", StringComparison.OrdinalIgnoreCase) > -1)
                    {
                        isValidated = true;
                    }
                    else if (driverName.IndexOf("Sql Native Client", StringComparison.OrdinalIgnoreCase) > -1)
                    {
                        isValidated = true;
                    }
                    else
                    {
                        isValidated = false;
                    }

                    break;

                case enumDataSource.Access:
                    // Check if the driver is Microsoft Access Driver.
                    if (driverName.IndexOf("Microsoft Access", StringComparison.OrdinalIgnoreCase) > -1)
                    {
                        isValidated = true;
                    }
                    else
                    {
                        isValidated = false;
                    }

                    break;

                case enumDataSource.Oracle:

                    // Check if the driver is Oracle Driver.
                    if (driverName.IndexOf("Oracle", StringComparison.OrdinalIgnoreCase) > -1)
                    {
                        isValidated = true;
                    }
                    else
                    {
                        isValidated = false;
                    }

                    break;

                case enumDataSource.Excel:
                    // Check if the driver is Microsoft Excel Driver.
                    if (driverName.IndexOf("Microsoft Excel", StringComparison.OrdinalIgnoreCase) > -1)
                    {
                        isValidated = true;
                    }
                    else
                    {
                        isValidated = false;
                    }

                    break;

                // Data source types without a case here are never validated.
                default:
                    break;
            }
            return isValidated;
        }

        /// <summary>
        /// Get the Dsn name from the Dsnless connectionstring.
        /// </summary>
        private static string getString(string findString, string connString)
        {
            string dsnName = string.Empty;
            try
            {
                // A null string, a missing token or a token without '=' throws, and the empty
                // catch leaves the name empty.
                string[] tokenArray = connString.Split(';');
                
                // The key match is case-sensitive and exact, so "DSN=x" or " Dsn=x" yields no
                // match and an empty result. For "Dsn=Sales;Uid=a" this returns "Sales".
                dsnName = tokenArray.Where(s => s.Split('=')[0].Equals(findString)).ToArray()[0].Split('=')[1];
            }
            catch
            {
            }

            return dsnName;
        }
    }
}
