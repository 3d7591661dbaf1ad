namespace ImportExportUtility.Class
{
    /// <summary>
    /// One log entry: its type, source, text and optional details, as written by the transfer.
    /// </summary>
    internal struct structLogInfo
    {
        /// <summary>
        /// Gets or sets the type of the message.
        /// </summary>
        /// <value>The type of the message.</value>
        internal enumMessageType MessageType { get; set; }

        /// <summary>
        /// Gets or sets the message source.
        /// </summary>
        /// <value>The message source.</value>
        internal string MessageSource { get; set; }

        /// <summary>
        /// Gets or sets the message text.
        /// </summary>
        /// <value>The message text.</value>
        internal string MessageText { get; set; }

        /// <summary>
        /// Gets or sets the message details.
        /// </summary>
        /// <value>The message details.</value>
        internal string MessageDetails { get; set; }
    }
}
