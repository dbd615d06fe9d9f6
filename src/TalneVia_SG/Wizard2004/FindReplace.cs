/*
 * Implements a find-and-replace dialog over a SpreadsheetGear workbook view. It searches either
 * the current multi-cell selection or the whole active worksheet, stepping from match to match
 * with Find, using activeCell as the starting point, and can list every match in a DevExpress grid
 * bound to a DataTable. Selection and range-change events from the view keep the search range and
 * the listed values current, while the programmedFocusChange flag mutes selection handling
 * whenever the code moves the selection itself. Search options and MRU lists live in static
 * fields, so they carry over between openings; on close, the MRU lists and window location are
 * also written to SystemOptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SpreadsheetGear;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Wizard2004.Properties;

namespace Wizard2004
{
	public class FindReplace : Form
	{
		#region Private Members
		private const int NEXT_ROWS_HEIGHT = 150;							// Height to add when needed
		private const char FindReplaceMRUSeparator = '\u0001';				// Unlikely character to be used in find or replace text.
		private const char MRUItemSeparator = '\u0002';						// Character also unlikely to be used in a find or replace phrase

		/// <summary>
		/// Backing delegate for the public DataReplaced event; raised through OnDataReplaced after
		/// any successful replacement.
		/// </summary>
		private event EventHandler dataReplaced;
		private bool programmedFocusChange;									// A flag to indicate the program changed the active cell and not a user.

		/// <summary>
		/// Holds the Find All results, one row per matched cell, with columns Address, Values (the
		/// cell text) and Index (the formula text, or empty when the cell has no formula).
		/// </summary>
		private DataTable dataTable;
		private SpreadsheetGear.Windows.Forms.WorkbookView workbookView;	// The actual workbook view of the current Excel workbook
		private IRange activeCell;											// A cell that has "focus" from any one of the search methods
		private IRange cellsToSearch;										// The cells over which to search; either the whole worksheet or the current selection
		private bool multipleCellsSelected;									// A flag set to true when multiple cells are selected
		/// <summary>
		/// Static, so these lists and the option flags below are shared by every instance of the
		/// dialog for the life of the process.
		/// </summary>
		private static List<string> findMRU;								// Most recently used find strings, kept between uses of this dialog
		private static List<string> replaceMRU;								// Ditto for the replace strings
		private static bool lookInValues;									// Search options - remembered between uses of this dialog.
		private static bool searchByColumns;
		private static bool matchCase;
		private static bool matchEntireCell;
		#endregion // Private Members

		#region Designer Members
		private IContainer components;
		private MRUEdit mruReplace;
		private RadioButton radioLookInFormulas;
		private RadioButton radioLookInValues;
		private RadioButton radioByRows;
		private RadioButton radioByColumns;
		private System.Windows.Forms.Label labelReplace;
		private CheckBox checkMatchCase;
		private Panel panelOptions;
		private Panel panelSearch;
		private TabControl tabControl;
		private TabPage tabFind;
		private TabPage tabReplace;
		private Panel panelReplaceWith;
		private Panel panelFindWhat;
		private MRUEdit mruFind;
		private System.Windows.Forms.Label labelFind;
		private Button buttonClose;
		private Button buttonFindNext;
		private Button buttonReplaceAll;
		private Button buttonReplace;
		private Button buttonFindAll;
		private Panel panelButtons;
		private Panel panelReplaceContainer;
		private CheckBox checkMatchEntireCell;
		private GridControl gridResults;
		private GridView gridView;
		private GridColumn colAddress;
		private GridColumn colValues;
		private RepositoryItemLookUpEdit repositoryLookUpEdit;
		private GridColumn colButton;
		private RepositoryItemButtonEdit buttonEditColumn;
		private GridColumn colIndex;
		private RepositoryItemImageComboBox repositoryImageComboBox;
		private StatusStrip statusStrip;
		private ToolStripStatusLabel statusLabel;
		private GroupBox groupSearch;
		private GroupBox groupLookIn;
		private GroupBox groupMatch;
		#endregion // Designer Members

		#region Public Events and Properties

		/// <summary>
		/// A public event that is raised when data has been replaced.
		/// </summary>
		public event EventHandler DataReplaced
		{
			add { dataReplaced += value; }
			remove { dataReplaced -= value; }
		}

		#endregion // Public Events and Properties

		public FindReplace(bool isReplace, SpreadsheetGear.Windows.Forms.WorkbookView workbookView)
		{
			this.workbookView = workbookView;
			// These subscriptions are removed in FindReplace_FormClosed; otherwise the view would
			// keep calling into this form after it has closed.
			workbookView.RangeSelectionChanged += new SpreadsheetGear.Windows.Forms.RangeSelectionChangedEventHandler(RangeSelectionChangedHandler);
			workbookView.RangeChanged += new SpreadsheetGear.Windows.Forms.RangeChangedEventHandler(RangeChangedEventHandler);
			InitializeComponent();
			// The column names must match the FieldName values of colAddress, colValues and
			// colIndex for the grid to show them.
			dataTable = new DataTable();
			dataTable.Columns.Add("Address");
			dataTable.Columns.Add("Values");
			dataTable.Columns.Add("Index");
			gridResults.DataSource = dataTable;
			// Restores the options remembered from the last closed instance into the controls.
			radioLookInValues.Checked = lookInValues;
			radioLookInFormulas.Checked = !lookInValues;
			radioByColumns.Checked = searchByColumns;
			radioByRows.Checked = !searchByColumns;
			checkMatchCase.Checked = matchCase;
			checkMatchEntireCell.Checked = matchEntireCell;
			// Computes the initial search range and starting cell before any search can run.
			UpdateSelection();
			// Selecting the replace tab fires SelectedIndexChanged, which moves the shared search
			// panel onto it through ArrangeTabPage.
			if (isReplace)
				tabControl.SelectedTab = tabReplace;
		}

		/// <summary>
		/// Find Next is the accept button, so pressing it must not close the dialog.
		/// </summary>
		private void FindReplace_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Find Next has DialogResult.OK, so pressing it sets the form's result to OK and asks
			// the form to close; that close is cancelled here.
			if (DialogResult == DialogResult.OK)
				e.Cancel = true;
			// Reset on every close request so that a later close is not mistaken for a Find Next
			// press.
			DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Save out the search strings and options for further use, and clean up.
		/// </summary>
		private void FindReplace_FormClosed(object sender, FormClosedEventArgs e)
		{
			workbookView.RangeSelectionChanged -= new SpreadsheetGear.Windows.Forms.RangeSelectionChangedEventHandler(RangeSelectionChangedHandler);
			workbookView.RangeChanged -= new SpreadsheetGear.Windows.Forms.RangeChangedEventHandler(RangeChangedEventHandler);
			// The lists are copied back into the static fields so the next instance can reload
			// them without parsing SystemOptions again.
			findMRU = GetListFromMRU(mruFind.Properties.Items);
			replaceMRU = GetListFromMRU(mruReplace.Properties.Items);
			SystemOptions.FindWindowLocation = Location;
			string mru = ConvertListToString(findMRU) + FindReplaceMRUSeparator + ConvertListToString(replaceMRU);
			SystemOptions.FindReplaceMRU = mru;
			lookInValues = radioLookInValues.Checked;
			searchByColumns = radioByColumns.Checked;
			matchCase = checkMatchCase.Checked;
			matchEntireCell = checkMatchEntireCell.Checked;
		}

		/// <summary>
		/// Convert a list of most-recently-used items to a single string.
		/// </summary>
		private string ConvertListToString(List<string> lst)
		{
			// Separators go only between items, so an empty list yields an empty string and a
			// single item yields that item alone.
			string s = "";
			foreach (string m in lst)
			{
				if (s.Length > 0)
					s += MRUItemSeparator;
				s += m;
			}
			return s;
		}

		/// <summary>
		/// Return the list of edit strings on form restart, so MRU is preserved.
		/// </summary>
		private List<string> GetListFromMRU(MRUEditItemCollection items)
		{
			List<string> list = new List<string>(items.Capacity);
			foreach (object item in items)
				list.Insert(0, item.ToString());
			return list;
		}

		/// <summary>
		/// Event handler for cancelling the process.
		/// </summary>
		private void buttonClose_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Event handler for loading the form; restores the previous find and replace string lists.
		/// </summary>
		private void FindReplace_Load(object sender, EventArgs e)
		{
			// The static list is null only before the first dialog of the process has closed, so
			// the persisted string is parsed once per process.
			if (findMRU == null)
			{
				findMRU = new List<string>();
				replaceMRU = new List<string>();

				// RemoveEmptyEntries drops empty pieces, so an empty stored string leaves both
				// lists empty.
				string[] mru = SystemOptions.FindReplaceMRU.Split(new char[] { FindReplaceMRUSeparator }, StringSplitOptions.RemoveEmptyEntries);
				if (mru.Length >= 1)
				{
					string[] findStrings = mru[0].Split(new char[] { MRUItemSeparator }, StringSplitOptions.RemoveEmptyEntries);
					findMRU.AddRange(findStrings);
				}
				if (mru.Length >= 2)
				{
					string[] replaceStrings = mru[1].Split(new char[] { MRUItemSeparator }, StringSplitOptions.RemoveEmptyEntries);
					replaceMRU.AddRange(replaceStrings);
				}
			}

			if (findMRU != null)
				mruFind.Properties.Items.AddRange(findMRU);
			if (replaceMRU != null)
				mruReplace.Properties.Items.AddRange(replaceMRU);

			if (SystemOptions.FindWindowLocation.HasValue)
				Location = SystemOptions.FindWindowLocation.Value;
			// The edit boxes start out showing the first MRU entry.
			if (mruReplace.Properties.Items.Count > 0)
				mruReplace.Text = mruReplace.Properties.Items[0].ToString();
			if (mruFind.Properties.Items.Count > 0)
				mruFind.Text = mruFind.Properties.Items[0].ToString();

			// Runs after the MRU items are loaded, because the drop-down row count is taken from
			// the item counts.
			LimitDropDownRows();
			ArrangeTabPage();
		}

		/// <summary>
		/// Event handler for changes in the selection of the main tab interface.
		/// </summary>
		private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			ArrangeTabPage();
		}

		/// <summary>
		/// Move the search controls onto the selected tab and show the replace controls only on the replace tab.
		/// </summary>
		private void ArrangeTabPage()
		{
			tabControl.SuspendLayout();
			// panelSearch is a single panel; adding it to the selected tab moves it away from the
			// other tab, so both tabs share the same controls.
			tabControl.SelectedTab.Controls.Add(panelSearch);
			panelReplaceWith.Visible = buttonReplace.Visible = buttonReplaceAll.Visible = tabControl.SelectedTab == tabReplace;
			tabControl.ResumeLayout();

			// On the replace tab, focus goes to the replace box only when a find text is already
			// present; otherwise the user is sent to the find box first.
			if (panelReplaceWith.Visible && mruFind.Text.Length > 0)
				mruReplace.Focus();
			else
				mruFind.Focus();
		}

		/// <summary>
		/// Handler for selecting a range on the main control.
		/// Can occur when the user has searched only the selected range of cells and then gone to the active
		/// worksheet and selected other cells.
		/// </summary>
		private void RangeSelectionChangedHandler(object sender, SpreadsheetGear.Windows.Forms.RangeSelectionChangedEventArgs e)
		{
			// Code-driven selection changes are ignored, because UpdateSelection would move
			// activeCell back to the selection's top-left cell and the next search would restart
			// from there.
			if (programmedFocusChange)
				return;

			UpdateSelection();
		}

		/// <summary>
		/// Handler for a range change on the worksheet, e.g. editing cells.
		/// </summary>
		private void RangeChangedEventHandler(object sender, SpreadsheetGear.Windows.Forms.RangeChangedEventArgs e)
		{
			// Keeps the Values and Index columns of listed matches current when cells are edited.
			RefreshResults();
		}

		/// <summary>
		/// Put the focus on the find text when the find tab is entered.
		/// </summary>
		private void tabFind_Enter(object sender, EventArgs e)
		{
			mruFind.Focus();
		}

		/// <summary>
		/// Ensure focus switches to the control for clarity.
		/// </summary>
		private void tabReplace_Enter(object sender, EventArgs e)
		{
			if (mruFind.Text.Length <= 0)
				mruFind.Focus();
			else
				mruReplace.Focus();
		}

		/// <summary>
		/// Change handler for selecting an entry in the lookup table.
		/// </summary>
		private void gridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			if (programmedFocusChange)
				return;

			// Null when the grid has no rows, in which case the worksheet is left alone.
			DataRow addressRow = gridView.GetFocusedDataRow();
			if (addressRow != null)
			{
				using (new WaitCursor())
				{
					// Find the corresponding cell
					IRange cell = workbookView.ActiveWorksheet.Cells[addressRow["Address"].ToString()];

					programmedFocusChange = true;	// Suppress updates of RangeSelection change events
					// With a multi-cell search range, Activate moves the active cell without
					// shrinking the selection, so the search range survives; Select would make it
					// a single cell.
					if (multipleCellsSelected)
						cell.Activate();	// Keep selection and ensure found cell is in selection.
					else
						cell.Select();
					programmedFocusChange = false;
					// UpdateSelection sets activeCell to the selection's top-left cell, so the
					// clicked cell is assigned afterwards to make the next Find Next continue from
					// it.
					UpdateSelection();
					activeCell = cell;
				}
			}
			gridView.Focus();
		}

		/// <summary>
		/// Clean up.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only managed components are disposed here; the view event handlers are detached in
			// FindReplace_FormClosed.
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Event Handlers (Action Buttons)

		/// <summary>
		/// Find all the cells that match and list them in the grid.
		/// </summary>
		private void buttonFindAll_Click(object sender, EventArgs e)
		{
			// Set for the whole method so that the selection changes caused by searching and by
			// the final Select or Activate are not handled as user selections.
			programmedFocusChange = true;
			try
			{
				dataTable.Rows.Clear();
				using (new WaitCursor())
				{
					// Clearing activeCell makes the first Find start without a previous match.
					activeCell = null;
					IRange firstCell = FindNextCell(false);
					if (firstCell != null)
					{
						// Once the search has wrapped round to the first match, it is time for the loop to stop.
						do
						{
							// Each pass records the cell the last FindNextCell call stored in
							// activeCell.
							dataTable.Rows.Add(activeCell.Address, activeCell.Text, activeCell.Formula.StartsWith("=") ? activeCell.Formula : "");
						}
						while (FindNextCell(false) != null && firstCell.Address != activeCell.Address);

						if (multipleCellsSelected)
							firstCell.Activate();
						else
							firstCell.Select();

						// A grid under 30 pixels tall counts as collapsed; the form grows by 150
						// pixels so the results become visible.
						if (gridResults.Height < 30)
							this.Height += NEXT_ROWS_HEIGHT;
					}
					if (gridResults.Height >= 30)
						statusLabel.Text = string.Format(Resources._0_cell_s_found, dataTable.Rows.Count);
					if (dataTable.Rows.Count == 0)
						RuntimeUserMessage.DisplayErrorMessage(this, Resources.Cannot_find_a_match);
				}
				LimitDropDownRows();
			}
			finally
			{
				programmedFocusChange = false;
			}
		}

		/// <summary>
		/// Find the next match, like Find Next in Excel.
		/// </summary>
		private void buttonFindNext_Click(object sender, EventArgs e)
		{
			using (new WaitCursor())
			{
				// FindNextCell(true) moves the worksheet selection to the match and continues from
				// the previous match on the next press.
				if (FindNextCell(true) == null)
					RuntimeUserMessage.DisplayErrorMessage(this, Resources.Cannot_find_a_match);
			}
			LimitDropDownRows();
			mruFind.Focus();
		}

		/// <summary>
		/// Raise the DataReplaced event.
		/// </summary>
		private void OnDataReplaced()
		{
			if (dataReplaced != null)
				dataReplaced(this, new EventArgs());
		}

		/// <summary>
		/// Replace the match in the current cell, then move on to the next match.
		/// </summary>
		private void buttonReplace_Click(object sender, EventArgs e)
		{
			try
			{
				using (new WaitCursor())
				{
					int matches = 0;
					// Only the current match is replaced; with no current cell, matches stays 0
					// and the not-found message is shown.
					if (activeCell != null)
						matches = activeCell.Replace(mruFind.Text, mruReplace.Text, checkMatchEntireCell.Checked ? LookAt.Whole : LookAt.Part, radioByColumns.Checked ? SearchOrder.ByColumns : SearchOrder.ByRows, checkMatchCase.Checked);

					if (matches != 0)
					{
						OnDataReplaced();
						// Keeps the listed value of this cell in step with its new text; the
						// filter matches on the exact address string.
						DataRow[] rows = dataTable.Select("Address='" + activeCell.Address + "'");
						foreach (DataRow row in rows)
							row["Values"] = activeCell.Text;
						// Advances to and selects the next match, so repeated presses replace
						// matches one after another.
						FindNextCell(true);
					}
					else
						RuntimeUserMessage.DisplayErrorMessage(this, Resources.Cannot_find_a_match);
				}
			}
			catch (Exception ex)
			{
				RuntimeUserMessage.DisplayErrorMessage(this, ex.Message);
			}
			LimitDropDownRows();
		}

		/// <summary>
		/// Replace every match in the cells being searched and report how many replacements were made.
		/// </summary>
		private void buttonReplaceAll_Click(object sender, EventArgs e)
		{
			// Stays null if Replace throws, so only the exception message is shown and no count
			// message follows it.
			int? replacementsMade = null;
			try
			{
				using (new WaitCursor())
				{
					replacementsMade = cellsToSearch.Replace(mruFind.Text, mruReplace.Text, checkMatchEntireCell.Checked ? LookAt.Whole : LookAt.Part,
						radioByColumns.Checked ? SearchOrder.ByColumns : SearchOrder.ByRows, checkMatchCase.Checked);
					// Refreshes the listed matches, whose cell text may have changed.
					RefreshResults();
				}
			}
			catch (Exception ex)
			{
				RuntimeUserMessage.DisplayErrorMessage(this, ex.Message);
			}

			if (replacementsMade.HasValue)
			{
				if (replacementsMade == 0)
					RuntimeUserMessage.DisplayErrorMessage(this, Resources.Cannot_find_a_match);
				else
				{
					OnDataReplaced();
					// The count is shown together with a singular or plural resource chosen by
					// whether exactly one replacement was made.
					RuntimeUserMessage.DisplayInformationMessage(this, string.Format(Resources._0_replacement_1_made, replacementsMade, replacementsMade == 1 ? Resources._was : Resources.s_were));
				}
			}
			LimitDropDownRows();
		}
		#endregion // Event Handlers (Action Buttons)

		#region Private Methods

		/// <summary>
		/// Update the lookup table with the current contents of the matching cells.
		/// </summary>
		private void RefreshResults()
		{
			using (new WaitCursor())
			{
				// Each listed address is looked up again on the active worksheet and its text and
				// formula are re-read; the rows themselves are not added or removed.
				foreach (DataRow dataRow in dataTable.Rows)
				{
					IRange cell = workbookView.ActiveWorksheet.Cells[dataRow["Address"].ToString()];
					dataRow["Values"] = cell.Text;
					dataRow["Index"] = cell.Formula.StartsWith("=") ? cell.Formula : "";
				}
			}
		}

		/// <summary>
		/// Deal with select range change events by updating the active cell and the cells to search.
		/// </summary>
		private void UpdateSelection()
		{
			using (new WaitCursor())
			{
				// More than one selected cell limits the search to the selection; a single
				// selected cell means the whole active worksheet is searched.
				multipleCellsSelected = workbookView.RangeSelection.CellCount > 1;
				cellsToSearch = multipleCellsSelected ? workbookView.RangeSelection : workbookView.ActiveWorksheet.Cells;
				// The top-left cell of the selection becomes the point that the next Find
				// continues from.
				activeCell = workbookView.RangeSelection[0, 0];
			}
		}

		/// <summary>
		/// Find the next match after the active cell.
		/// </summary>
		/// <param name="select">True to select the matching cell in the worksheet</param>
		/// <returns>The IRange representing the next cell with matching content, or null for no matches</returns>
		private IRange FindNextCell(bool select)
		{
			// The result is stored back into activeCell, so each call continues after the previous
			// match; when no match is found activeCell becomes null.
			activeCell = cellsToSearch.Find(mruFind.Text, activeCell, radioLookInValues.Checked ? FindLookIn.Values : FindLookIn.Formulas,
				checkMatchEntireCell.Checked ? LookAt.Whole : LookAt.Part, radioByColumns.Checked ? SearchOrder.ByColumns : SearchOrder.ByRows, SearchDirection.Next, checkMatchCase.Checked);

			if (select && activeCell != null)
			{
				// Raised around the selection change so RangeSelectionChangedHandler does not
				// reset activeCell to the selection's corner.
				programmedFocusChange = true;
				if (multipleCellsSelected)
					activeCell.Activate();
				else
					activeCell.Select();
				programmedFocusChange = false;
			}
			return activeCell;
		}

		/// <summary>
		/// Restrict the size of the drop-down lists.
		/// </summary>
		private void LimitDropDownRows()
		{
			// Caps the visible drop-down rows at 20, matching MaxItemCount; for example 5 items
			// give 5 rows and 25 items give 20.
			mruFind.Properties.DropDownRows =
				mruFind.Properties.Items.Count > 20 ? 20 : mruFind.Properties.Items.Count;
			mruReplace.Properties.DropDownRows =
				mruReplace.Properties.Items.Count > 20 ? 20 : mruReplace.Properties.Items.Count;
		}

		/// <summary>
		/// Colors for the selected row while the grid has focus.
		/// </summary>
		private void SetFocusedGridColors()
		{
			// These set the HideSelectionRow appearance, which the enter, leave, activate and
			// deactivate handlers below switch between the highlighted and plain colours.
			gridView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.MidnightBlue;
			gridView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.White;
		}

		/// <summary>
		/// Colors for the selected row while the grid does not have focus.
		/// </summary>
		private void SetUnfocusedGridColors()
		{
			gridView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.White;
			gridView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
		}

		/// <summary>
		/// Deflate the hide row colors to reflect the fact that the grid does not
		/// currently have focus.
		/// </summary>
		private void gridResults_Leave(object sender, EventArgs e)
		{
			SetUnfocusedGridColors();
		}

		/// <summary>
		/// Highlight the selected row when the grid gets focus.
		/// </summary>
		private void gridResults_Enter(object sender, EventArgs e)
		{
			SetFocusedGridColors();
		}

		/// <summary>
		/// Event handler for the form deactivating itself.
		/// </summary>
		private void FindReplace_Deactivate(object sender, EventArgs e)
		{
			SetUnfocusedGridColors();
		}

		/// <summary>
		/// Event handler for the activated form
		/// </summary>
		private void FindReplace_Activated(object sender, EventArgs e)
		{
			// Restores the highlighted colours on reactivation only when the grid kept focus;
			// otherwise the plain colours set on deactivation stay.
			if (gridResults.Focused)
				SetFocusedGridColors();
		}
		#endregion // Private Methods

		#region Designer generated code
		/// <summary>
		/// Builds the controls; the Find Next button carries DialogResult.OK and is the
		/// AcceptButton, which is why FindReplace_FormClosing cancels closes with an OK result, and
		/// both MRU editors hold at most 20 items.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FindReplace));
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject = new DevExpress.Utils.SerializableAppearanceObject();
			this.mruReplace = new MRUEdit();
			this.radioLookInFormulas = new RadioButton();
			this.radioLookInValues = new RadioButton();
			this.radioByRows = new RadioButton();
			this.radioByColumns = new RadioButton();
			this.labelReplace = new System.Windows.Forms.Label();
			this.checkMatchCase = new CheckBox();
			this.panelOptions = new Panel();
			this.groupMatch = new GroupBox();
			this.checkMatchEntireCell = new CheckBox();
			this.groupLookIn = new GroupBox();
			this.groupSearch = new GroupBox();
			this.panelSearch = new Panel();
			this.panelReplaceContainer = new Panel();
			this.panelReplaceWith = new Panel();
			this.panelFindWhat = new Panel();
			this.mruFind = new MRUEdit();
			this.labelFind = new System.Windows.Forms.Label();
			this.tabControl = new TabControl();
			this.tabFind = new TabPage();
			this.tabReplace = new TabPage();
			this.buttonClose = new Button();
			this.buttonFindNext = new Button();
			this.buttonFindAll = new Button();
			this.buttonReplace = new Button();
			this.buttonReplaceAll = new Button();
			this.panelButtons = new Panel();
			this.gridResults = new GridControl();
			this.gridView = new GridView();
			this.colAddress = new GridColumn();
			this.colValues = new GridColumn();
			this.colIndex = new GridColumn();
			this.colButton = new GridColumn();
			this.buttonEditColumn = new RepositoryItemButtonEdit();
			this.repositoryImageComboBox = new RepositoryItemImageComboBox();
			this.repositoryLookUpEdit = new RepositoryItemLookUpEdit();
			this.statusStrip = new StatusStrip();
			this.statusLabel = new ToolStripStatusLabel();
			((ISupportInitialize)(this.mruReplace.Properties)).BeginInit();
			this.panelOptions.SuspendLayout();
			this.groupMatch.SuspendLayout();
			this.groupLookIn.SuspendLayout();
			this.groupSearch.SuspendLayout();
			this.panelSearch.SuspendLayout();
			this.panelReplaceContainer.SuspendLayout();
			this.panelReplaceWith.SuspendLayout();
			this.panelFindWhat.SuspendLayout();
			((ISupportInitialize)(this.mruFind.Properties)).BeginInit();
			this.tabControl.SuspendLayout();
			this.tabFind.SuspendLayout();
			this.panelButtons.SuspendLayout();
			((ISupportInitialize)(this.gridResults)).BeginInit();
			((ISupportInitialize)(this.gridView)).BeginInit();
			((ISupportInitialize)(this.buttonEditColumn)).BeginInit();
			((ISupportInitialize)(this.repositoryImageComboBox)).BeginInit();
			((ISupportInitialize)(this.repositoryLookUpEdit)).BeginInit();
			this.statusStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// mruReplace
			// 
			resources.ApplyResources(this.mruReplace, "mruReplace");
			this.mruReplace.Name = "mruReplace";
			this.mruReplace.Properties.Buttons.AddRange(new EditorButton[] {
				new EditorButton((ButtonPredefines)resources.GetObject("mruReplace.Properties.Buttons"))});
			this.mruReplace.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
			this.mruReplace.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.mruReplace.Properties.MaxItemCount = 20;
			// 
			// radioLookInFormulas
			// 
			resources.ApplyResources(this.radioLookInFormulas, "radioLookInFormulas");
			this.radioLookInFormulas.Checked = true;
			this.radioLookInFormulas.Name = "radioLookInFormulas";
			this.radioLookInFormulas.TabStop = true;
			this.radioLookInFormulas.UseVisualStyleBackColor = true;
			// 
			// radioLookInValues
			// 
			resources.ApplyResources(this.radioLookInValues, "radioLookInValues");
			this.radioLookInValues.Name = "radioLookInValues";
			this.radioLookInValues.UseVisualStyleBackColor = true;
			// 
			// radioByRows
			// 
			resources.ApplyResources(this.radioByRows, "radioByRows");
			this.radioByRows.Checked = true;
			this.radioByRows.Name = "radioByRows";
			this.radioByRows.TabStop = true;
			this.radioByRows.UseVisualStyleBackColor = true;
			// 
			// radioByColumns
			// 
			resources.ApplyResources(this.radioByColumns, "radioByColumns");
			this.radioByColumns.Name = "radioByColumns";
			this.radioByColumns.UseVisualStyleBackColor = true;
			// 
			// labelReplace
			// 
			resources.ApplyResources(this.labelReplace, "labelReplace");
			this.labelReplace.Name = "labelReplace";
			// 
			// checkMatchCase
			// 
			resources.ApplyResources(this.checkMatchCase, "checkMatchCase");
			this.checkMatchCase.Name = "checkMatchCase";
			this.checkMatchCase.UseVisualStyleBackColor = true;
			// 
			// panelOptions
			// 
			this.panelOptions.Controls.Add(this.groupMatch);
			this.panelOptions.Controls.Add(this.groupLookIn);
			this.panelOptions.Controls.Add(this.groupSearch);
			resources.ApplyResources(this.panelOptions, "panelOptions");
			this.panelOptions.Name = "panelOptions";
			this.panelOptions.TabStop = true;
			// 
			// groupMatch
			// 
			this.groupMatch.Controls.Add(this.checkMatchEntireCell);
			this.groupMatch.Controls.Add(this.checkMatchCase);
			resources.ApplyResources(this.groupMatch, "groupMatch");
			this.groupMatch.Name = "groupMatch";
			this.groupMatch.TabStop = false;
			// 
			// checkMatchEntireCell
			// 
			resources.ApplyResources(this.checkMatchEntireCell, "checkMatchEntireCell");
			this.checkMatchEntireCell.Name = "checkMatchEntireCell";
			this.checkMatchEntireCell.UseVisualStyleBackColor = true;
			// 
			// groupLookIn
			// 
			this.groupLookIn.Controls.Add(this.radioLookInValues);
			this.groupLookIn.Controls.Add(this.radioLookInFormulas);
			resources.ApplyResources(this.groupLookIn, "groupLookIn");
			this.groupLookIn.Name = "groupLookIn";
			this.groupLookIn.TabStop = false;
			// 
			// groupSearch
			// 
			this.groupSearch.Controls.Add(this.radioByRows);
			this.groupSearch.Controls.Add(this.radioByColumns);
			resources.ApplyResources(this.groupSearch, "groupSearch");
			this.groupSearch.Name = "groupSearch";
			this.groupSearch.TabStop = false;
			// 
			// panelSearch
			// 
			this.panelSearch.Controls.Add(this.panelOptions);
			this.panelSearch.Controls.Add(this.panelReplaceContainer);
			this.panelSearch.Controls.Add(this.panelFindWhat);
			resources.ApplyResources(this.panelSearch, "panelSearch");
			this.panelSearch.Name = "panelSearch";
			// 
			// panelReplaceContainer
			// 
			this.panelReplaceContainer.Controls.Add(this.panelReplaceWith);
			resources.ApplyResources(this.panelReplaceContainer, "panelReplaceContainer");
			this.panelReplaceContainer.Name = "panelReplaceContainer";
			// 
			// panelReplaceWith
			// 
			this.panelReplaceWith.Controls.Add(this.mruReplace);
			this.panelReplaceWith.Controls.Add(this.labelReplace);
			resources.ApplyResources(this.panelReplaceWith, "panelReplaceWith");
			this.panelReplaceWith.Name = "panelReplaceWith";
			this.panelReplaceWith.TabStop = true;
			// 
			// panelFindWhat
			// 
			this.panelFindWhat.Controls.Add(this.mruFind);
			this.panelFindWhat.Controls.Add(this.labelFind);
			resources.ApplyResources(this.panelFindWhat, "panelFindWhat");
			this.panelFindWhat.Name = "panelFindWhat";
			// 
			// mruFind
			// 
			resources.ApplyResources(this.mruFind, "mruFind");
			this.mruFind.Name = "mruFind";
			this.mruFind.Properties.Buttons.AddRange(new EditorButton[] {
				new EditorButton((ButtonPredefines)resources.GetObject("mruFind.Properties.Buttons"))});
			this.mruFind.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
			this.mruFind.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.mruFind.Properties.MaxItemCount = 20;
			// 
			// labelFind
			// 
			resources.ApplyResources(this.labelFind, "labelFind");
			this.labelFind.Name = "labelFind";
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabFind);
			this.tabControl.Controls.Add(this.tabReplace);
			resources.ApplyResources(this.tabControl, "tabControl");
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.SelectedIndexChanged += new EventHandler(this.tabControl_SelectedIndexChanged);
			// 
			// tabFind
			// 
			this.tabFind.Controls.Add(this.panelSearch);
			resources.ApplyResources(this.tabFind, "tabFind");
			this.tabFind.Name = "tabFind";
			this.tabFind.UseVisualStyleBackColor = true;
			this.tabFind.Enter += new EventHandler(this.tabFind_Enter);
			// 
			// tabReplace
			// 
			resources.ApplyResources(this.tabReplace, "tabReplace");
			this.tabReplace.Name = "tabReplace";
			this.tabReplace.UseVisualStyleBackColor = true;
			this.tabReplace.Enter += new EventHandler(this.tabReplace_Enter);
			// 
			// buttonClose
			// 
			resources.ApplyResources(this.buttonClose, "buttonClose");
			this.buttonClose.DialogResult = DialogResult.Cancel;
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
			// 
			// buttonFindNext
			// 
			resources.ApplyResources(this.buttonFindNext, "buttonFindNext");
			this.buttonFindNext.DialogResult = DialogResult.OK;
			this.buttonFindNext.Name = "buttonFindNext";
			this.buttonFindNext.Click += new EventHandler(this.buttonFindNext_Click);
			// 
			// buttonFindAll
			// 
			resources.ApplyResources(this.buttonFindAll, "buttonFindAll");
			this.buttonFindAll.Name = "buttonFindAll";
			this.buttonFindAll.Click += new EventHandler(this.buttonFindAll_Click);
			// 
			// buttonReplace
			// 
			resources.ApplyResources(this.buttonReplace, "buttonReplace");
			this.buttonReplace.Name = "buttonReplace";
			this.buttonReplace.Click += new EventHandler(this.buttonReplace_Click);
			// 
			// buttonReplaceAll
			// 
			resources.ApplyResources(this.buttonReplaceAll, "buttonReplaceAll");
			this.buttonReplaceAll.Name = "buttonReplaceAll";
			this.buttonReplaceAll.Click += new EventHandler(this.buttonReplaceAll_Click);
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.buttonReplaceAll);
			this.panelButtons.Controls.Add(this.buttonClose);
			this.panelButtons.Controls.Add(this.buttonFindAll);
			this.panelButtons.Controls.Add(this.buttonFindNext);
			this.panelButtons.Controls.Add(this.buttonReplace);
			resources.ApplyResources(this.panelButtons, "panelButtons");
			this.panelButtons.Name = "panelButtons";
			// 
			// gridResults
			// 
			resources.ApplyResources(this.gridResults, "gridResults");
			this.gridResults.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.gridResults.LookAndFeel.UseDefaultLookAndFeel = false;
			this.gridResults.MainView = this.gridView;
			this.gridResults.Name = "gridResults";
			this.gridResults.RepositoryItems.AddRange(new RepositoryItem[] {
				this.buttonEditColumn,
				this.repositoryImageComboBox,
				this.repositoryLookUpEdit});
			this.gridResults.ViewCollection.AddRange(new BaseView[] {
				this.gridView});
			this.gridResults.Enter += new EventHandler(this.gridResults_Enter);
			this.gridResults.Leave += new EventHandler(this.gridResults_Leave);
			// 
			// gridView
			// 
			this.gridView.Appearance.EvenRow.BackColor = (System.Drawing.Color)resources.GetObject("gridView.Appearance.EvenRow.BackColor");
			this.gridView.Appearance.EvenRow.Options.UseBackColor = true;
			this.gridView.Appearance.HideSelectionRow.BackColor = (System.Drawing.Color)resources.GetObject("gridView.Appearance.HideSelectionRow.BackColor");
			this.gridView.Appearance.HideSelectionRow.ForeColor = (System.Drawing.Color)resources.GetObject("gridView.Appearance.HideSelectionRow.ForeColor");
			this.gridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this.gridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
			this.gridView.Appearance.OddRow.BackColor = (System.Drawing.Color)resources.GetObject("gridView.Appearance.OddRow.BackColor");
			this.gridView.Appearance.OddRow.GradientMode = (LinearGradientMode)resources.GetObject("gridView.Appearance.OddRow.GradientMode");
			this.gridView.Appearance.OddRow.Options.UseBackColor = true;
			this.gridView.Columns.AddRange(new GridColumn[] { this.colAddress, this.colValues, this.colIndex, this.colButton });
			this.gridView.GridControl = this.gridResults;
			this.gridView.IndicatorWidth = 18;
			this.gridView.Name = "gridView";
			this.gridView.OptionsBehavior.Editable = false;
			this.gridView.OptionsCustomization.AllowColumnMoving = false;
			this.gridView.OptionsCustomization.AllowFilter = false;
			this.gridView.OptionsCustomization.AllowGroup = false;
			this.gridView.OptionsMenu.EnableColumnMenu = false;
			this.gridView.OptionsMenu.EnableFooterMenu = false;
			this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
			this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView.OptionsView.EnableAppearanceEvenRow = true;
			this.gridView.OptionsView.EnableAppearanceOddRow = true;
			this.gridView.OptionsView.ShowGroupPanel = false;
			this.gridView.PaintStyleName = "Flat";
			this.gridView.VertScrollVisibility = ScrollVisibility.Always;
			this.gridView.FocusedRowChanged += new FocusedRowChangedEventHandler(this.gridView_FocusedRowChanged);
			// 
			// colAddress
			// 
			this.colAddress.AppearanceHeader.Options.UseTextOptions = true;
			this.colAddress.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this.colAddress, "colAddress");
			this.colAddress.FieldName = "Address";
			this.colAddress.Name = "colAddress";
			this.colAddress.OptionsColumn.AllowMove = false;
			this.colAddress.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
			this.colAddress.OptionsColumn.ReadOnly = true;
			this.colAddress.OptionsColumn.ShowInCustomizationForm = false;
			this.colAddress.OptionsFilter.AllowFilter = false;
			// 
			// colValues
			// 
			this.colValues.AppearanceCell.Options.UseTextOptions = true;
			this.colValues.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.colValues.AppearanceHeader.Options.UseTextOptions = true;
			this.colValues.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this.colValues, "colValues");
			this.colValues.FieldName = "Values";
			this.colValues.Name = "colValues";
			this.colValues.OptionsColumn.AllowMove = false;
			this.colValues.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
			this.colValues.OptionsColumn.ReadOnly = true;
			this.colValues.OptionsColumn.ShowInCustomizationForm = false;
			this.colValues.OptionsFilter.AllowAutoFilter = false;
			this.colValues.OptionsFilter.AllowFilter = false;
			// 
			// colIndex
			// 
			this.colIndex.AppearanceCell.Options.UseTextOptions = true;
			this.colIndex.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.colIndex.AppearanceHeader.Options.UseTextOptions = true;
			this.colIndex.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this.colIndex, "colIndex");
			this.colIndex.FieldName = "Index";
			this.colIndex.Name = "colIndex";
			this.colIndex.OptionsColumn.AllowMove = false;
			this.colIndex.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colIndex.OptionsColumn.ReadOnly = true;
			this.colIndex.OptionsColumn.ShowInCustomizationForm = false;
			this.colIndex.OptionsFilter.AllowAutoFilter = false;
			this.colIndex.OptionsFilter.AllowFilter = false;
			// 
			// colButton
			// 
			this.colButton.AppearanceCell.Options.UseTextOptions = true;
			this.colButton.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.colButton.AppearanceHeader.Options.UseTextOptions = true;
			this.colButton.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this.colButton, "colButton");
			this.colButton.ColumnEdit = this.buttonEditColumn;
			this.colButton.FieldName = "Button";
			this.colButton.Name = "colButton";
			this.colButton.OptionsColumn.AllowMove = false;
			this.colButton.OptionsColumn.AllowSize = false;
			this.colButton.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colButton.OptionsColumn.FixedWidth = true;
			this.colButton.OptionsColumn.ShowCaption = false;
			this.colButton.OptionsColumn.ShowInCustomizationForm = false;
			this.colButton.OptionsFilter.AllowFilter = false;
			this.colButton.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
			// 
			// buttonEditColumn
			// 
			this.buttonEditColumn.Appearance.Options.UseTextOptions = true;
			this.buttonEditColumn.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.buttonEditColumn.AppearanceReadOnly.BackColor = (System.Drawing.Color)resources.GetObject("buttonEditColumn.AppearanceReadOnly.BackColor");
			this.buttonEditColumn.AppearanceReadOnly.Options.UseBackColor = true;
			resources.ApplyResources(this.buttonEditColumn, "buttonEditColumn");
			this.buttonEditColumn.Buttons.AddRange(new EditorButton[] {
				new EditorButton((ButtonPredefines)resources.GetObject("buttonEditColumn.Buttons"),
					resources.GetString("buttonEditColumn.Buttons1"),
					(int)resources.GetObject("buttonEditColumn.Buttons2"),
					(bool)resources.GetObject("buttonEditColumn.Buttons3"),
					(bool)resources.GetObject("buttonEditColumn.Buttons4"),
					(bool)resources.GetObject("buttonEditColumn.Buttons5"),
					(ImageLocation)resources.GetObject("buttonEditColumn.Buttons6"),
					IMGResources._Replace,
					new DevExpress.Utils.KeyShortcut(Keys.None),
					serializableAppearanceObject,
					resources.GetString("buttonEditColumn.Buttons7"),
					resources.GetObject("buttonEditColumn.Buttons8"),
					(DevExpress.Utils.SuperToolTip)resources.GetObject("buttonEditColumn.Buttons9"),
					(bool)resources.GetObject("buttonEditColumn.Buttons10"))});
			this.buttonEditColumn.Name = "buttonEditColumn";
			this.buttonEditColumn.TextEditStyle = TextEditStyles.DisableTextEditor;
			// 
			// repositoryImageComboBox
			// 
			resources.ApplyResources(this.repositoryImageComboBox, "repositoryImageComboBox");
			this.repositoryImageComboBox.Buttons.AddRange(new EditorButton[] {
				new EditorButton((ButtonPredefines)resources.GetObject("repositoryImageComboBox.Buttons"))});
			this.repositoryImageComboBox.DropDownRows = 2;
			this.repositoryImageComboBox.Items.AddRange(new ImageComboBoxItem[] {
				new ImageComboBoxItem(resources.GetString("repositoryImageComboBox.Items"), resources.GetObject("repositoryImageComboBox.Items1"), (int)resources.GetObject("repositoryImageComboBox.Items2")),
				new ImageComboBoxItem(resources.GetString("repositoryImageComboBox.Items3"), resources.GetObject("repositoryImageComboBox.Items4"), (int)resources.GetObject("repositoryImageComboBox.Items5"))});
			this.repositoryImageComboBox.Name = "repositoryImageComboBox";
			// 
			// repositoryLookUpEdit
			// 
			resources.ApplyResources(this.repositoryLookUpEdit, "repositoryLookUpEdit");
			this.repositoryLookUpEdit.Buttons.AddRange(new EditorButton[] {
				new EditorButton((ButtonPredefines)resources.GetObject("repositoryLookUpEdit.Buttons"))});
			this.repositoryLookUpEdit.Columns.AddRange(new LookUpColumnInfo[] {
				new LookUpColumnInfo(resources.GetString("repositoryLookUpEdit.Columns"), resources.GetString("repositoryLookUpEdit.Columns1"))});
			this.repositoryLookUpEdit.DisplayMember = "";
			this.repositoryLookUpEdit.Name = "repositoryLookUpEdit";
			this.repositoryLookUpEdit.ShowFooter = false;
			this.repositoryLookUpEdit.ShowHeader = false;
			this.repositoryLookUpEdit.ValueMember = "";
			// 
			// statusStrip
			// 
			this.statusStrip.GripMargin = new Padding(0);
			this.statusStrip.GripStyle = ToolStripGripStyle.Visible;
			this.statusStrip.Items.AddRange(new ToolStripItem[] {
				this.statusLabel});
			resources.ApplyResources(this.statusStrip, "statusStrip");
			this.statusStrip.Name = "statusStrip";
			// 
			// statusLabel
			// 
			this.statusLabel.Name = "statusLabel";
			resources.ApplyResources(this.statusLabel, "statusLabel");
			// 
			// FindReplace
			// 
			this.AcceptButton = this.buttonFindNext;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.buttonClose;
			this.Controls.Add(this.gridResults);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.statusStrip);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FindReplace";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Activated += new EventHandler(this.FindReplace_Activated);
			this.Deactivate += new EventHandler(this.FindReplace_Deactivate);
			this.FormClosing += new FormClosingEventHandler(this.FindReplace_FormClosing);
			this.FormClosed += new FormClosedEventHandler(this.FindReplace_FormClosed);
			this.Load += new EventHandler(this.FindReplace_Load);
			((ISupportInitialize)(this.mruReplace.Properties)).EndInit();
			this.panelOptions.ResumeLayout(false);
			this.groupMatch.ResumeLayout(false);
			this.groupMatch.PerformLayout();
			this.groupLookIn.ResumeLayout(false);
			this.groupLookIn.PerformLayout();
			this.groupSearch.ResumeLayout(false);
			this.groupSearch.PerformLayout();
			this.panelSearch.ResumeLayout(false);
			this.panelReplaceContainer.ResumeLayout(false);
			this.panelReplaceWith.ResumeLayout(false);
			this.panelFindWhat.ResumeLayout(false);
			((ISupportInitialize)(this.mruFind.Properties)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.tabFind.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			((ISupportInitialize)(this.gridResults)).EndInit();
			((ISupportInitialize)(this.gridView)).EndInit();
			((ISupportInitialize)(this.buttonEditColumn)).EndInit();
			((ISupportInitialize)(this.repositoryImageComboBox)).EndInit();
			((ISupportInitialize)(this.repositoryLookUpEdit)).EndInit();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion // Designer generated code
	}
}
