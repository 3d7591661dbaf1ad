/*
 * Keeps an in-memory list of log entries shared by the whole program: addLogInfo appends one
 * entry, getAllLogs hands out the list, and resetLogInfo empties it for a new run.
 */
using ImportExportUtility.Class;
using System.Collections.Generic;

namespace WellaRia.ImportExportWizard.Class
{
    static class LogFileUtility
    {
        #region PROPERTIES
        static List<structLogInfo> lstLogCollection = new List<structLogInfo>();
        #endregion

        #region METHODS
        internal static void resetLogInfo()
        {
            lstLogCollection.Clear();
        }

        internal static void addLogInfo(enumMessageType messageType, string messageSource, string messageText, string messageDetails = "")
        {
            lstLogCollection.Add(new structLogInfo { MessageType = messageType, MessageSource = messageSource, MessageText = messageText, MessageDetails = messageDetails });
        }

        internal static List<structLogInfo> getAllLogs()
        {
            // Returns the shared list itself, so callers see entries added later, and a later
            // resetLogInfo also empties what they hold.
            return lstLogCollection;
        }
        #endregion
    }
}
