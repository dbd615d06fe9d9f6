using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

namespace MG.Interop.Excel
{
    /// <summary>
    /// The cell range that Excel has copied to the clipboard.
    /// </summary>
    public static class ExcelClipboard
    {
        /// <summary>
        /// Excel names the copied cells in the clipboard's "Link" item: "Excel", the sheet as
        /// "[Book]Sheet" (after the workbook's folder) and the area in R1C1 form, separated by
        /// zero characters. The range is taken from the running Excel. Null when the clipboard
        /// holds no Excel cells or no Excel is running.
        /// </summary>
        public static Range GetRange()
        {
            try
            {
                MemoryStream link = Clipboard.GetData("Link") as MemoryStream;
                if (link == null)
                    return null;
                string[] parts = Encoding.Default.GetString(link.ToArray()).Split('\0');
                if (parts.Length < 3 || parts[0] != "Excel")
                    return null;
                int open = parts[1].LastIndexOf('['), close = parts[1].LastIndexOf(']');
                string book = parts[1].Substring(open + 1, close - open - 1);
                string sheet = parts[1].Substring(close + 1);
                Microsoft.Office.Interop.Excel.Application excel = (Microsoft.Office.Interop.Excel.Application)Marshal.GetActiveObject("Excel.Application");
                object worksheet = excel.Workbooks[book].Worksheets[sheet];
                return ((Worksheet)worksheet).get_Range(ToA1(parts[2]));
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// "R2C3:R5C4" becomes "C2:D5".
        /// </summary>
        private static string ToA1(string area)
        {
            return Regex.Replace(area, @"R(\d+)C(\d+)", m =>
            {
                string column = "";
                for (int index = int.Parse(m.Groups[2].Value); index > 0; index = (index - 1) / 26)
                    column = (char)('A' + (index - 1) % 26) + column;
                return column + m.Groups[1].Value;
            });
        }
    }
}
