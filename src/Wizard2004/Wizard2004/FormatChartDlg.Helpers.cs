/*
 * Collects static forwarding helpers for the FormatChartDlg form, each marked NoInlining so the
 * JIT keeps it as a separate call. A helper that takes object arguments casts each one to the
 * concrete type it needs, then reads, writes or invokes a single member. A wrong type throws
 * InvalidCastException, and a null target throws NullReferenceException at the member access.
 * Reference results come back typed as object, so callers cast them again. Several helpers chain:
 * a collection fetched by one, such as list view items or combo box items, is the argument another
 * expects.
 */
namespace Wizard2004
{
  using DevExpress.XtraBars;
  using System;
  using System.Collections;
  using System.Drawing;
  using System.Drawing.Drawing2D;
  using System.Resources;
  using System.Windows.Forms;
  using Wizard2004.Controls;
  
  public partial class FormatChartDlg : System.Windows.Forms.Form { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void DisposeObject(
      System.Object b)
    {
      ((System.IDisposable)(b)).Dispose();
    }
    
    /// <summary>
    /// Returns the ListView's item collection rather than the ListView, and GetListViewItemCount
    /// expects exactly that collection as its argument.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Object GetListViewItems(
      System.Object b)
    {
      return ((System.Windows.Forms.ListView)(b)).Items;
    }
    
