using System;

namespace ImportExportUtility.Class
{
    
    /// <summary>
    /// Pairs an Excel version value with the text shown for it.
    /// </summary>
    public struct structExcelVersion
    {
        /// <summary>
        /// Gets or sets the Excel version ID.
        /// </summary>
        /// <value>The ID of the Excel version.</value>
        public  enumExcelVersion ExcelVersionID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Excel version text.
        /// </summary>
        /// <value>The Text of the Version.</value>
        public string ExcelVersionText
        {
            get;
            set;
        }
    }
}
