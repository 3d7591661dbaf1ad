using System;
using System.Runtime.InteropServices;

namespace ImportExportUtility.Control
{
    /// <summary>
    /// Helper that creates a new Access database file through the ADOX catalog COM object.
    /// </summary>
    internal static class AccessFileUtility
    {
        internal static bool CreateAccessFile(string connectionString, out string errorMessage)
        {
            errorMessage = string.Empty;
            ADOX.CatalogClass objCatalogClass = new ADOX.CatalogClass();
            try
            {
                objCatalogClass.Create(connectionString);
                return true;
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return false;
            }
            finally
            {
                // Release the catalog's connection and then the catalog itself so the new file is
                // not held open; any failure while releasing is ignored so that it cannot replace
                // the result or the message, and a catalog with no connection is still released.
                try
                {
                    Marshal.FinalReleaseComObject(objCatalogClass.ActiveConnection);
                }
                catch { }
                try
                {
                    Marshal.FinalReleaseComObject(objCatalogClass);
                }
                catch { }
            }
        }
    }
}