    /// <summary>
    /// Takes the ListViewItemCollection from GetListViewItems, not the ListView itself; passing the
    /// ListView throws InvalidCastException. An empty list view gives 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Int32 GetListViewItemCount(
      System.Object b)
    {
      return ((System.Windows.Forms.ListView.ListViewItemCollection)(b)).Count;
    }
    
    /// <summary>
    /// Yields the item's subitem collection, which is what AddSubItem expects as its first
    /// argument.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Object GetSubItems(
      System.Object b)
    {
      return ((System.Windows.Forms.ListViewItem)(b)).SubItems;
    }
    
    /// <summary>
    /// Reads the line chosen in a GrowthLineDlg; GetSelectedGrowthLine instead reads the selection
    /// held by an IGrowthLines object.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Object GetDialogSelectedGrowthLine(
      System.Object b)
    {
      return ((GrowthLineDlg)(b)).GetSelectedLine();
    }
    
    /// <summary>
    /// ArrayList.Remove drops only the first element equal to c and does nothing when c is absent,
    /// so a list holding duplicates keeps the others.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void RemoveFromArrayList(
      System.Object b,
      System.Object c)
    {
      ((System.Collections.ArrayList)(b)).Remove(c);
    }
    
    /// <summary>
    /// Reads the current selection from any IGrowthLines implementer rather than from the dialog.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Object GetSelectedGrowthLine(
      System.Object b)
    {
      return ((IGrowthLines)(b)).SelectedGrowthLine;
    }
    
    /// <summary>
    /// Casts the owner to IWin32Window and the text to string, then hands both with the button and
    /// icon choices to RuntimeUserMessage.DisplayUserMessage and returns its DialogResult so the
    /// caller can branch on the answer; a null text casts without error and is passed on as null.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Windows.Forms.DialogResult ShowUserMessage(
      System.Object b,
      System.Object c,
      System.Windows.Forms.MessageBoxButtons buttons,
      System.Windows.Forms.MessageBoxIcon icon)
    {
      return RuntimeUserMessage.DisplayUserMessage(((System.Windows.Forms.IWin32Window)(b)), ((System.String)(c)), buttons, icon);
    }
    
    /// <summary>
    /// Returns the resource string Are_you_sure_you_wish_to_resto1 as object; ShowUserMessage
    /// accepts it directly because its text parameter is also object and is cast to string there.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Object GetRestoreDefaultChartsMessage()
    {
      return Resources.Are_you_sure_you_wish_to_resto1;
    }
    
    /// <summary>
    /// Returns IGrowthLines.GrowthLines typed as object, so callers must cast it back to its
    /// declared type before using it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Object GetGrowthLines(
      System.Object b)
    {
      return ((IGrowthLines)(b)).GrowthLines;
    }
    
    /// <summary>
    /// LabelStatusEnum is a value type and is returned as such, unlike the object-typed getters.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static LabelStatusEnum GetLabelStatus(
      System.Object b)
    {
      return ((IWizLabel)(b)).Status;
    }
    
    /// <summary>
    /// Advances the enumerator one step; it returns false once it moves past the last element, and
    /// for an empty sequence on the very first call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Boolean MoveNextItem(
      System.Object b)
    {
      return ((System.Collections.IEnumerator)(b)).MoveNext();
    }
    
    /// <summary>
    /// Reads the EndBar reference of a WizardAdornmentLine and returns it as object.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Object GetEndBar(
      System.Object b)
    {
      return ((WizardAdornmentLine)(b)).EndBar;
    }
    
    /// <summary>
    /// Works for any Control subclass, since the cast is to Control; the width is in pixels.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Int32 GetControlWidth(
      System.Object b)
    {
      return ((System.Windows.Forms.Control)(b)).Width;
    }
    
    /// <summary>
    /// Color is a struct, so the caller gets a copy and changing it does not alter the WizColor.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Drawing.Color GetWizColorValue(
      System.Object b)
    {
      return ((WizColor)(b)).Color;
    }
    
    /// <summary>
    /// Returns the TabControl's page collection; SetSelectedTab takes one TabPage such as those in
    /// this collection.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Object GetTabPages(
      System.Object b)
    {
      return ((System.Windows.Forms.TabControl)(b)).TabPages;
    }
    
    /// <summary>
    /// Takes the subitem collection from GetSubItems, appends a new subitem with text c and returns
    /// the created ListViewSubItem. Each call adds another column value, so the order of calls sets
    /// the column order.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Object AddSubItem(
      System.Object b,
      System.Object c)
    {
      return ((System.Windows.Forms.ListViewItem.ListViewSubItemCollection)(b)).Add(((System.String)(c)));
    }
    
    /// <summary>
    /// String.Concat treats a null piece as empty, so ("Red", null, "Line") yields "RedLine" and
    /// three nulls yield an empty string, never null.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Object ConcatStrings(
      System.Object b,
      System.Object c,
      System.Object e)
    {
      return String.Concat(((System.String)(b)), ((System.String)(c)), ((System.String)(e)));
    }
    
    /// <summary>
    /// Reads the text of an IWizLabel; GetLabelStatus reads the status of the same kind of object.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Object GetLabelText(
      System.Object b)
    {
      return ((IWizLabel)(b)).Text;
    }
    
    /// <summary>
    /// Tag accepts any object, including null, and a later read of Tag returns this same reference.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetListViewItemTag(
      System.Object b,
      System.Object c)
    {
      ((System.Windows.Forms.ListViewItem)(b)).Tag = c;
    }
    
    /// <summary>
    /// The value is cast to BarComparisonLine before assignment; a null c casts without error, so
    /// whether null clears the selection is up to the setter.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetSelectedBarComparisonLine(
      System.Object b,
      System.Object c)
    {
      ((IBarComparisonLines)(b)).SelectedBarComparisonLine = ((BarComparisonLine)(c));
    }
    
    /// <summary>
    /// Reports the BoundariesChanged flag of a BarComparisonLineDlg as a plain bool.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Boolean GetBoundariesChanged(
      System.Object b)
    {
      return ((BarComparisonLineDlg)(b)).BoundariesChanged;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Object GetSelectedBarComparisonLine(
      System.Object b)
    {
      return ((IBarComparisonLines)(b)).SelectedBarComparisonLine;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetForcedOffset(
      System.Object b,
      System.Single c)
    {
      ((WizardAdornmentLine)(b)).ForcedOffset = c;
    }
    
    /// <summary>
    /// Returns the resource string Are_you_sure_you_wish_to_delet as object, ready to pass as the
    /// text argument of ShowUserMessage.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Object GetDeleteSelectedItemsMessage()
    {
      return Resources.Are_you_sure_you_wish_to_delet;
    }
    
    /// <summary>
    /// Expects the ListView's SelectedItems collection, not the ListView or its full item list; 0
    /// means nothing is selected.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Int32 GetSelectedItemCount(
      System.Object b)
    {
      return ((System.Windows.Forms.ListView.SelectedListViewItemCollection)(b)).Count;
    }
    
    /// <summary>
    /// Follows the same pattern as GetGrowthLines, for an IBarComparisonLines object.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Object GetBarComparisonLines(
      System.Object b)
    {
      return ((IBarComparisonLines)(b)).BarComparisonLines;
    }
    
    /// <summary>
    /// Each call removes one matching subscription: if the handler was added twice, one call still
    /// leaves it attached, and removing a handler that was never added is a no-op.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void RemoveCheckedChangedHandler(
      System.Object b,
      System.Object c)
    {
      ((System.Windows.Forms.RadioButton)(b)).CheckedChanged -= ((System.EventHandler)(c));
    }
    
    /// <summary>
    /// Forwards the integer unchanged to IGanttChartPolicy.HasResources and returns its answer; no
    /// range check happens here.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Boolean HasResources(
      System.Object b,
      System.Int32 c)
    {
      return ((IGanttChartPolicy)(b)).HasResources(c);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetDateLineSelected(
      System.Object b,
      System.Boolean value)
    {
      ((DateLineRelativeCtrl)(b)).DateLineSelected = value;
    }
    
    /// <summary>
    /// Reads whether the Gantt policy displays the today line; SetDisplayTodayLine writes the same
    /// property.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Boolean GetDisplayTodayLine(
      System.Object b)
    {
      return ((IGanttChartPolicy)(b)).DisplayTodayLine;
    }
    
    /// <summary>
    /// Reads the task data area gridlines flag from the Gantt policy.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Boolean GetDisplayTaskDataAreaGridlines(
      System.Object b)
    {
      return ((IGanttChartPolicy)(b)).DisplayTaskDataAreaGridlines;
    }
    
    /// <summary>
    /// HorizontalTimeLineSelected takes a bool, while VerticalTimeLineSelected, set by the next
    /// helper, takes a HeaderTypeEnum.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetHorizontalTimeLineSelected(
      System.Object b,
      System.Boolean value)
    {
      ((GridLinesCtrl)(b)).HorizontalTimeLineSelected = value;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetVerticalTimeLineSelected(
      System.Object b,
      HeaderTypeEnum value)
    {
      ((GridLinesCtrl)(b)).VerticalTimeLineSelected = value;
    }
    
    /// <summary>
    /// Returns the policy's Header as object; GetHeaderBackgroundColor casts its own argument to
    /// WizHeader.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Object GetHeader(
      System.Object b)
    {
      return ((IGanttChartPolicy)(b)).Header;
    }
    
    /// <summary>
    /// The argument must be a WizHeader instance; anything else throws InvalidCastException.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Object GetHeaderBackgroundColor(
      System.Object b)
    {
      return ((WizHeader)(b)).BackgroundColor;
    }
    
    /// <summary>
    /// RangeStartDate comes back as a 64-bit integer, not a DateTime, while SetAbsoluteRangeEndDate
    /// takes a DateTime.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Int64 GetRangeStartDate(
      System.Object b)
    {
      return ((IAbsoluteDates)(b)).RangeStartDate;
    }
    
    /// <summary>
    /// Subscribes c to OnSelectionChanged; += does not check for duplicates, so adding the same
    /// handler twice makes it run twice per event.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AddSelectionChangedHandler(
      System.Object b,
      System.Object c)
    {
      ((RelativeRangeCtrl)(b)).OnSelectionChanged += ((System.EventHandler)(c));
    }
    
    /// <summary>
    /// Returns Settings.Current as object; GetTimeFormats casts its first argument to Settings.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Object GetCurrentSettings()
    {
      return Settings.Current;
    }
    
    /// <summary>
    /// Returns the combo box's ObjectCollection, the argument GetComboBoxItemCount and
    /// ClearComboBoxItems expect.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Object GetComboBoxItems(
      System.Object b)
    {
      return ((System.Windows.Forms.ComboBox)(b)).Items;
    }
    
    /// <summary>
    /// Counts entries in a ComboBox.ObjectCollection; passing the ComboBox itself throws
    /// InvalidCastException.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Int32 GetComboBoxItemCount(
      System.Object b)
    {
      return ((System.Windows.Forms.ComboBox.ObjectCollection)(b)).Count;
    }
    
    /// <summary>
    /// The cast to ListControl accepts both ComboBox and ListBox; -1 clears the selection, and an
    /// index outside the item range throws ArgumentOutOfRangeException.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetSelectedIndex(
      System.Object b,
      System.Int32 c)
    {
      ((System.Windows.Forms.ListControl)(b)).SelectedIndex = c;
    }
    
    /// <summary>
    /// The same unsubscribe rules as RemoveCheckedChangedHandler apply, here for a ComboBox's
    /// SelectedIndexChanged.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void RemoveSelectedIndexChangedHandler(
      System.Object b,
      System.Object c)
    {
      ((System.Windows.Forms.ComboBox)(b)).SelectedIndexChanged -= ((System.EventHandler)(c));
    }
    
    /// <summary>
    /// Empties the collection from GetComboBoxItems, which also leaves the box with no selected
    /// item.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void ClearComboBoxItems(
      System.Object b)
    {
      ((System.Windows.Forms.ComboBox.ObjectCollection)(b)).Clear();
    }
    
    /// <summary>
    /// Returns null when no item is selected.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Object GetComboBoxSelectedItem(
      System.Object b)
    {
      return ((System.Windows.Forms.ComboBox)(b)).SelectedItem;
    }
    
    /// <summary>
    /// Passes the DatesFormatEnum straight to Settings.GetTimeFormats; the first argument must be a
    /// Settings instance.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Object GetTimeFormats(
      System.Object b,
      DatesFormatEnum c)
    {
      return ((Settings)(b)).GetTimeFormats(c);
    }
    
    /// <summary>
    /// Writes the shading type onto the Gantt policy; GetShadingCtrlType reads the one chosen in a
    /// ShadingCtrl.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetShadingType(
      System.Object b,
      ShadingTypeEnum c)
    {
      ((IGanttChartPolicy)(b)).ShadingType = c;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static ShadingTypeEnum GetShadingCtrlType(
      System.Object b)
    {
      return ((ShadingCtrl)(b)).ShadingType;
    }
    
    /// <summary>
    /// Reads the default Asian font name; SetDefaultAsianFontName writes it back.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Object GetDefaultAsianFontName(
      System.Object b)
    {
      return ((IChartPolicy)(b)).DefaultAsianFontName;
    }
    
    /// <summary>
    /// Returns the index of the first entry matching c exactly, ignoring case, or ListBox.NoMatches
    /// (-1) when none matches; for items "Arial" and "Tahoma", "arial" gives 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Int32 FindListBoxStringExact(
      System.Object b,
      System.Object c)
    {
      return ((System.Windows.Forms.ListBox)(b)).FindStringExact(((System.String)(c)));
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Object GetListBoxItems(
      System.Object b)
    {
      return ((System.Windows.Forms.ListBox)(b)).Items;
    }
    
    /// <summary>
    /// Returns the zero-based index of the first occurrence of c, or -1 if it is absent: "12:30"
    /// with ':' gives 2.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Int32 IndexOfChar(
      System.Object b,
      System.Char c)
    {
      return ((System.String)(b)).IndexOf(c);
    }
    
    /// <summary>
    /// Returns -1 when nothing is selected.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Int32 GetSelectedIndex(
      System.Object b)
    {
      return ((System.Windows.Forms.ListControl)(b)).SelectedIndex;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetIncludeR2(
      System.Object b,
      System.Boolean c)
    {
      ((IRegressionLines)(b)).IncludeR2 = c;
    }
    
    /// <summary>
    /// c is cast to string, so a non-string throws InvalidCastException while null passes through.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetDefaultAsianFontName(
      System.Object b,
      System.Object c)
    {
      ((IChartPolicy)(b)).DefaultAsianFontName = ((System.String)(c));
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetInPreview(
      System.Object b,
      System.Boolean c)
    {
      ((IChartPolicy)(b)).InPreview = c;
    }
    
    /// <summary>
    /// c must be a TabPage; passing a page from the same control's GetTabPages collection makes it
    /// the visible tab.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetSelectedTab(
      System.Object b,
      System.Object c)
    {
      ((System.Windows.Forms.TabControl)(b)).SelectedTab = ((System.Windows.Forms.TabPage)(c));
    }
    
    /// <summary>
    /// Passes the double on unchanged; no clamping to a range happens here.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetBackgroundTransparency(
      System.Object b,
      System.Double c)
    {
      ((IChartPolicy)(b)).BackgroundTransparency = c;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetDisplayTodayLine(
      System.Object b,
      System.Boolean c)
    {
      ((IGanttChartPolicy)(b)).DisplayTodayLine = c;
    }
    
    /// <summary>
    /// c is cast to WizDate before being stored as the date line's Date.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetDateLineDate(
      System.Object b,
      System.Object c)
    {
      ((WizDateLine)(b)).Date = ((WizDate)(c));
    }
    
    /// <summary>
    /// Reads TaskDescriptionSelected from a GridLinesCtrl.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Boolean GetTaskDescriptionSelected(
      System.Object b)
    {
      return ((GridLinesCtrl)(b)).TaskDescriptionSelected;
    }
    
    /// <summary>
    /// Takes a DateTime, unlike the relative range getters, which return Int64.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetAbsoluteRangeEndDate(
      System.Object b,
      System.DateTime value)
    {
      ((AbsoluteRangeCtrl)(b)).EndDate = value;
    }
    
    /// <summary>
    /// StartDate of RelativeRangeCtrl is read as Int64, not as a DateTime.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Int64 GetRelativeRangeStartDate(
      System.Object b)
    {
      return ((RelativeRangeCtrl)(b)).StartDate;
    }
    
    /// <summary>
    /// Reads EndDate, the counterpart of GetRelativeRangeStartDate, also as Int64.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Int64 GetRelativeRangeEndDate(
      System.Object b)
    {
      return ((RelativeRangeCtrl)(b)).EndDate;
    }
}
}
