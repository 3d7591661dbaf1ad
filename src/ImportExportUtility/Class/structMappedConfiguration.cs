/*
 * Holds five settings: a log file location, transfer and rollback types, an error number and an
 * ignore-error flag.
 */
namespace ImportExportUtility.Class
{
    /// <summary>
    /// As a struct it is copied on assignment, so editing a copy leaves the original unchanged.
    /// </summary>
    internal struct structMappedConfiguration
    {
        internal string LogFileLocation { get; set; }

        internal enumRecordTransferType TransferType { get; set; }

        internal enumRollbackType RollbackType { get; set; }

        internal int ErrorNumber { get; set; }

        internal bool IgnoreError { get; set; }
    }
}
