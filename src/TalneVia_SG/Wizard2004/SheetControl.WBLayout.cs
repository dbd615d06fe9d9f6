using System;
using System.Collections.Generic;
using RenreTra;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using SpreadsheetGear;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;

namespace Wizard2004
{
    public partial class SheetControl : UserControl, ISheetControl, IDisposable
    {
    }


    // WBLayout holds the layout of the sheets in the workbook.  This includes
    // column widths, as well as the upper-left corner of the currently visible
    // portion of each window.  This works together to make the workbook come
    // up looking as it did the last time the user worked with it.
    public class WBLayout : ICloneable
    {
        SortedDictionary<int,Point> scrollpos = new SortedDictionary<int, Point>(); 
        /// <summary>
        /// Returns the live dictionary rather than a copy, so callers add or change scroll
        /// positions directly in this layout. Entries stay sorted by ascending key.
        /// </summary>
        public SortedDictionary<int,Point> ScrollPos
        {
            get
            {
                return scrollpos;
            }
        }

        List<double> widths = new List<double>();
        /// <summary>
        /// Returns the live list, so callers edit the column widths in place.
        /// </summary>
        public List<double> ColumnWidths
        {
            get
            {
                return widths;
            }
        }

        /// <summary>
        /// Empties both collections together so no scroll positions survive without their widths.
        /// </summary>
        public void Clear()
        {
            scrollpos.Clear();
            widths.Clear();
        }
        public object Clone()
        {
            WBLayout wbl = new WBLayout();
            // Point and double are value types, so copying each entry leaves the clone sharing no
            // state with this layout.
            foreach (KeyValuePair<int,Point> kvp in scrollpos)
            {
                wbl.scrollpos.Add(kvp.Key, kvp.Value);
            }
            foreach (double d in widths)
            {
                wbl.widths.Add(d);
            }
            return wbl;
        }
    }
}
