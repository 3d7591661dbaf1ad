using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace ImportExportUtility.Class
{
    /// <summary>
    /// Creates Excel files and sheets for an Excel destination without Excel itself, through NPOI.
    /// Excel 3.0 to 8.0 are written as .xls (BIFF8, the format NPOI's HSSF writes) and Excel 12.0
    /// as .xlsx. Failures are reported through the out text, never thrown.
    /// </summary>
    internal class ExcelFileUtility
    {
        /// <summary>
        /// Name of the one sheet a new file gets, since Excel can't open a workbook without any
        /// sheet.
        /// </summary>
        private const string DefaultSheetName = "Sheet1";

        /// <summary>
        /// Creates a new Excel file of the given version at the path, holding one empty sheet
        /// named Sheet1. An existing file at the path is left alone and reported as an error.
        /// </summary>
        /// <param name="path">Full path of the file to create</param>
        /// <param name="version">Excel version; Excel12 gives .xlsx, the others .xls</param>
        /// <param name="error">Why the file could not be created; empty on success</param>
        /// <returns>true when the file was created; otherwise false</returns>
        internal static bool CreateExcelFile(string path, enumExcelVersion version, out string error)
        {
            error = string.Empty;
            if (string.IsNullOrEmpty(path) || path.Trim().Length == 0)
            {
                error = "No file name is given for the new Excel file.";
                return false;
            }

            try
            {
                if (File.Exists(path))
                {
                    error = string.Format("The file {0} already exists.", path);
                    return false;
                }

                IWorkbook workbook = NewWorkbook(version);
                try
                {
                    workbook.CreateSheet(DefaultSheetName);
                    byte[] content = WorkbookToBytes(workbook);

                    // CreateNew keeps a file that appeared meanwhile from being overwritten.
                    using (FileStream stream = new FileStream(path, FileMode.CreateNew, FileAccess.Write))
                    {
                        stream.Write(content, 0, content.Length);
                    }
                }
                finally
                {
                    workbook.Close();
                }
                return true;
            }
            catch (Exception ex)
            {
                error = string.Format("Unable to create the Excel file {0}: {1}", path, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Adds a sheet with the given name to an existing Excel file. The sheet is left empty
        /// unless columnNames holds names, which are then written as its header row. A sheet of
        /// that name already in the file (compared without case, as Excel does) is kept as it is.
        /// The file's own format decides how it is read and written back, so a version that does
        /// not match the file does not damage it.
        /// </summary>
        /// <param name="path">Full path of the existing Excel file</param>
        /// <param name="sheet">Name of the sheet to add</param>
        /// <param name="version">Excel version the file was opened with</param>
        /// <param name="columnNames">Names for the header row; empty or null for an empty sheet</param>
        /// <param name="error">Why the sheet could not be added; empty on success</param>
        /// <returns>true when the file holds the sheet afterwards; otherwise false</returns>
        internal bool CreateSheet(string path, string sheet, enumExcelVersion version, List<string> columnNames, out string error)
        {
            error = string.Empty;
            if (string.IsNullOrEmpty(sheet) || sheet.Trim().Length == 0)
            {
                error = "No name is given for the new sheet.";
                return false;
            }

            try
            {
                if (string.IsNullOrEmpty(path) || !File.Exists(path))
                {
                    error = string.Format("The Excel file {0} does not exist.", path);
                    return false;
                }

                // The whole file is read first, so it is closed before being written again.
                byte[] original = File.ReadAllBytes(path);
                IWorkbook workbook;
                using (MemoryStream input = new MemoryStream(original))
                {
                    workbook = WorkbookFactory.Create(input);
                }

                try
                {
                    for (int i = 0; i < workbook.NumberOfSheets; i++)
                    {
                        if (string.Equals(workbook.GetSheetName(i), sheet, StringComparison.OrdinalIgnoreCase))
                        {
                            return true;
                        }
                    }

                    ISheet newSheet = workbook.CreateSheet(sheet);
                    if (columnNames != null && columnNames.Count > 0)
                    {
                        IRow headerRow = newSheet.CreateRow(0);
                        for (int i = 0; i < columnNames.Count; i++)
                        {
                            headerRow.CreateCell(i).SetCellValue(columnNames[i] ?? string.Empty);
                        }
                    }

                    // Written to memory first, so a failure leaves the file as it was.
                    File.WriteAllBytes(path, WorkbookToBytes(workbook));
                }
                finally
                {
                    workbook.Close();
                }
                return true;
            }
            catch (Exception ex)
            {
                error = string.Format("Unable to add the sheet {0} to {1}: {2}", sheet, path, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Makes an empty workbook in the format of the given version.
        /// </summary>
        /// <param name="version">Excel version</param>
        /// <returns>An XSSF workbook for Excel12, an HSSF workbook otherwise</returns>
        private static IWorkbook NewWorkbook(enumExcelVersion version)
        {
            if (version == enumExcelVersion.Excel12)
            {
                return new XSSFWorkbook();
            }
            return new HSSFWorkbook();
        }

        /// <summary>
        /// Writes the workbook into a byte array.
        /// </summary>
        /// <param name="workbook">The workbook to write</param>
        /// <returns>The file's content</returns>
        private static byte[] WorkbookToBytes(IWorkbook workbook)
        {
            using (MemoryStream output = new MemoryStream())
            {
                workbook.Write(output, true);
                return output.ToArray();
            }
        }
    }
}
