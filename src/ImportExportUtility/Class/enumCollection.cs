namespace ImportExportUtility.Class
{
    /// <summary>
    /// Kind of data source on either side of the wizard. Stored as an int in the configuration
    /// file and by name in .mie project files, so existing values must not change.
    /// </summary>
    public enum enumDataSource
    {
        None = 0,
        Access = 1,
        SqlServer = 2,
        Oracle = 3,
        Excel = 4,
        FlatFileSource = 5,
        Advance = 6,
        SelectDataSource = 7
    }

    /// <summary>
    /// Kind of flat file.
    /// </summary>
    public enum enumFileType
    {
        Text = 0,
        XML = 1
    }

    /// <summary>
    /// Excel file versions offered on the Excel page.
    /// </summary>
    public enum enumExcelVersion
    {
        Excel3,
        Excel4,
        Excel5,
        Excel8,
        Excel12
    }

    /// <summary>
    /// Row and column separators of a text file.
    /// </summary>
    public enum enumTextFileSeperator
    {
        CRLF,
        CR,
        LF,
        Comma,
        Colon,
        Semicolon,
        Tab,
        VerticalBar
    }

    /// <summary>
    /// Outcome of a table's import, shown as the row's image in the mapping grid.
    /// </summary>
    public enum enumMessageType
    {
        Success,
        Warning,
        Error,
        Ignore
    }

    /// <summary>
    /// Whether records are copied one by one or in bulk.
    /// </summary>
    public enum enumRecordTransferType
    {
        RecordTransferOneByOne,
        RecordTransferInBulk
    }

    /// <summary>
    /// What happens to a table's transaction when an error stops its import.
    /// </summary>
    public enum enumRollbackType
    {
        Commit,
        Rollback
    }

    /// <summary>
    /// What is done to the destination table before rows are copied.
    /// </summary>
    public enum enumMappedRadio
    {
        CreateTable,
        AppendRows,
        DeleteRows
    }
}
