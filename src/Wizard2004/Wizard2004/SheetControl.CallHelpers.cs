/*
 * Static forwarding helpers that take loosely typed object arguments, cast each one to a concrete
 * WinForms, SpreadsheetGear or DevExpress type, and make a single property access, assignment or
 * call on it; one instance handler forwards a mouse event instead. Every method carries
 * NoInlining, so the JIT keeps each as its own call rather than merging its body into the caller.
 * The helpers hold no state of their own. Any state they touch lives in the objects passed in or
 * in static members such as SystemOptions, Session, SessionUI, Resources and WizColor. A wrong
 * argument type fails with InvalidCastException at the cast, and a null target fails with
 * NullReferenceException at the member access, while null values that are only stored, compared or
 * combined pass through.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.Serialization.Formatters.Binary;
using System.Web.Services;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Linq;
using RenreTra;
using MGSkins;
using SpreadsheetGear;
using SpreadsheetGear.Windows.Forms;
using SpreadsheetGear.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraNavBar;
using DevExpress.Utils;
namespace Wizard2004
{
public partial class SheetControl : System.Windows.Forms.UserControl
{
	/// <summary>
	/// Mouse handler for the view that ignores both sender and the event arguments and passes the
	/// wview field to PKGP3HQ8oIH76gfLvyu, so every mouse event it is attached to triggers the same
	/// call on the same view.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private void HandleViewMouse(object
		sender, MouseEventArgs e)
	{
		PKGP3HQ8oIH76gfLvyu(wview);
	}
	/// <summary>
	/// Returns a constant true; any branch a caller bases on it is always taken.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static bool AlwaysTrue()
	{
		return true;
	}
	/// <summary>
	/// Returns a constant false; any branch a caller bases on it is never taken.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static bool AlwaysFalse()
	{
		return false;
	}
	/// <summary>
	/// A null image is assigned as is and clears the item's picture, but a null item throws.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetToolStripItemImage(object
		item, object image)
	{
		((ToolStripItem)item).Image = (System.Drawing.Image)image;
	}
	/// <summary>
	/// Delegate.Combine returns the other argument when one is null, and null when both are. Both
	/// delegates must be of the same delegate type, or the combine throws ArgumentException.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object CombineDelegates(object
		first, object second)
	{
		return System.Delegate.Combine((System.Delegate)first, (System.Delegate)second);
	}
	/// <summary>
	/// Hands back the ToolStripItem that raised the ItemClicked event, typed as object for the
	/// caller to cast.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetClickedItem(object
		args)
	{
		return ((ToolStripItemClickedEventArgs)args).ClickedItem;
	}
	/// <summary>
	/// Writes a static option, not a field of this control, so the new function type is seen by
	/// every reader of SystemOptions and not only by this instance.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetFunctionType(SpreadsheetFunctionTypeEnum
		value)
	{
		SystemOptions.FunctionType = value;
	}
	/// <summary>
	/// The resource getters from here on return the resource string typed as object, fetched fresh
	/// on each call rather than cached here.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetInsertCellsText()
	{
		return Resources.Insert_Cells_Ctrl_Shift;
	}
	/// <summary>
	/// Sets the left indent of a tooltip text item. The item is typically built up with
	/// SetToolTipItemText and AddToolTipItem before its tooltip is attached with
	/// SetBarItemSuperTip.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetToolTipItemLeftIndent(object
		item, int indent)
	{
		((ToolTipItem)item).LeftIndent = indent;
	}
	/// <summary>
	/// Returns the live item collection of the tooltip, so items added to it through AddToolTipItem
	/// show up in that tooltip.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetSuperToolTipItems(object
		toolTip)
	{
		return ((SuperToolTip)toolTip).Items;
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetPasteValuesText()
	{
		return Resources.Paste_the_values_from_the_Clip;
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetFillRightText()
	{
		return Resources.Fill_Right_Ctrl_R;
	}
	/// <summary>
	/// Attaching the tooltip after its items are filled in means the bar item shows the complete
	/// tooltip; null clears it.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetBarItemSuperTip(object
		item, object toolTip)
	{
		((BarItem)item).SuperTip = (SuperToolTip)toolTip;
	}
	/// <summary>
	/// Returns the result of ToolTipItemCollection.Add, which callers may ignore.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static int AddToolTipItem(object
		items, object item)
	{
		return ((ToolTipItemCollection)items).Add((BaseToolTipItem)item);
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetCustomSortText()
	{
		return Resources.Custom_Sort_Ctrl_Shift_S;
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetSortDescendingText()
	{
		return Resources.Sort_Largest_to_Smallest_Ctrl_;
	}
	/// <summary>
	/// A non-string text throws InvalidCastException; null is assigned as is.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetToolTipItemText(object
		item, object text)
	{
		((ToolTipItem)item).Text = (string)text;
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetOrTimeEtcText()
	{
		return Resources._or_time_etc;
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetDecreaseDecimalText()
	{
		return Resources.Decrease_Decimal;
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetSetAsPlaceholderText()
	{
		return Resources.Set_as_Placeholder;
	}
	/// <summary>
	/// Returns the shared undo stack held by the static Session, not a copy owned by this control.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetUndoStack()
	{
		return Session.UndoStack;
	}
	/// <summary>
	/// A non-string caption throws InvalidCastException, while null is assigned as is.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetBarItemCaption(object
		item, object caption)
	{
		((BarItem)item).Caption = (string)caption;
	}
	/// <summary>
	/// Gives the workbook set behind the view, which is where AddCustomFunction registers
	/// functions.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetActiveWorkbookSet(object
		view)
	{
		return ((WorkbookView)view).ActiveWorkbookSet;
	}
	/// <summary>
	/// Registers a custom function with the whole workbook set, so formulas in every workbook of
	/// that set can call it.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void AddCustomFunction(object
		workbookSet, object function)
	{
		((IWorkbookSet)workbookSet).Add((SpreadsheetGear.CustomFunctions.Function)function);
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetFontFamilyName(object
		family)
	{
		return ((System.Drawing.FontFamily)family).Name;
	}
	/// <summary>
	/// Reads the font of a named style, which is a separate object from the font of any one range
	/// (see GetRangeFont).
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetStyleFont(object
		style)
	{
		return ((IStyle)style).Font;
	}
	/// <summary>
	/// The index is passed straight to the SpreadsheetGear pane indexer; this helper checks no
	/// bounds.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetPane(object
		panes, int index)
	{
		return ((IPanes)panes)[index];
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetViewActiveWorkbook(object
		view, object workbook)
	{
		((WorkbookView)view).ActiveWorkbook = (IWorkbook)workbook;
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetWorkbookWindowInfo(object
		view)
	{
		return ((WorkbookView)view).ActiveWorkbookWindowInfo;
	}
	/// <summary>
	/// Shows or hides the sheet tabs of the view's active workbook window.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetDisplayWorkbookTabs(object
		windowInfo, bool display)
	{
		((IWorkbookWindowInfo)windowInfo).DisplayWorkbookTabs = display;
	}
	/// <summary>
	/// Only valid after MoveNext has returned true; reading Current before the first MoveNext or
	/// after it returns false breaks the IEnumerator contract.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetEnumeratorCurrent(object
		enumerator)
	{
		return ((IEnumerator)enumerator).Current;
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void DisposeObject(object
		disposable)
	{
		((IDisposable)disposable).Dispose();
	}
	/// <summary>
	/// Control.ControlCollection derives from ArrangedElementCollection, so a form's or control's
	/// Controls collection can be passed here; pair the result with MoveNext and
	/// GetEnumeratorCurrent.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetControlsEnumerator(object
		controls)
	{
		return ((System.Windows.Forms.Layout.ArrangedElementCollection)controls).GetEnumerator();
	}
	/// <summary>
	/// Subscribes the handler to selection changes; the view keeps a reference to it until it is
	/// removed.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void AddRangeSelectionChanged(object
		view, object handler)
	{
		((WorkbookView)view).RangeSelectionChanged += (RangeSelectionChangedEventHandler)handler;
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetWorksheetWindowInfo(object
		view)
	{
		return ((WorkbookView)view).ActiveWorksheetWindowInfo;
	}
	/// <summary>
	/// Returns the SpreadsheetGear number format category of the range, such as a date, number or
	/// general format.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static NumberFormatType GetNumberFormatType(object
		range)
	{
		return ((IRange)range).NumberFormatType;
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetFormula(object
		range)
	{
		return ((IRange)range).Formula;
	}
	/// <summary>
	/// Runtime Type objects are unique per type, so this reference comparison is an exact type
	/// match with no base-class or interface matching.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static bool TypesEqual(System.Type
		left, System.Type right)
	{
		return left == right;
	}
	/// <summary>
	/// Lets a caller test whether conditions exist before reading them with GetFormatConditions.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static bool HasFormatConditions(object
		range)
	{
		return ((IRange)range).FormatConditionsDefined;
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetFormatConditions(object
		range)
	{
		return ((IRange)range).FormatConditions;
	}
	/// <summary>
	/// Reads through the IFormatConditions interface; the index goes straight to its indexer.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetFormatCondition(object
		conditions, int index)
	{
		return ((IFormatConditions)conditions)[index];
	}
	/// <summary>
	/// Returns a SpreadsheetGear.Drawing.Color, which is a separate type from the
	/// System.Drawing.Color returned by GetLightGray and GetTransparent.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static SpreadsheetGear.Drawing.Color GetInteriorColor(object
		interior)
	{
		return ((IInterior)interior).Color;
	}
	/// <summary>
	/// Unlike GetFormatCondition, this casts to the concrete FormatConditions class and takes a
	/// WizColor, so an object that only implements IFormatConditions, or a color of another type,
	/// throws InvalidCastException.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void AddFormatCondition(object
		conditions, FormatConditionOperator op, object formula1, object formula2, object color)
	{
		((FormatConditions)conditions).Add(op, (string)formula1, (string)formula2, (WizColor)color);
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetCells(object
		worksheet)
	{
		return ((IWorksheet)worksheet).Cells;
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static int GetColumn(object
		range)
	{
		return ((IRange)range).Column;
	}
	/// <summary>
	/// SpreadsheetGear indexes from zero relative to the range, so on a worksheet's Cells a row of
	/// 1 and a column of 2 give cell C2.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetCell(object
		range, int row, int column)
	{
		return ((IRange)range)[row, column];
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetRangeByAddress(object
		range, object address)
	{
		return ((IRange)range)[(string)address];
	}
	/// <summary>
	/// Returns the font name of a range font; compare GetFontFamilyName for a System.Drawing
	/// family.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetFontName(object
		font)
	{
		return ((IFont)font).Name;
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetViewActiveWorksheet(object
		view)
	{
		return ((WorkbookView)view).ActiveWorksheet;
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetWorksheetRange(object
		worksheet)
	{
		return ((IWorksheet)worksheet).Range;
	}
	/// <summary>
	/// Writes the value into every cell of the range; null clears the cells' contents.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetRangeValue(object
		range, object value)
	{
		((IRange)range).Value = value;
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static System.Drawing.Color GetLightGray()
	{
		return System.Drawing.Color.LightGray;
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetYesText()
	{
		return Resources.Y;
	}
	/// <summary>
	/// A null text throws NullReferenceException, and any non-string throws InvalidCastException
	/// rather than being converted.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static int GetStringLength(object
		text)
	{
		return ((string)text).Length;
	}
	/// <summary>
	/// Casts the argument to CultureInfo and passes it to SessionUI.ResumeThreadLocal; a
	/// non-culture argument throws before that call is made.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void ResumeThreadLocal(object
		culture)
	{
		SessionUI.ResumeThreadLocal((System.Globalization.CultureInfo)culture);
	}
	/// <summary>
	/// ArrayList.Add returns the zero-based index of the new item; a list holding three items
	/// returns 3. Duplicates and null are accepted.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static int AddToList(object
		list, object item)
	{
		return ((System.Collections.ArrayList)list).Add(item);
	}
	/// <summary>
	/// Forwards the index unchanged to Settings.GetBullet.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static Bullet GetBullet(object
		settings, int index)
	{
		return ((Settings)settings).GetBullet(index);
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetRangeFont(object
		range)
	{
		return ((IRange)range).Font;
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetHorizontalAlignment(object
		range, HAlign alignment)
	{
		((IRange)range).HorizontalAlignment = alignment;
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetEntireColumn(object
		range)
	{
		return ((IRange)range).EntireColumn;
	}
	/// <summary>
	/// Sets how many columns sit to the left of the worksheet window's vertical split; 0 leaves no
	/// column split.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetSplitColumns(object
		windowInfo, int columns)
	{
		((IWorksheetWindowInfo)windowInfo).SplitColumns = columns;
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetMarkerGroupingText()
	{
		return Resources.Marker_and_regression_grouping;
	}
	/// <summary>
	/// Transparent has an alpha of 0, so anything painted with it leaves what is underneath
	/// visible.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static System.Drawing.Color GetTransparent()
	{
		return System.Drawing.Color.Transparent;
	}
	/// <summary>
	/// Applies one weight to the given border collection; with all borders of a range, every edge
	/// gets that weight.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetBorderWeight(object
		borders, SpreadsheetGear.BorderWeight weight)
	{
		((IBorders)borders).Weight = weight;
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetToolStripItemImageIndex(object
		item, int index)
	{
		((ToolStripItem)item).ImageIndex = index;
	}
	/// <summary>
	/// Shows the form modally; the call blocks until the form closes and then returns how it was
	/// closed.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static System.Windows.Forms.DialogResult ShowFormDialog(object
		form)
	{
		return ((System.Windows.Forms.Form)form).ShowDialog();
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void PasteSpecial(object
		view, PasteType type, PasteOperation operation, bool skipBlanks, bool transpose)
	{
		((WorkbookView)view).PasteSpecial(type, operation, skipBlanks, transpose);
	}
	/// <summary>
	/// True only when the range spans every column of the rows it covers.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static bool IsEntireRows(object
		range)
	{
		return ((IRange)range).IsEntireRows;
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetRangeSelection(object
		view)
	{
		return ((WorkbookView)view).RangeSelection;
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetEntireRow(object
		range)
	{
		return ((IRange)range).EntireRow;
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetAddress(object
		range)
	{
		return ((IRange)range).Address;
	}
	/// <summary>
	/// Reads one area of a multi-area selection; areas are indexed from zero, and the index is
	/// passed straight through.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetArea(object
		areas, int index)
	{
		return ((IAreas)areas)[index];
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetMainWindow()
	{
		return SessionUI.MainWindow;
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static bool IsContentsProtected(object
		worksheet)
	{
		return ((IWorksheet)worksheet).ProtectContents;
	}
	/// <summary>
	/// Zero-based, so a range that starts at B3 returns 2.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static int GetRow(object
		range)
	{
		return ((IRange)range).Row;
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static int GetRowCount(object
		range)
	{
		return ((IRange)range).RowCount;
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetInterior(object
		range)
	{
		return ((IRange)range).Interior;
	}
	/// <summary>
	/// Copies the leftmost column of the range into the columns to its right; FillLeft and FillDown
	/// work the same way from the rightmost column and the top row.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void FillRight(object
		range)
	{
		((IRange)range).FillRight();
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetAreas(object
		range)
	{
		return ((IRange)range).Areas;
	}
	/// <summary>
	/// Copies the source cells to the destination range; both arguments must be IRange.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void CopyRange(object
		source, object destination)
	{
		((IRange)source).Copy((IRange)destination);
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void FillDown(object
		range)
	{
		((IRange)range).FillDown();
	}
	/// <summary>
	/// The first step of the enumeration sequence: call MoveNext next, and read
	/// GetEnumeratorCurrent only while MoveNext returns true.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetItemsEnumerator(object
		items)
	{
		return ((IEnumerable)items).GetEnumerator();
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static bool MoveNext(object
		enumerator)
	{
		return ((IEnumerator)enumerator).MoveNext();
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void FillLeft(object
		range)
	{
		((IRange)range).FillLeft();
	}
	/// <summary>
	/// Corners are zero-based and inclusive relative to the range, so on a worksheet's Cells the
	/// arguments 0, 0, 2, 1 give A1:B3.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetSubRange(object
		range, int row1, int column1, int row2, int column2)
	{
		return ((IRange)range)[row1, column1, row2, column2];
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void ActivateForm(object
		form)
	{
		((System.Windows.Forms.Form)form).Activate();
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static bool IsControlFocused(object
		control)
	{
		return ((System.Windows.Forms.Control)control).Focused;
	}
	/// <summary>
	/// Returns only the Shift, Control and Alt flags of the key event, combined as bit flags with
	/// the key code removed.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static System.Windows.Forms.Keys GetKeyModifiers(object
		args)
	{
		return ((System.Windows.Forms.KeyEventArgs)args).Modifiers;
	}
	/// <summary>
	/// Setting true tells WinForms that the key was consumed, so the control's default handling of
	/// it is skipped.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetKeyHandled(object
		args, bool handled)
	{
		((System.Windows.Forms.KeyEventArgs)args).Handled = handled;
	}
	/// <summary>
	/// ArrayList.Contains compares by Equals, so an equal but distinct object counts as present.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static bool ListContains(object
		list, object item)
	{
		return ((System.Collections.ArrayList)list).Contains(item);
	}
	/// <summary>
	/// Returns the static WizColor.WizardColors value, shared by every caller.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetWizardColors()
	{
		return WizColor.WizardColors;
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetWorkbookColors(object
		workbook)
	{
		return ((IWorkbook)workbook).Colors;
	}
	/// <summary>
	/// Delegate.Remove takes out the last matching invocation of value and returns null when
	/// nothing is left, so callers must store the result back.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object RemoveDelegate(object
		source, object value)
	{
		return System.Delegate.Remove((System.Delegate)source, (System.Delegate)value);
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetBarCheckItemChecked(object
		item, bool isChecked)
	{
		((BarCheckItem)item).Checked = isChecked;
	}
	/// <summary>
	/// A null handler casts to null and then throws NullReferenceException on Invoke. A
	/// non-EventArgs argument throws InvalidCastException.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void InvokeEventHandler(object
		handler, object sender, object args)
	{
		((System.EventHandler)handler).Invoke(sender, (System.EventArgs)args);
	}
	/// <summary>
	/// Starts batched initialization, which ISupportInitialize expects to be closed by a matching
	/// EndInit on the same component.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void BeginInitComponent(object
		component)
	{
		((System.ComponentModel.ISupportInitialize)component).BeginInit();
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetAllowShowToolbarsPopup(object
		manager, bool allow)
	{
		((BarManager)manager).AllowShowToolbarsPopup = allow;
	}
	/// <summary>
	/// Registers a dock control with the bar manager's collection and returns the collection's Add
	/// result.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static int AddDockControl(object
		dockControls, object dockControl)
	{
		return ((DevExpress.XtraBars.Helpers.Docking.BarDockControls)dockControls).Add((BarDockControl)dockControl);
	}
	/// <summary>
	/// Makes the bar the manager's main menu.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetMainMenu(object
		manager, object bar)
	{
		((BarManager)manager).MainMenu = (Bar)bar;
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetBarDockStyle(object
		bar, BarDockStyle style)
	{
		((Bar)bar).DockStyle = style;
	}
	/// <summary>
	/// Works on a bar's options object, as returned by GetOptionsBar, not on the bar itself.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetAllowQuickCustomization(object
		options, bool allow)
	{
		((BarOptions)options).AllowQuickCustomization = allow;
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetOptionsBar(object
		bar)
	{
		return ((Bar)bar).OptionsBar;
	}
	/// <summary>
	/// Applies the resources stored under the given name to the target object's properties; a
	/// non-string name throws InvalidCastException.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void ApplyResources(object
		resources, object value, object name)
	{
		((System.ComponentModel.ComponentResourceManager)resources).ApplyResources(value, (string)name);
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetBarItemImageIndex(object
		item, int index)
	{
		((BarItem)item).ImageIndex = index;
	}
	/// <summary>
	/// The visibility value decides whether the bar item is shown.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetBarItemVisibility(object
		item, BarItemVisibility visibility)
	{
		((BarItem)item).Visibility = visibility;
	}
	/// <summary>
	/// Subscribes the handler to item clicks; it keeps firing until it is removed from the item.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void AddItemClick(object
		item, object handler)
	{
		((BarItem)item).ItemClick += (ItemClickEventHandler)handler;
	}
}
}
