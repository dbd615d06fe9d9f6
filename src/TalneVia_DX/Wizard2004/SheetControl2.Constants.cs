/*
 * Holds the cell-count limit, its display text and its message for SheetControl2, and passes the
 * ISheetControl Tag and IsDisposed members through to the control's own properties.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;
 

namespace Wizard2004
{
    public partial class SheetControl2 : UserControl, ISheetControl
    {
        #region "-- Constants"

        public static int CELL_LIMIT = 5000000;
        public static string CELL_LIMIT_TEXT = "5,000,000";
        /// <summary>
        /// Formatted once when the type is initialized, so later changes to CELL_LIMIT or
        /// CELL_LIMIT_TEXT leave this message as it was; CELL_LIMIT_TEXT is kept in step with
        /// CELL_LIMIT by hand.
        /// </summary>
        public static string CELL_LIMIT_MSG = String.Format(Resources.Number_of_cells_in_selection_e, CELL_LIMIT_TEXT);

        #endregion

        object ISheetControl.Tag
        {
            get
            {
                return this.Tag;
            }
            set
            {
                this.Tag = value;
            }
        }
        
        bool ISheetControl.IsDisposed
        {
            get
            {
                return this.IsDisposed;
            }
        }

    }
}
