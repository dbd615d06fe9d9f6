using System.Windows.Forms;
using App.ExcelBridge;
using InflationFunctions;
using Wizard2004;
using FormsApplication = System.Windows.Forms.Application;

namespace Wizard2004
{
    /// <summary>
    /// Factory the create data editor.
    /// For sheet of control.
    /// </summary>
    public class DataEditorFactory : IDataEditorFactory
    {
        public DataEditorFactory()
        {
            // Runs InitTrigger.Touch once per factory, before any editor is created, so every
            // Create call works after that step has run.
            InitTrigger.Touch();
        }

        /// <summary>
        /// Creates a sheet control with its spreadsheet manager.
        /// </summary>
        public ISheetControl Create()
        {
            SheetControl lSheetControl = new SheetControl();
            ChartSeriesEditor managerFactory = new ChartSeriesEditor(lSheetControl);
			// The manager is attached before the control is returned, so callers always get an
			// editor with its spreadsheet manager set.
			lSheetControl.SpreadSheetManager = managerFactory;
			return(lSheetControl);
		}
	}
}
