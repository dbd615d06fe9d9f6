using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace Wizard2004
{
	public partial class SheetControl : UserControl, ISheetControl
	{
		private BarButtonItem formatRibbonButton;

		public SheetControl()
		{
			InitializeComponent();
			Guard.WorkbookLockGuard.SharedWorkbookView = workbookView;
			historyPointer = new List<int>();
			FindMissingFontStyles();
			RegisterCustomFunctions();
			BuildSuperTips();
			Session.UndoStackChanged += OnSheetStateChanged;
		}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	static SheetControl()
	{
		// The limit is kept in two forms; this number is what selections are checked against.
		CELL_LIMIT = 5000000;

		// This text is written by hand, not formatted from the number above, so change both
		// together when the limit changes.
		CELL_LIMIT_TEXT = "5,000,000";

		// This must run after the text is assigned. Static field initializers run before this
		// constructor body, so an initializer reading the text would see null. String.Format also
		// reads the message once here, so later changes to the text do not reach it.
		CELL_LIMIT_MSG = string.Format(Resources.Number_of_cells_in_selection_e, CELL_LIMIT_TEXT);
	}

		/// <summary>
		/// The chosen symbol is added to the end of the active cell's text.
		/// </summary>
		private void OnSymbolSelected(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(symbolsMap.SelectedSymbol))
				return;
			using (new Guard.WorkbookLockGuard())
			{
				WorkbookView.ActiveCell.Value = WorkbookView.ActiveCell.Text + symbolsMap.SelectedSymbol;
			}
			symbolsPopup.HidePopup();
		}

		/// <summary>
		/// Sets the font name and size of the selected cells.
		/// </summary>
		private void FontMenuClick(object sender, EventArgs e)
		{
			using (FontDialog dialog = new FontDialog())
			{
				dialog.ShowEffects = false;
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;
				using (new Guard.WorkbookLockGuard())
				{
					WorkbookView.RangeSelection.Font.Name = dialog.Font.Name;
					WorkbookView.RangeSelection.Font.Size = dialog.Font.SizeInPoints;
				}
			}
		}

		/// <summary>
		/// Makes the formula bar read-only, or editable again.
		/// </summary>
		internal void QueryExcelDataInOpenChart(bool readOnly)
		{
			formulaBar.Enabled = !readOnly;
		}
	}
}
