using Microsoft.Win32;
using System.Collections.Generic;
using System.Linq;

namespace ImportExportUtility.Control
{
    /// <summary>
    /// Static helper that lists the ODBC data source names registered for the machine and for the
    /// current user.
    /// </summary>
    internal static class FindDsnClass
    {
        /// <summary>
        /// Get the Name of DSNs which are Registered in HKLM
        /// </summary>
        public static List<string> GetSystemDataSourceNames()
        {
            List<string> systemDSN = new List<string>();
            // Each level is opened for reading and checked for null, so a missing key at any depth
            // returns an empty list rather than throwing. OpenChild closes each parent key.
            RegistryKey OpenKey = Registry.LocalMachine.OpenSubKey("Software", RegistryKeyPermissionCheck.ReadSubTree);
            if (OpenKey != null)
            {
                OpenKey = OpenChild(OpenKey, "ODBC");
                if (OpenKey != null)
                {
                    OpenKey = OpenChild(OpenKey, "ODBC.INI");
                    if (OpenKey != null)
                    {
                        OpenKey = OpenChild(OpenKey, "ODBC Data Sources");
                        if (OpenKey != null)
                        {
                            // Each data source is a value name under "ODBC Data Sources", so only
                            // the names are collected and the value data is ignored. A key with no
                            // values gives an empty list.
                            foreach (string dsnName in OpenKey.GetValueNames())
                            {
                                systemDSN.Add(dsnName);
                            }
                        }
                        try { OpenKey.Close(); }
                        catch { }
                    }
                }
            }
            return systemDSN;
        }

        /// <summary>
        /// Get the Name of DSNs which are Registered in HKCU
        /// </summary>
        public static List<string> GetUserDataSourceNames()
        {
            List<string> userDSN = new List<string>();
            // Same path as the machine list, but under the current user's hive.
            RegistryKey regKey = Registry.CurrentUser.OpenSubKey("Software", RegistryKeyPermissionCheck.ReadSubTree);
            if (regKey != null)
            {
                regKey = OpenChild(regKey, "ODBC");
                if (regKey != null)
                {
                    regKey = OpenChild(regKey, "ODBC.INI");
                    if (regKey != null)
                    {
                        regKey = OpenChild(regKey, "ODBC Data Sources");
                        if (regKey != null)
                        {
                            foreach (string dsnName in regKey.GetValueNames())
                            {
                                userDSN.Add(dsnName);
                            }
                        }
                        try { regKey.Close(); }
                        catch { }
                    }
                }
            }
            return userDSN;
        }

        /// <summary>
        /// Opens the named subkey of parent for reading, or gives null, and closes parent.
        /// </summary>
        private static RegistryKey OpenChild(RegistryKey parent, string name)
        {
            using (parent)
            {
                return parent.OpenSubKey(name);
            }
        }

        /// <summary>
        /// Get the Name of DSNs which are Registered in both HKLM and HKCU
        /// </summary>
        public static List<string> GetAllDataSourceNames()
        {
            List<string> allDSN = new List<string>();
            // User names come first, then machine names. Duplicates are kept, so a name registered
            // in both hives appears twice.
            allDSN.AddRange(GetUserDataSourceNames().ToArray());
            allDSN.AddRange(GetSystemDataSourceNames().ToArray());
            return allDSN;
        }
    }
}
