using Wizard2004;

namespace Wizard2004 {
	/// <summary>
	/// Summary description for DataEditorFactory
	/// </summary>
	public class DataEditorFactory : IDataEditorFactory {
		/// <summary>
		/// Each call builds a new sheet control with its own manager; nothing is shared between
		/// calls.
		/// </summary>
		public ISheetControl Create() {
			var sheetControl = new SheetControl2();
			var sheetManager = new DevExSheetManager(sheetControl);
			// Links the manager back into the control, so the two refer to each other.
			sheetControl.SpreadSheetManager = sheetManager; // mekkoside hook into the spreadsheet

			return sheetControl;
		}
	}
}
