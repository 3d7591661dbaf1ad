using System;

namespace ImportExportUtility.Class
{

    /// <summary>
    /// Pairs a separator value with the text shown for it in flat-file options.
    /// </summary>
    public struct structTextFileSeperator
    {
        /// <summary>
        /// Gets or sets the Seperator ID.
        /// </summary>
        /// <value>The ID of the Seperator.</value>
        public enumTextFileSeperator SeperatorID { get; set; }

        /// <summary>
        /// Gets or sets the Seperator text.
        /// </summary>
        /// <value>The Text of the Seperator.</value>
        public string SeperatorText { get; set; }
    }

    /// <summary>
    /// Pairs a file type value with the text shown for it.
    /// </summary>
    public struct structFileType
    {
        /// <summary>
        /// Gets or sets the File Type.
        /// </summary>
        /// <value>The ID of the File Type.</value>
        public enumFileType FileTypeID { get; set; }

        /// <summary>
        /// Gets or sets the File Type text.
        /// </summary>
        /// <value>The Text of the File.</value>
        public string FileTypeText { get; set; }
    }
}
