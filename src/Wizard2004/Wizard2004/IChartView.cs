/*
 * Abstracts the control that shows a chart. It holds the chart policy as a plain object and
 * invalidates all or part of the drawing. It sets the cursor and tooltip and reports zoom,
 * offsets, size, window handle and modifier keys. It also opens and finishes in-place label
 * editing.
 */
using System;
using System.Drawing;
namespace Wizard2004
{
    public interface IChartView : IDisposable
    {
        object ChartPolicy { get; set; }
        void InvalidateChart();
        bool IsEnabled { get; set; }
        void InvalidateRectangleF(RectangleF rectF);
        void SetCursor(MGCursor cursor);
        void SetToolTip(string text);
        double ZoomPercentage { get; set; }
        float OffSetX { get; }
        float OffSetY { get; }
        SizeF ControlSize { get; }
        IntPtr Handle { get; }
        bool ResizeMode { get; set; }
        void ClearMarginSelection();
        PointF GetChartMousePosition();
        /// <summary>
        /// Both overloads default selectionAt to -1.
        /// </summary>
        void OpenLabelEditor(int selectionAt = -1);
        void OpenLabelEditor(IWizLabel label, int selectionAt = -1);
        bool IsInLabelEditMode { get; }
        void FinishInPlaceEdit();
        void OnSelectedObjectChanged(object obj);
        Key GetModifierKeys();
        bool ShowManualLinkConnectors { get; set; }
    }
}
