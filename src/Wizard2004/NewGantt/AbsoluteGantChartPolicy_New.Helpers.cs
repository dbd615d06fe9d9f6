/*
 * Static helpers, each forwarding a single call, property read or property write to the object
 * passed in or to a static member elsewhere in the program. They keep no state and do not depend
 * on each other, so they can be called in any order. Many of them return object even when the
 * wrapped member has a more specific type, so callers must cast the result before using it. The
 * inputs are not checked, so a null argument fails at the wrapped member access rather than here.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace NewGantt {
    public partial class AbsoluteGantChartPolicy_New : Wizard2004.IFitTestParameters, Wizard2004.IChartPolicyBase, IStyleController, ICloneable, Wizard2004.IFitTestParametersLabelsChanged {

        /// <summary>
        /// Reads the timelines column frame straight from the layout; the value reflects whatever
        /// the layout currently holds, so read it again after the layout changes.
        /// </summary>
        internal static ColumnFrame GetTimelinesColumnFrame(GanttChartLayout layout) {
            return layout.TimelinesColumnFrame;
        }

        internal static PointF GetBottomLeft(RectangleF r) {
            return Ext.BottomLeft(r);
        }

        internal static RectangleF GetDrawableArea(GanttChartLayout layout) {
            return layout.DrawableArea;
        }

        /// <summary>
        /// Calls Dispose directly, so a null argument throws NullReferenceException here. Whether a
        /// second call on the same object is harmless depends on that object's own Dispose.
        /// </summary>
        internal static void DisposeObject(IDisposable disposable) {
            disposable.Dispose();
        }

        /// <summary>
        /// The result is typed as object, so callers cast it to the type they expect.
        /// </summary>
        internal static object GetPadPen(StyleController controller) {
            return controller.GetPadPen();
        }

        internal static float GetDayLength(TimelinesHeader header) {
            return header.DayLength;
        }

        internal static RectangleF GetBottomHandle(RectangleF rect, float halfSize) {
            return Ext.BottomHandle(rect, halfSize);
        }

        /// <summary>
        /// The mode stays set on this Graphics for every later draw call until it is set again, so
        /// code that switches it for one shape has to restore the earlier value itself.
        /// </summary>
        internal static void SetSmoothingMode(Graphics graphics, SmoothingMode mode) {
            graphics.SmoothingMode = mode;
        }

        internal static void FillEllipse(Graphics graphics, Brush brush, RectangleF rect) {
            Wizard2004.WizDrawingUtilities.FillEllipse(graphics, brush, rect);
        }

        /// <summary>
        /// GraphicsPath.Clone returns a separate path typed as object. The caller casts it and owns
        /// it, and must dispose it as well as the original.
        /// </summary>
        internal static object ClonePath(GraphicsPath path) {
            return path.Clone();
        }

        /// <summary>
        /// Widen replaces the path's own figures in place with the outline the pen would trace. Run
        /// it on a copy from ClonePath when the original shape is still needed afterwards.
        /// </summary>
        internal static void WidenPath(GraphicsPath path, Pen pen) {
            path.Widen(pen);
        }

        /// <summary>
        /// Resolves a runtime type handle to its Type, the same Type that typeof gives for that
        /// type.
        /// </summary>
        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle) {
            return Type.GetTypeFromHandle(handle);
        }

        internal static object GetMilestoneResource() {
            return Wizard2004.Resources.Milestone;
        }

        internal static object GetTimelineResource() {
            return Wizard2004.Resources.Timeline;
        }

        /// <summary>
        /// The lookup is done entirely by the resource manager, and the result comes back as object
        /// for the caller to cast.
        /// </summary>
        internal static object GetResourceString(string name) {
            return Wizard2004.WizardResourceManager.String(name);
        }

        internal static void EnsureMinLevel(Task task, int minLevel) {
            task.EnsureMinLevel(minLevel);
        }

        internal static object GetParentTask(Task task) {
            return task.ParentTask;
        }

        internal static object GetHeaderRow(TimelinesHeader header, IntervalType index) {
            return header[index];
        }

        internal static object AddDateLine(TimelinesArea area, DateTime date) {
            return area.AddDateLine(date);
        }

        internal static void SetFirstBulletedLevel(StyleController controller, int value) {
            controller.FirstBulletedLevel = value;
        }

        internal static void SetLayoutSize(GanttChartLayout layout, SizeF value) {
            layout.Size = value;
        }

        internal static void SetTaskLevel1(GanttChartLayout layout, double value) {
            layout.TaskLevel1 = value;
        }

        /// <summary>
        /// DateTime.Today is the current local date at midnight with Kind set to Local. Two calls
        /// made either side of midnight return different days.
        /// </summary>
        internal static DateTime GetToday() {
            return DateTime.Today;
        }

        /// <summary>
        /// Assigns the header's date range; any recalculation that follows is up to the header's
        /// property setter.
        /// </summary>
        internal static void SetHeaderRange(TimelinesHeader header, DateRange value) {
            header.Range = value;
        }

        internal static void SetRowVisible(TimelinesHeaderRow row, bool value) {
            row.Visible = value;
        }

        /// <summary>
        /// Reads the decrement through the interface, so any implementer can be passed, including
        /// this class itself.
        /// </summary>
        internal static int GetFitTestFontSizeDecrement(Wizard2004.IFitTestParameters parameters) {
            return parameters.FitTestFontSizeDecrement;
        }

        internal static double GetQuotient(Wizard2004.FitTestParameters parameters) {
            return parameters.Quotient;
        }

        internal static int GetHeaderFontSize(StyleController controller) {
            return controller.HeaderFontSize;
        }

        internal static void AddRowItem(TimelineRow row, ITimelineRowItem item) {
            row.Add(item);
        }

        internal static object GetInstallationPath(Wizard2004.Settings settings) {
            return settings.InstallationPath;
        }

        internal static object GetCurrentSettings() {
            return Wizard2004.Settings.Current;
        }

        internal static void ResetCustomColors(ChartAppearances appearances) {
            appearances.ResetCustomColors();
        }

        internal static object GetTemplate(Wizard2004.Presentation presentation) {
            return presentation.Template;
        }

        internal static TextToShow GetTextToShow(IShowDateText item) {
            return item.TextToShow;
        }

        internal static object GetRectAppearance(SelectableRectWithLabel rect) {
            return rect.Appearance;
        }

        internal static void SetLineMarkersWeight(TimelineAppearance appearance, float value) {
            appearance.LineMarkersWeight = value;
        }

        internal static DateRange GetRowRange(TimelinesHeaderRow row) {
            return row.Range;
        }

        /// <summary>
        /// Passes both the item and the offset through unchanged; how the offset is interpreted is
        /// up to TimelinesArea.GetItem.
        /// </summary>
        internal static object GetAreaItem(TimelinesArea area, ITimeLinesAreaItem item, int offset) {
            return area.GetItem(item, offset);
        }

        internal static int GetTaskCount(TaskParentedCollection<Task> tasks) {
            return tasks.Count;
        }

        internal static object GetLabelParent(Wizard2004.WizLabel label) {
            return label.Parent;
        }

        internal static void SetLabelText(Wizard2004.IWizLabel label, string text) {
            label.Text = text;
        }

        internal static object GetDatelineLine(DatelineAppearance appearance) {
            return appearance.Line;
        }

        internal static object GetItemAppearance(IAppearance item) {
            return item.Appearance;
        }

        internal static void SetShadingOnTheFront(DateShading shading, bool value) {
            shading.OnTheFront = value;
        }

        internal static void SetLabelFontFamily(Wizard2004.IWizLabel label, string fontFamily) {
            label.SetFontFamily(fontFamily);
        }

        internal static int GetTaskLevel(Task task) {
            return task.Level;
        }

        /// <summary>
        /// Returns false once the enumerator has moved past the last element. It must return true
        /// before Current is read.
        /// </summary>
        internal static bool MoveNext(IEnumerator enumerator) {
            return enumerator.MoveNext();
        }

        internal static DateTime GetNextInterval(TimelinesHeaderRow row, DateTime dt, int offset) {
            return row.GetNextInterval(dt, offset);
        }

        /// <summary>
        /// DateTime comparison looks only at ticks and ignores Kind. For example, 10:00 Local and
        /// 10:00 Utc on the same day count as equal here, so the result is true.
        /// </summary>
        internal static bool IsEarlierOrSame(DateTime first, DateTime second) {
            return first <= second;
        }

        internal static void SetRowRange(TimelinesHeaderRow row, DateRange value) {
            row.Range = value;
        }

        internal static bool IsDateRangeManual(TimelinesHeader header) {
            return header.DateRangeIsManual;
        }

        internal static object AddNewTimeRowAfter(Task task, TimelineRow row) {
            return task.AddNewTimeRowAfter(row);
        }

        internal static RectangleF GetLabelRect(Wizard2004.WizLabel label) {
            return label.LabelRect;
        }

        internal static object GetCapturedLine(GanttChartLayout layout) {
            return layout.CapturedLine;
        }

        internal static void SetToolTipText(Wizard2004.HoverResult result, string text) {
            result.ToolTipText = text;
        }

        /// <summary>
        /// Compares ticks only, as in IsEarlierOrSame, so two values that differ only in Kind are
        /// not reported as different.
        /// </summary>
        internal static bool AreDifferent(DateTime first, DateTime second) {
            return first != second;
        }

        internal static object GetToolTipText(Wizard2004.HoverResult result) {
            return result.ToolTipText;
        }

        internal static object GetToResource() {
            return Wizard2004.Resources._to;
        }

        internal static DateRange GetDraggableRange(IDraggable draggable) {
            return draggable.Range;
        }

        internal static bool CanMoveRange(IDraggable draggable) {
            return draggable.CanMoveRange;
        }

        internal static bool IsInEditMode(Wizard2004.WizLabel label) {
            return label.EditMode;
        }

        /// <summary>
        /// The quarter calculation itself is done in Ext.FirstDayOfQuarter; this method only
        /// forwards the date.
        /// </summary>
        internal static DateTime GetFirstDayOfQuarter(DateTime dt) {
            return Ext.FirstDayOfQuarter(dt);
        }

        /// <summary>
        /// Equality again compares ticks and ignores Kind.
        /// </summary>
        internal static bool AreEqual(DateTime first, DateTime second) {
            return first == second;
        }

        internal static bool CanResizeVertically(IDraggable draggable) {
            return draggable.CanResizeVertically;
        }

        internal static int GetHeightExtension(IVerticalResizable resizable) {
            return resizable.HeightExtension;
        }

        internal static bool CanResizeDates(IDraggable draggable) {
            return draggable.CanResizeDates;
        }

        /// <summary>
        /// The point is handed to the draggable, which decides for itself what counts as its left
        /// edge.
        /// </summary>
        internal static bool IsOverLeftEdge(IDraggable draggable, PointF pt) {
            return draggable.OverLeftEdge(pt);
        }

        /// <summary>
        /// string.Concat treats a null argument as an empty string and never returns null. For
        /// example, Concat(null, "x") gives "x".
        /// </summary>
        internal static string Concat(string first, string second) {
            return string.Concat(first, second);
        }

        /// <summary>
        /// Same null handling as the two-argument form: Concat("a", null, "c") gives "ac".
        /// </summary>
        internal static string Concat(string first, string second, string third) {
            return string.Concat(first, second, third);
        }

        internal static object GetParentRow(ITLRowParented item) {
            return item.ParentRow;
        }

        /// <summary>
        /// Count is the number of rows currently in the list, so it is 0 for an empty list.
        /// </summary>
        internal static int GetRowCount(List<TimelineRow> rows) {
            return rows.Count;
        }

        internal static RectangleF GetRect(SelectableRect rect) {
            return rect.Rect;
        }

        /// <summary>
        /// Forwards to Ext.UpdateLabelColor; any change to the label's colour happens there, based
        /// on the given appearance.
        /// </summary>
        internal static void UpdateLabelColor(Wizard2004.IWizLabel label, Appearance appearance) {
            Ext.UpdateLabelColor(label, appearance);
        }
    }
}
