using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Wizard2004
{
    /// <summary>
    /// The window that shows a chart policy (the main chart and the dialogs' previews). The
    /// chart works in hundredths of a millimetre; the control scales it by the zoom and shifts
    /// it by the scroll offsets. Mouse and arrow keys go to the chart policy in chart
    /// coordinates; the text and font commands go to the selected labels.
    /// </summary>
    public partial class ChartControl : UserControl, IChartView
    {
        private const double MinZoom = 0.1;
        private const double MaxZoom = 4.0;

        private IChartPolicy chartPolicy;
        private double zoomPercentage = 1.0;
        private float offSetX;
        private float offSetY;
        private bool isEnabled = true;
        private int lockCount;
        private readonly ToolTip toolTip = new ToolTip();

        /// <summary>
        /// Set by Invalidate; cleared when the chart has been painted.
        /// </summary>
        public bool invalidated;

        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;
        public event EventHandler ParentDoubleClickEventHandler;

        public ChartControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
        }

        /// <summary>
        /// The chart shown; null shows nothing.
        /// </summary>
        public IChartPolicy ChartPolicy
        {
            get { return chartPolicy; }
            set
            {
                chartPolicy = value;
                InvalidateChart();
            }
        }

        /// <summary>
        /// The chart shown (ChartPolicy).
        /// </summary>
        public IChartPolicy Chart
        {
            get { return ChartPolicy; }
            set { ChartPolicy = value; }
        }

        object IChartView.ChartPolicy
        {
            get { return ChartPolicy; }
            set { ChartPolicy = value as IChartPolicy; }
        }

        /// <summary>
        /// Draws the chart as a thumbnail (no selection marks).
        /// </summary>
        public bool Thumbnail { get; set; }

        public bool ResizeMode { get; set; }

        public bool ShowManualLinkConnectors { get; set; }

        public bool IsEnabled
        {
            get { return isEnabled; }
            set { isEnabled = value; Enabled = value; }
        }

        public MarginsController MarginsController { get; set; }

        public double ZoomPercentage
        {
            get { return zoomPercentage; }
            set { SetZoomPercentage(value); }
        }

        public bool CanZoomIn
        {
            get { return zoomPercentage < MaxZoom; }
        }

        public bool CanZoomOut
        {
            get { return zoomPercentage > MinZoom; }
        }

        public void SetZoomPercentage(double zoomPercent)
        {
            zoomPercentage = Math.Max(MinZoom, Math.Min(MaxZoom, zoomPercent));
            offSetX = Math.Max(MinOffSetX, Math.Min(MaxOffSetX, offSetX));
            offSetY = Math.Max(MinOffSetY, Math.Min(MaxOffSetY, offSetY));
            InvalidateChart();
        }

        /// <summary>
        /// Pixels per chart unit at the current zoom.
        /// </summary>
        private float Scale
        {
            get { return (float)(Conv.worldConst / 2540.0 * zoomPercentage); }
        }

        /// <summary>
        /// The chart's size in pixels at the current zoom.
        /// </summary>
        private SizeF ContentSize
        {
            get
            {
                if (chartPolicy == null)
                    return SizeF.Empty;
                SizeF size = chartPolicy.Size;
                return new SizeF(size.Width * Scale, size.Height * Scale);
            }
        }

        public float ContentHeight
        {
            get { return ContentSize.Height; }
        }

        public float MinOffSetX
        {
            get { return Math.Min(0f, ClientSize.Width - ContentSize.Width); }
        }

        public float MaxOffSetX
        {
            get { return Math.Max(0f, (ClientSize.Width - ContentSize.Width) / 2f); }
        }

        public float MinOffSetY
        {
            get { return Math.Min(0f, ClientSize.Height - ContentSize.Height); }
        }

        public float MaxOffSetY
        {
            get { return Math.Max(0f, (ClientSize.Height - ContentSize.Height) / 2f); }
        }

        public float OffSetX
        {
            get { return offSetX; }
        }

        public float OffSetY
        {
            get { return offSetY; }
        }

        /// <summary>
        /// Scrolls to the given fraction (0 to 1) of the horizontal scroll range.
        /// </summary>
        public void ScrollX(float rangeFraction)
        {
            offSetX = MaxOffSetX - (MaxOffSetX - MinOffSetX) * Math.Max(0f, Math.Min(1f, rangeFraction));
            InvalidateChart();
        }

        public void ScrollX(double rangeFraction)
        {
            ScrollX((float)rangeFraction);
        }

        public void ScrollY(float rangeFraction)
        {
            offSetY = MaxOffSetY - (MaxOffSetY - MinOffSetY) * Math.Max(0f, Math.Min(1f, rangeFraction));
            InvalidateChart();
        }

        public void ScrollY(double rangeFraction)
        {
            ScrollY((float)rangeFraction);
        }

        public SizeF ControlSize
        {
            get { return new SizeF(ClientSize.Width / Scale, ClientSize.Height / Scale); }
        }

        public void InvalidateChart()
        {
            invalidated = true;
            if (lockCount == 0)
                Invalidate();
        }

        public void InvalidateRectangleF(RectangleF rectF)
        {
            InvalidateChart();
        }

        /// <summary>
        /// Stops repainting until the chart is next invalidated with the lock released
        /// (HandleResize or a new chart policy releases it).
        /// </summary>
        public void LockUpdate()
        {
            lockCount++;
        }

        public void HandleResize(object sender, EventArgs e)
        {
            lockCount = 0;
            SetZoomPercentage(zoomPercentage);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            invalidated = false;
            if (chartPolicy == null)
                return;
            GraphicsState state = e.Graphics.Save();
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.TranslateTransform(offSetX, offSetY);
            // The chart draws into pixels itself (WizDrawingUtilities turns its units into pixels
            // on a display graphics), so only the zoom is applied here.
            e.Graphics.ScaleTransform((float)zoomPercentage, (float)zoomPercentage);
            chartPolicy.Draw(e.Graphics, Thumbnail);
            e.Graphics.Restore(state);
        }

        public void SetCursor(MGCursor cursor)
        {
            Cursor = cursor == MGCursor.NotSet ? Cursors.Default : Cursors.Hand;
        }

        public void SetToolTip(string text)
        {
            toolTip.SetToolTip(this, text);
        }

        public void ClearMarginSelection()
        {
            InvalidateChart();
        }

        /// <summary>
        /// The mouse position in chart coordinates.
        /// </summary>
        public PointF GetChartMousePosition()
        {
            return ToChart(PointToClient(MousePosition));
        }

        private PointF ToChart(Point client)
        {
            return new PointF((client.X - offSetX) / Scale, (client.Y - offSetY) / Scale);
        }

        private static MGMouseButtons ToMGButtons(MouseButtons buttons)
        {
            MGMouseButtons result = MGMouseButtons.None;
            if ((buttons & MouseButtons.Left) != 0) result |= MGMouseButtons.Left;
            if ((buttons & MouseButtons.Right) != 0) result |= MGMouseButtons.Right;
            if ((buttons & MouseButtons.Middle) != 0) result |= MGMouseButtons.Middle;
            return result;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (chartPolicy == null || Thumbnail || !isEnabled)
                return;
            chartPolicy.ChartMouseDown(ToChart(e.Location), ToMGButtons(e.Button));
            InvalidateChart();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (chartPolicy == null || Thumbnail || !isEnabled)
                return;
            chartPolicy.ChartMouseMove(ToChart(e.Location), ToMGButtons(e.Button));
            if (e.Button != MouseButtons.None)
                InvalidateChart();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (chartPolicy == null || Thumbnail || !isEnabled)
                return;
            chartPolicy.ChartMouseUp(ToChart(e.Location), ToMGButtons(e.Button));
            InvalidateChart();
            OnSelectedObjectChanged(null);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            ParentDoubleClickEventHandler?.Invoke(this, e);
        }

        public void OnSelectedObjectChanged(object obj)
        {
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs { SelectedObject = obj });
        }

        public Key GetModifierKeys()
        {
            Key key = Key.None;
            if ((ModifierKeys & Keys.Control) != 0) key |= Key.Ctrl;
            if ((ModifierKeys & Keys.Shift) != 0) key |= Key.Shift;
            if ((ModifierKeys & Keys.Alt) != 0) key |= Key.Alt;
            return key;
        }

        public void DeselectAll()
        {
            if (chartPolicy != null)
                chartPolicy.DeselectAll();
            InvalidateChart();
        }

        #region Label editing

        private IWizLabel editedLabel;

        /// <summary>
        /// Puts the (first) selected label into in-place editing.
        /// </summary>
        public void OpenLabelEditor(int selectionAt = -1)
        {
            if (LabelManager.SelectedLabels.Count > 0)
                OpenLabelEditor((IWizLabel)LabelManager.SelectedLabels[0], selectionAt);
        }

        public void OpenLabelEditor(IWizLabel label, int selectionAt = -1)
        {
            FinishInPlaceEdit();
            WizLabel wizLabel = label as WizLabel;
            if (wizLabel == null)
                return;
            editedLabel = label;
            wizLabel.EditMode = true;
            if (selectionAt >= 0)
                wizLabel.SelectionStart = selectionAt;
            InvalidateChart();
        }

        public bool IsInLabelEditMode
        {
            get { return editedLabel != null; }
        }

        public void FinishInPlaceEdit()
        {
            WizLabel wizLabel = editedLabel as WizLabel;
            editedLabel = null;
            if (wizLabel != null)
                wizLabel.EditMode = false;
            InvalidateChart();
        }

        /// <summary>
        /// The keyboard layout follows the edited text; the system's current one is kept.
        /// </summary>
        public void SetInputLanguage()
        {
        }

        public void TextCopy()
        {
            string text = SelectedText();
            if (!string.IsNullOrEmpty(text))
                Clipboard.SetText(text);
        }

        public void TextCut()
        {
            TextCopy();
            TextDelete();
        }

        public void TextPaste()
        {
            IWizLabel label = editedLabel;
            if (label != null && Clipboard.ContainsText())
                label.Text = label.Text + Clipboard.GetText();
            InvalidateChart();
        }

        public void TextDelete()
        {
            IWizLabel label = editedLabel;
            if (label != null)
                label.Text = string.Empty;
            InvalidateChart();
        }

        public void TextSelectAll()
        {
            if (editedLabel == null)
                chartPolicy?.SelectAllVisibleLabels();
            InvalidateChart();
        }

        private string SelectedText()
        {
            if (editedLabel != null)
                return editedLabel.Text;
            return LabelManager.SelectedLabels.Count > 0 ? ((IWizLabel)LabelManager.SelectedLabels[0]).Text : null;
        }

        #endregion

        #region Fonts and alignment of the selected labels and of the legend

        public void BoldSelectedLabels(bool add) { chartPolicy?.BoldSelectedLabels(add); InvalidateChart(); }
        public void ItalicSelectedLabels(bool add) { chartPolicy?.ItalicSelectedLabels(add); InvalidateChart(); }
        public void UnderlineSelectedLabels(bool add) { chartPolicy?.UnderlineSelectedLabels(add); InvalidateChart(); }
        public void IncreaseFontSelectedLabels() { chartPolicy?.IncreaseFontSelectedLabels(); InvalidateChart(); }
        public void DecreaseFontSelectedLabels() { chartPolicy?.DecreaseFontSelectedLabels(); InvalidateChart(); }
        public void SetSelectedLabelsAlignment(TextAlignment alignment) { chartPolicy?.SetSelectedLabelsAlignment(alignment); InvalidateChart(); }

        public void SetFontSize(float fontSize)
        {
            foreach (IWizLabel label in LabelManager.SelectedLabels)
                label.SetFontSize(fontSize);
            chartPolicy?.RecalculateChart();
            InvalidateChart();
        }

        public void SetFontName(string fontName)
        {
            foreach (IWizLabel label in LabelManager.SelectedLabels)
                label.SetFontFamily(fontName);
            chartPolicy?.RecalculateChart();
            InvalidateChart();
        }

        public void SetAsianFontName(string fontName)
        {
            foreach (IWizLabel label in LabelManager.SelectedLabels)
                label.SetCJKVFontFamily(fontName);
            chartPolicy?.RecalculateChart();
            InvalidateChart();
        }

        private Legend ChartLegend
        {
            get { return (chartPolicy as ILegend)?.Legend; }
        }

        /// <summary>
        /// The legend commands select the legend's labels and apply the selected-label command.
        /// </summary>
        private void ForLegendLabels(Action apply)
        {
            Legend legend = ChartLegend;
            if (legend == null || chartPolicy == null)
                return;
            LabelManager.ClearAllSelectedLabels();
            foreach (Legend.LegendItem item in legend.GetLegendItems())
                LabelManager.SelectLabel(item.Label, true);
            apply();
            LabelManager.ClearAllSelectedLabels();
            chartPolicy.RecalculateChart();
            InvalidateChart();
        }

        public void BoldLegendLabels(bool add) { ForLegendLabels(() => chartPolicy.BoldSelectedLabels(add)); }
        public void ItalicLegendLabels(bool add) { ForLegendLabels(() => chartPolicy.ItalicSelectedLabels(add)); }
        public void UnderLineLegendLabels(bool add) { ForLegendLabels(() => chartPolicy.UnderlineSelectedLabels(add)); }
        public void IncreaseFontLegendLabels() { ForLegendLabels(() => chartPolicy.IncreaseFontSelectedLabels()); }
        public void DecreaseFontLegendLabels() { ForLegendLabels(() => chartPolicy.DecreaseFontSelectedLabels()); }
        public void SetLegendFontSize(float fontSize) { ForLegendLabels(() => SetFontSize(fontSize)); }
        public void SetLegendFontName(string fontName) { ForLegendLabels(() => SetFontName(fontName)); }
        public void SetLegendAsianFontName(string fontName) { ForLegendLabels(() => SetAsianFontName(fontName)); }

        /// <summary>
        /// The legend's own settings: set on the chart's legend, then the chart is laid out again.
        /// </summary>
        private void ForLegend(Action<Legend> set)
        {
            Legend legend = ChartLegend;
            if (legend == null) return;
            set(legend);
            chartPolicy.RecalculateChart();
            InvalidateChart();
        }

        public void setLegendHAlignment(LegendItemsHAlignment alignment) { ForLegend(l => l.LegendItemsHAlignment = alignment); }
        public void setLegendVAlignment(LegendItemsVAlignment alignment) { ForLegend(l => l.LegendItemsVAlignment = alignment); }
        public void setLegendDisplayOrder(LegendDisplayOrder order) { ForLegend(l => l.DisplayOrder = order); }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
