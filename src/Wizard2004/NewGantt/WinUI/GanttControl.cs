/*
 * Hosts a Gantt chart whose drawing and hit-testing belong to a chart policy held by a
 * GanttController, and turns mouse, keyboard and drag-and-drop input into calls on that policy.
 * Each paint rebuilds the page-to-pixel ratio, the fit-to-control scale and the zoom translation,
 * and the client/logic conversions reuse those fields, so pointer coordinates follow the most
 * recent paint. Mouse down, move and up share state fields that drive selection, lasso selection,
 * label dragging, Alt-drag timeline drawing and drag-and-drop. In-place label editing runs through
 * a child InplaceEditCtrl_Gantt that OpenLabelEditor creates and FinishInPlaceEdit tears down.
 * SetZoomPercentage and ScrollX/ScrollY move the visible window across the chart.
 */
using DevExpress.XtraEditors;
using SYROREL.Utils.Debugging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using Wizard2004;
using Wizard2004.Controls;

namespace NewGantt.WinUI
{
    public class GanttControl : UserControl, IGetChartAsIFitTestParametersLabelsChanged, IChartView
    {
        /// <summary>
        /// Raised after edits that change chart content: a finished in-place edit, an added
        /// timeline, a mouse-up the policy reports as a change, or labels moved by dragging.
        /// </summary>
        public event EventHandler<EventArgs> ChartChanged;
        /// <summary>
        /// Raises ChartChanged with this control as sender and does nothing when there are no
        /// subscribers.
        /// </summary>
        protected void OnChartChanged()
        {
            if (ChartChanged != null)
            {
                //invoke Wizard changed event handler
                ChartChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Assigned in the constructor, and every chartPolicy read or write in this class goes
        /// through it.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GanttController CPController { get; protected set; }

        #region IChartProvider (Common for all WinUI applications)
        /// <summary>
        /// Writing stores the policy in the controller and invalidates so the new chart gets
        /// painted. Painting and the selection getters test it for null; the mouse, keyboard and
        /// zoom handlers expect a policy to be assigned already.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected AbsoluteGantChartPolicy_New chartPolicy { get { return CPController.ChartPolicy; } set { CPController.ChartPolicy = value; Invalidate(); } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object ChartPolicy
        {
            get { return chartPolicy; }
            // A value that is not an AbsoluteGantChartPolicy_New, null included, is ignored, so
            // the previous policy stays in place.
            set
            {
                if (!(value is AbsoluteGantChartPolicy_New))
                    return;
                chartPolicy = value as AbsoluteGantChartPolicy_New;
            }
        }
        /// <summary>
        /// This getter and the two below return null while no chart policy is assigned, instead of
        /// throwing.
        /// </summary>
        public Wizard2004.IHSelectable FirstSelectedObject
        {
            get { return chartPolicy != null ? chartPolicy.FirstSelectedObject : null; }
        }
        public List<Wizard2004.IHSelectable> SelectedObjects
        {
            get { return chartPolicy != null ? chartPolicy.SelectedObjects : null; }
        }
        public Wizard2004.IHSelectable HighlightedObject
        {
            get { return chartPolicy != null ? chartPolicy.HighlightedObject : null; }
        }
        /// <summary>
        /// Logical chart coordinate of the last mouse press, set in OnMouseDown and also returned
        /// by the parameterless GetChartMousePosition.
        /// </summary>
        public PointF MouseClickLocation { get; protected set; }

        /// <summary>
        /// Non-null while an Alt+left drag draws a new timeline. It holds the logical start point,
        /// and MovingPoint holds the current end. OnPaint draws a horizontal preview from the start
        /// point to MovingPoint.X at the start point's Y.
        /// </summary>
        public PointF? StartDrawTimeline { get; protected set; }
        public PointF MovingPoint { get; protected set; }

        #endregion
        #region IFitTestParametersLabelsChanged

        /// <summary>
        /// Returns the chart policy itself, typed as IFitTestParametersLabelsChanged.
        /// </summary>
        public IFitTestParametersLabelsChanged ChartAsIFitTestParametersLabelsChanged { get { return chartPolicy; } }

        #endregion

        #region IChartControl members

        /// <summary>
        /// The controller is created before InitializeComponent, so the selection-change
        /// subscription exists before the control is set up. The handler repaints only when the
        /// sender is an IHSelectable, but it re-raises this control's SelectedObjectChanged in
        /// every case, passing null when the sender is some other type.
        /// </summary>
        public GanttControl()
        {
            CPController = new GanttController();
            CPController.SelectedObjectChanged += (sender, e) =>
            {
                var selected = sender as IHSelectable;
                Invalidate(selected);
                OnSelectedObjectChaged(selected);
            };
            InitializeComponent();
            ResizeMode = false;
            // The zoom table holds multiplication factors, not percentages. Level 0 is 1.0, so the
            // control starts unzoomed, and ZoomPercentage stores one of these factors.
            this.zoomLevels = new float[6] { 1.0f, 1.5f, 2.0f, 3.0f, 4.0f, 5.0f };
            this.currentZoomLevel = 0;
            this.zoomPercentage = this.zoomLevels[this.currentZoomLevel];
        }
        /// <summary>
        /// The selected object, which may be null, goes out as the event sender in place of this
        /// control.
        /// </summary>
        protected void OnSelectedObjectChaged(IHSelectable currentSelection)
        {
            if (SelectedObjectChanged != null)
            {
                SelectedObjectChanged(currentSelection, new EventArgs());
            }
        }
        
        /// <summary>
        /// Sets the flag that DoMouseMove checks to force an immediate Update when anything asked
        /// for a repaint. OnPaint clears it again.
        /// </summary>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            invalidated = true;
            base.OnInvalidated(e);
        }

        /// <summary>
        /// The control size is converted before it is compared, so a call with an unchanged size
        /// does no recalculation and no repaint.
        /// </summary>
        public void ResizeChart()
        {
            // Resize chart to fit in client area.
            if (chartPolicy != null)
            {
                SizeF szNewChart = Conv.ToHiMetrics(Size);
                if (chartPolicy.Layout.Size != szNewChart)
                {
                    // Resize chart.
                    chartPolicy.Layout.Size = szNewChart;
                    // Redraw and invalidate.
                    chartPolicy.RecalculateChart();
                    Invalidate();
                }
            }
        }
        #endregion

        /// <summary>
        /// Order matters. The transform is set first so that everything after it draws in logical
        /// chart units. The chart comes next, then the captured margin line, then the layout frame
        /// in ResizeMode, and the timeline preview and lasso overlays go on top. The 0.01 pen width
        /// is in logical units and is scaled by the transform.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            invalidated = false;
            if (chartPolicy != null)
            {
                Graphics g = e.Graphics;
                TransformGraphics(g);
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                chartPolicy.Draw(g, false);
                if (chartPolicy.Layout.CapturedLine != null)
                    chartPolicy.Layout.CapturedLine.Draw(g);
                if (ResizeMode)
                    chartPolicy.Layout.Draw(g);

                // Calling Invalidate from inside the paint keeps repaints coming while the preview
                // is active, so the line tracks MovingPoint until DoMouseMove or DoMouseUp clears
                // StartDrawTimeline.
                if (StartDrawTimeline != null)
                {
                    using (Pen pen = new Pen(Color.Red, 0.01f))
                    {
                        PointF EndPoint = new PointF(MovingPoint.X, StartDrawTimeline.Value.Y);
                        WizDrawingUtilities.DrawLine(g, pen, StartDrawTimeline.Value, EndPoint, false);
                        Invalidate();
                    }

                }

                if (Lasso)
                {
                    using (Pen pen = new Pen(Color.Red, 0.01f))
                        WizDrawingUtilities.DrawRectangle(g, pen, LassoRect, false);
                }
            }
        }

        /// <summary>
        /// Ratio from page units to device pixels. It is recomputed on each paint and used by all
        /// four client/logic conversion methods.
        /// </summary>
        private float pageToDevice;
        /// <summary>
        /// Copies the page unit and scale from the shared metafile graphics, so screen drawing uses
        /// the same units as layout and printing. It then picks scaleFactor to fit the chart into
        /// the control along its constraining side, and applies the zoom translation and scale.
        /// Both Graphics objects are locked while the shared one is read.
        /// </summary>
        private void TransformGraphics(Graphics g)
        {
            lock (g)
            {
                lock (Session.MetafileGraphics.Graphics)
                {
                    //check if the g page unit is the same as MetaFileGraphics
                    //used by layout and print manager. If its not the same then
                    //it may be an export - in which case we need to change the pen
                    //width to page width for it to translate correctly to vector graphics
                    //in emf
                    g.PageUnit = Session.MetafileGraphics.Graphics.PageUnit;
                    g.PageScale = Session.MetafileGraphics.Graphics.PageScale;
                    if (Session.MetafileGraphics.Graphics.PageUnit == GraphicsUnit.Document)
                    {
                        // Document units are 1/300 inch, so at 96 DPI this gives 96 / 300 = 0.32
                        // pixels per page unit.
                        pageToDevice = g.DpiX / 300f;
                    }
                    else if (Session.MetafileGraphics.Graphics.PageUnit == GraphicsUnit.Millimeter)
                    {
                        // At 96 DPI this gives 96 / 2540 ≈ 0.0378.
                        pageToDevice = g.DpiX / (100 * 25.4f);
                    }
                    else
                    {
                        // Any other page unit stops the paint, so the shared metafile graphics
                        // must be in Document or Millimeter units before this control draws.
                        throw new SystemException("Unknown Page Unit in Draw.");
                    }
                    //set up up the graphics transformation so it can be zoomed in and out
                    //active UI control can be zoomed to a certain factor
                    SizeF chartSize = chartPolicy.Layout.Size;
                    // If the control is proportionally narrower than the chart, width limits the
                    // fit, otherwise height does. For example, an 800×400 control has a ratio of
                    // 2.0; against an AspectRatio of 3.0 that is smaller, so scaleFactor = 800 /
                    // (chart width × pageToDevice).
                    if (((float)Size.Width) / ((float)Size.Height) < chartPolicy.AspectRatio)
                    {
                        scaleFactor = Size.Width / (chartSize.Width * pageToDevice);
                    }
                    else
                    {
                        scaleFactor = Size.Height / (chartSize.Height * pageToDevice);
                    }
                }
                //calculate zoom offsetX and offsetY
                //offset based on calculations done in LogicToClientX
                //in WizWinUIPanel
                zoomOffsetX = -this.offSetX;
                zoomOffsetY = -this.offSetY;

                this.zoomOffsetX = this.zoomOffsetX * this.zoomLevels[this.currentZoomLevel]
                    * this.scaleFactor;
                this.zoomOffsetY = this.zoomOffsetY * this.zoomLevels[this.currentZoomLevel]
                    * this.scaleFactor;

                // Resetting first keeps transforms from piling up across paints. With the default
                // prepend order, points are scaled first and then translated, which is why the
                // offsets were already multiplied by zoom × scale.
                g.ResetTransform();
                g.TranslateTransform(zoomOffsetX, zoomOffsetY);

                g.ScaleTransform(zoomLevels[currentZoomLevel] * scaleFactor, zoomLevels[currentZoomLevel] * scaleFactor);
            }
        }

        /// <summary>
        /// Repaints the whole control, not just the object's area, and only when an object is
        /// given.
        /// </summary>
        protected void Invalidate(IHSelectable obj)
        {
            if (obj != null)
                Invalidate();
        }

        /// <summary>
        /// The tooltip is reset only when the hovered sender differs from the one kept in
        /// toolTip.Tag, so moving over the same object does not restart it. An empty title leaves
        /// the previous title in place. Without tooltip text, the title, text and Tag are all
        /// cleared. The cursor is left alone while AllowDrop is set during a drag.
        /// </summary>
        protected void ProcessHV(HoverResult hv)
        {
            if (hv != null && !string.IsNullOrEmpty(hv.ToolTipText))
            {
                if (toolTip.Tag == null || !toolTip.Tag.Equals(hv.Sender))
                {
                    toolTip.SetToolTip(this, hv.ToolTipText);
                    if (!string.IsNullOrEmpty(hv.ToolTipTitle))
                    {
                        toolTip.ToolTipTitle = hv.ToolTipTitle;
                    }
                    toolTip.Tag = hv.Sender;
                    if (hv.Sender == null)
                    {
                        //HACK: existing 'old' tooltip controll behind (to the left of) resource assignment list
                        toolTip.Active = true;
                    }
                }
            }
            else
            {
                toolTip.ToolTipTitle = "";
                toolTip.SetToolTip(this, "");
                toolTip.Tag = null;
            }
            if (!this.AllowDrop)
            {
                if (hv != null && hv.Cursor != MGCursor.NotSet)
                {
                    this.Cursor = Ext3.GetCursor(hv.Cursor);
                }
                else
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// A Task gets the localized task caption, a period and the task text. Any other object
        /// gets its runtime type name.
        /// </summary>
        protected HoverResult GetToolTipFor(object obj)
        {
            HoverResult res = new HoverResult(obj);
            if (obj is Task)
            {
                Task task = obj as Task;
                res.ToolTipText = String.Format("{0}. {1}", Resources.Task, task.Text);
            }
            else
            {
                res.ToolTipText = obj.GetType().Name;
            }

            return res;
        }

        /// <summary>
        /// The modifiers must equal Shift exactly, so Shift+Ctrl does not count. The button must be
        /// left, and no label may be in edit mode.
        /// </summary>
        protected bool IsMultiSelect(MouseButtons b)
        {
            if (Control.ModifierKeys == Keys.Shift && b == MouseButtons.Left && editLabel == null)
            {
                return true;
            }
            return false;
        }

        #region Lasso

        /// <summary>
        /// True from StartLasso on mouse down until FinishLasso on mouse up. LassoRect is kept in
        /// logical coordinates and OnPaint draws it.
        /// </summary>
        public bool Lasso { get; protected set; }

        public PointF LassoStart { get; protected set; }
        public RectangleF LassoRect { get; protected set; }

        public PointF ItemStart { get; protected set; }

        /// <summary>
        /// Clearing MoveLabel stops a single drag from both moving labels and drawing a lasso. The
        /// rectangle starts with zero size at the press point.
        /// </summary>
        private void StartLasso(PointF pt)
        {
            Lasso = true;
            MoveLabel = false;
            LassoStart = pt;
            LassoRect = new RectangleF(LassoStart, new SizeF(0, 0));
        }
        /// <summary>
        /// Normalizes the rectangle for any drag direction. A start of (10,20) and a point of
        /// (4,30) give left 4, top 20, width 6 and height 10.
        /// </summary>
        private void MoveLasso(PointF pt)
        {
            float width = Math.Abs(LassoStart.X - pt.X);
            float height = Math.Abs(LassoStart.Y - pt.Y);
            float left = Math.Min(LassoStart.X, pt.X);
            float top = Math.Min(LassoStart.Y, pt.Y);
            LassoRect = new RectangleF(left, top, width, height);
            Invalidate();
        }

        /// <summary>
        /// Selection happens only when the drag distance is strictly greater than
        /// StyleController.minOffset, so click jitter does not lasso-select. With minOffset 5, dx 3
        /// and dy 4 give a distance of exactly 5, so nothing is selected. The current modifier keys
        /// go on to the controller.
        /// </summary>
        private void FinishLasso(PointF pt)
        {
            float dx = (pt.X - LassoStart.X);
            float dy = (pt.Y - LassoStart.Y);
            if (Math.Sqrt(Math.Pow(dx, 2) + Math.Pow(dy, 2)) > chartPolicy.StyleController.minOffset)
            {
                CPController.SelectObjectsInLasso(LassoRect, (Key)Control.ModifierKeys);
            }
            Lasso = false;
        }

        #endregion

        #region Chart Location and Click Methods
        /// <summary>
        /// Converts a client pixel point to logical chart coordinates using the transform from the
        /// last paint.
        /// </summary>
        public PointF GetChartMousePosition(PointF mousePosition)
        {
            return new PointF(ClientToLogicX(mousePosition.X), ClientToLogicY(mousePosition.Y));
        }
        /// <summary>
        /// Inverse of LogicToClientX: pixels divided by pageToDevice give page units, the
        /// translation is removed, and the result is divided by zoom × scale. With pageToDevice
        /// 0.32, zoomOffsetX -100, zoom 2 and scale 0.5, client 64 becomes 200, then 300, then 300
        /// / 1 = 300.
        /// </summary>
        public float ClientToLogicX(float clientX)
        {
            return (clientX / pageToDevice - zoomOffsetX) / (zoomLevels[currentZoomLevel] * scaleFactor);
        }
        public float ClientToLogicY(float clientY)
        {
            return (clientY / pageToDevice - zoomOffsetY) / (zoomLevels[currentZoomLevel] * scaleFactor);
        }
        /// <summary>
        /// The argument is a logical coordinate despite its name. Scaling, translating and then
        /// multiplying by pageToDevice maps 300 back to 64 with the numbers above.
        /// </summary>
        public float LogicToClientX(float clientX)
        {
            return (clientX * (zoomLevels[currentZoomLevel] * scaleFactor) + zoomOffsetX) * pageToDevice;
        }
        public float LogicToClientY(float clientY)
        {
            return (clientY * (zoomLevels[currentZoomLevel] * scaleFactor) + zoomOffsetY) * pageToDevice;
        }

        #endregion

        /// <summary>
        /// Finds a label to edit: the first selected object if it is a WizLabel, otherwise the
        /// WLabel of a selected ILabel. Nothing happens when neither applies. selectionAt goes to
        /// the editor overload.
        /// </summary>
        public void OpenLabelEditor(int selectionAt = -1)
        {
            IWizLabel label = FirstSelectedObject as WizLabel;
            if (label == null)
            {
                ILabel iLabel = FirstSelectedObject as ILabel;
                if (iLabel != null)
                {
                    label = iLabel.WLabel;
                }
            }
            if (label != null)
            {
                label.Selected = true;
                this.OpenLabelEditor(label, selectionAt);
            }
        }

        /// <summary>
        /// Marks word boundaries for double-click word selection while editing.
        /// </summary>
        private bool IsDivider(Char ch)
        {
            return (Char.IsWhiteSpace(ch) || Char.IsPunctuation(ch) || Char.IsSeparator(ch));
        }

        public bool IsInLabelEditMode
        {
            get { return editLabel != null; }
        }

        public bool IsInPartialEditMode
        {
            get { return IsInLabelEditMode && editControl != null && editControl.IsTextPartiallySelected; }
        }

        /// <summary>
        /// MoveLabel is set when a mouse press hits an IWizLabel and cleared on mouse up, Escape or
        /// lasso start. LabelStartPosition is that press point, used for the drag threshold.
        /// </summary>
        protected bool MoveLabel { get; set; }
        protected PointF LabelStartPosition { get; set; }

        // label editing
        private float scaleFactor = 1.0f;
        /// <summary>
        /// Non-null only between OpenLabelEditor and FinishInPlaceEdit. editLabel below follows the
        /// same lifetime, and IsInLabelEditMode checks that field.
        /// </summary>
        private InplaceEditCtrl_Gantt editControl = null;
        protected IWizLabel editLabel = null;
        protected WizColor editLabelColor;
        /// <summary>
        /// Last font size the edit control reported with a selection change.
        /// </summary>
        private float? fontSize = null;

        #region InPlaceEdit
        /// <summary>
        /// Puts the label into edit mode with an empty selection, disposes any previous editor, and
        /// clears and deactivates the tooltip. The new editor is placed below the label's enlarged
        /// rectangle, or above it if it would pass the bottom, and held inside the right edge. Its
        /// Top is then moved above the visible area, while SavedLocation keeps the computed spot.
        /// </summary>
        public void OpenLabelEditor(IWizLabel label, int selectionAt = -1)
        {
            editLabel = label;
            label.EditMode = true;
            label.SelectionStart = 0;
            label.SelectionLength = 0;

            Invalidate();

            if (this.editControl != null)
            {
                this.Controls.Remove(this.editControl);
                editControl.Hide();
                this.editControl.Dispose();
            }

            editControl = new InplaceEditCtrl_Gantt();

            this.Cursor = Cursors.Default;
            toolTip.ToolTipTitle = "";
            toolTip.SetToolTip(this, "");
            toolTip.Tag = null;
            toolTip.Active = false;

            // Calculate location.
            RectangleF rectWiz = label.LabelRect;
            // Enlarges the rectangle by 100 logical units on each side, so it grows by 200 in
            // width and height.
            rectWiz.Inflate(100, 100);
            // Convert to Client coordinates.
            PointF ptClient = new PointF(LogicToClientX(rectWiz.X), LogicToClientY(rectWiz.Y));
            float right = LogicToClientX(rectWiz.Width);
            float height = LogicToClientY(rectWiz.Height);
            // Calc RTF top-left coordinates.
            int editY = (int)(ptClient.Y + height + 1);
            // If RTF is off the bottom, then locate it above the label.
            if (editY + editControl.Height > this.Height)
            {
                // With the label top at 300, a height value of 50, an editor height of 120 and a
                // control height of 400: 351 + 120 > 400, so editY becomes 300 − 121 = 179.
                editY = (int)(ptClient.Y - (editControl.Height + 1));
            }
            int editX = (int)ptClient.X;
            if (editX + editControl.Width > this.Width)
            {
                // Aligns the editor's right edge with the control. For a 600-pixel control and a
                // 250-pixel editor at x 500, editX becomes 350.
                editX = this.Width - editControl.Width;
            }
            editControl.Location = new System.Drawing.Point(editX, editY);
            editControl.SavedLocation = editControl.Location;
            editControl.Top = -(editControl.Height + 10);
            // These four subscriptions are removed again in FinishInPlaceEdit.
            editControl.FinishInplaceEdit += new System.EventHandler(this.FinishInPlaceEdit);
            editControl.TextChanged += new EventHandler(this.RichTextBox_TextChanged);
            editControl.SelChanged += new EventHandler<SelectionChangedEventArgs_Gantt>(this.editControl_SelChanged);
            editControl.TabPressed += editControl_TabPressed;
            editControl.Label = label;
            editControl.Toolbar.Visible = true;
            this.Controls.Add(editControl);
            editControl.SavedLocation = editControl.Location;
            editControl.Top = -(editControl.Height + 10);
            // BeginInvoke defers showing and focusing until the current message has finished and
            // the editor has been added. The caret is placed only when selectionAt > 0, so both 0
            // and the default -1 leave it where the control puts it; OnKeyPress passes 1 to land
            // after the typed character.
            BeginInvoke((MethodInvoker)delegate
            {
                editControl.Visible = true;
                editControl.Focus();
                if (selectionAt > 0)
                {
                    editControl.rtb1.SelectionStart = selectionAt;
                    editControl.rtb1.SelectionLength = 0;
                }
            });
            // Toolbars are switched off for editing, and the first selected object is selected
            // again. Select ignores null, so an empty selection changes nothing here.
            ToolBarManager.SetToolbarsState(false);
            Invalidate();
            Select(chartPolicy.SelectedObjects.FirstOrDefault());

            ToolBarManager.ToolbarResumeEvents();
        }

        public void FinishInPlaceEdit(object sender, System.EventArgs e)
        {
            FinishInPlaceEdit();
        }

        /// <summary>
        /// Also runs on every mouse press outside the edited label. With no edit open it only
        /// resets the selection anchors and re-enables the toolbars, because editLabel and
        /// editControl are both null.
        /// </summary>
        public void FinishInPlaceEdit()
        {
            // -1 means no drag-selection anchor, and SetSelection returns early while the anchor
            // is -1.
            selStartPos = -1;
            selLastPos = -1;

            try
            {
                lock (this)
                {
                    if (editLabel != null)
                    {
                        editLabel.EditMode = false;
                        // IsResized is read before SmartPlace and MakePlaced run. Only a label
                        // that was resized gets the font size back afterwards, truncated to int,
                        // so 11.7 becomes 11.
                        bool wasResized = editLabel.IsResized;
                        int fs = (int)(editLabel.FontSize);
                        editLabel.SmartPlace(fs, fs);
                        editLabel.MakePlaced();
                        if (wasResized)
                        {
                            editLabel.SetFontSize(fs);
                        }

                        string ff;
                        // For each font family, null skips the update, an empty string falls back
                        // to the label's own family, and a non-empty result is pushed to the chart
                        // policy.
                        ff = editLabel.CurrentDisplayString.IsAllSameWesternFontFamily;
                        string aff;
                        aff = editLabel.CurrentDisplayString.IsAllSameAsianFontFamily;
                        if (ff != null)
                        {
                            if (ff == "")
                            {
                                ff = editLabel.FontFamily;
                            }
                            if (ff != "")
                            {
                                chartPolicy.SetFontFamily(ff);
                            }
                        }
                        if (aff != null)
                        {
                            if (aff == "")
                            {
                                aff = editLabel.CJKVFontFamily;
                            }
                            if (aff != "")
                            {
                                chartPolicy.SetAsianFontFamily(aff);
                            }
                        }
                        // Cleared before the editor is torn down, so selection events fired during
                        // teardown return early in editControl_SelChanged.
                        editLabel = null;
                    }

                    ToolBarManager.SetToolbarsState(true);

                    if (editControl != null)
                    {
                        // The label text is taken from the editor before it is hidden and
                        // disposed. The label is then deselected through the editor's Label
                        // reference.
                        editControl.UpdateLabelText();

                        editControl.Hide();
                        editControl.Dispose();
                        this.Controls.Remove(editControl);
                        editControl.Label.Selected = false;
                        editControl.FinishInplaceEdit -= new System.EventHandler(this.FinishInPlaceEdit);
                        editControl.TextChanged -= new EventHandler(this.RichTextBox_TextChanged);
                        editControl.SelChanged -= new EventHandler<SelectionChangedEventArgs_Gantt>(editControl_SelChanged);
                        editControl.TabPressed -= editControl_TabPressed;
                        editControl = null;
                        // ChartChanged is raised only when an editor actually existed.
                        OnChartChanged();
                        ToolBarManager.ToolbarResumeEvents();
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure is logged, and toolbar events are resumed so they do not stay
                // suspended.
                Logger.LogError("InPlaceEdit", ex.Message);
                ToolBarManager.ToolbarResumeEvents();
            }
        }
        // Handle text change in inplace control
        private void RichTextBox_TextChanged(object sender, System.EventArgs e)
        {
            // Runs on every text change. The label is refitted through its own FinishInPlaceEdit
            // with all flags false, and the whole chart is recalculated. The cast yields null when
            // the policy does not implement IFitTestParameters.
            IFitTestParameters iftp = this.chartPolicy as IFitTestParameters;
            editControl.Label.FinishInPlaceEdit(iftp, false, false, false, false, false);
            chartPolicy.RecalculateChart();
        }

        /// <summary>
        /// Ignored once editing has ended. While supressSelectionChange is set, because this
        /// control pushed the selection itself, the label's selection and the cached size are not
        /// overwritten. A plain click giving an empty selection records a new anchor for
        /// Shift-extension. A negative font size skips the toolbar update.
        /// </summary>
        private void editControl_SelChanged(object sender, SelectionChangedEventArgs_Gantt e)
        {
            if (this.editLabel == null)
            {
                return;
            }
            if (!supressSelectionChange)
            {
                if (ModifierKeys == Keys.None && e.SelectionLength == 0)
                {
                    selStartPos = e.SelectionStart;
                }
                editLabel.SelectionStart = e.SelectionStart;
                editLabel.SelectionLength = e.SelectionLength;
                fontSize = e.FontSize;
            }
            if (e.FontSize == null || e.FontSize >= 0.0f)
            {
                SetLabelFontMenu(e.FontName, e.FontSize, e.FontStyle);
            }
            Invalidate();
        }

        #endregion

        #region InPlace toolbar functions

        /// <summary>
        /// True only inside the try/finally blocks around editControl.SetSelection, so the echoed
        /// selection event does not write back into the label.
        /// </summary>
        private bool supressSelectionChange = false;

        /// <summary>
        /// Enables the formatting tools and reflects the current name, size and style. The size
        /// buttons stay enabled only when a size is known, and a null size shows a blank size
        /// combo. Copy and Cut follow editLabel's selection length, and Paste follows whether the
        /// clipboard holds text. editLabel is read here, so this runs only while editing.
        /// </summary>
        private void SetLabelFontMenu(string name, float? size, FontStyle style)
        {
            bool enabled = true;
            ToolBarManager.SetToolEnabled("cmbFontName", enabled);
            ToolBarManager.SetToolEnabled("menuFontColor", enabled);
            ToolBarManager.SetToolEnabled("menuBold", enabled);
            ToolBarManager.SetToolEnabled("menuItalic", enabled);
            ToolBarManager.SetToolEnabled("menuUnderline", enabled);
            bool sizeEnabled = size != null;
            ToolBarManager.SetToolEnabled("menuIncreaseFont", sizeEnabled);
            ToolBarManager.SetToolEnabled("menuDecreaseFont", sizeEnabled);
            ToolBarManager.SetToolEnabled("cmbFontSize", enabled);
            ToolBarManager.SetComboSelectedValue("cmbFontSize", size == null ? "" : size.Value.ToString());
            ToolBarManager.SetToolEnabled("menuAlignLeft", enabled);
            ToolBarManager.SetToolEnabled("menuAlignCenter", enabled);
            ToolBarManager.SetToolEnabled("menuAlignRight", enabled);
            ToolBarManager.SetToolChecked("menuBold", (style & FontStyle.Bold) != 0);
            ToolBarManager.SetToolChecked("menuItalic", (style & FontStyle.Italic) != 0);
            ToolBarManager.SetToolChecked("menuUnderline", (style & FontStyle.Underline) != 0);
            ToolBarManager.SetComboSelectedValue("cmbFontName", name == null ? "" : name);
            ToolBarManager.SetToolEnabled("menuTextCopy", editLabel.SelectionLength > 0);
            ToolBarManager.SetToolEnabled("menuTextCut", editLabel.SelectionLength > 0);
            ToolBarManager.SetToolEnabled("menuTextPaste", Clipboard.ContainsData(DataFormats.Text));
            ToolBarManager.SetToolEnabled("menuTextSelectAll", true);
            ToolBarManager.SetToolEnabled("menuTextClose", true);
            ToolBarManager.SetToolEnabled("menuShowLabelEditor", true);
        }
        #endregion

        /// <summary>
        /// Extends the selection from the anchor to the character at pt. With anchor 5, position 2
        /// gives start 2 and length 3, and position 9 gives start 5 and length 4. A position of -1
        /// leaves the selection unchanged but still repaints.
        /// </summary>
        private void SetSelection(PointF pt)
        {
            if (selStartPos == -1)
            {
                return;
            }
            int pos = editLabel.GetPosition(pt);
            if (pos == selLastPos)
            {
                // Don't thrash
                return;
            }
            if (pos != -1)
            {
                selLastPos = pos;
                // Calc selection
                if (pos < selStartPos)
                {
                    editLabel.SelectionLength = selStartPos - pos;
                    editLabel.SelectionStart = pos;
                }
                else
                {
                    editLabel.SelectionStart = selStartPos;
                    editLabel.SelectionLength = pos - selStartPos;
                }
                // Sync control
                try
                {
                    supressSelectionChange = true;
                    this.editControl.SetSelection(editLabel.SelectionStart, editLabel.SelectionLength);
                }
                finally
                {
                    supressSelectionChange = false;
                }
            }
            Invalidate();
        }

        #region mouse down event handlers

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // A new press ends any drag-and-drop state, which lets ProcessHV update the cursor
            // again.
            AllowDrop = false;
            mDownLocation = e.Location;
            MouseClickLocation = GetChartMousePosition(e.Location);
            PointF pt = MouseClickLocation;
            // A press inside the edited label is handled only as caret or selection work and then
            // returns. A press anywhere else closes the editor and carries on as a chart click.
            if (editLabel != null && editLabel.Contains(pt))
            {
                if (editControl != null)
                {
                    editControl.FinishIME();
                }
                // A right click moves the caret only when nothing is selected, so right-clicking a
                // selection keeps it.
                if (e.Button == MouseButtons.Left
                    || (e.Button == MouseButtons.Right && editLabel.SelectionLength == 0))
                {
                    // Start selection or move insertion mark
                    if (Control.ModifierKeys == Keys.None)
                    {
                        int pos = editLabel.GetPosition(pt);
                        if (selStartPos != pos)
                        {
                            selStartPos = pos;
                            // I don't know why we don't receive the message OnSelChanged so I will call it manually
                            editLabel.SelectionStart = selStartPos;
                            editLabel.SelectionLength = 0;
                            try
                            {
                                supressSelectionChange = true;
                                this.editControl.SetSelection(this.selStartPos, 0);
                            }
                            finally
                            {
                                supressSelectionChange = false;
                            }
                        }
                    }
                    else if (Control.ModifierKeys == Keys.Shift)
                    {
                        // Shift Click
                        SetSelection(pt);
                    }

                    // Repaint screen
                    Invalidate();
                }
                return;
            }
            else
            {
                FinishInPlaceEdit();
            }

            IHSelectable selectable = null;
            // The policy returns the hover result and passes the object under the point out
            // through the ref parameter.
            HoverResult hv = chartPolicy.MouseDown(MouseClickLocation, (MGMouseButtons)e.Button, ref selectable);

            // is the user is attempting to resize a margin line
            if (chartPolicy.Layout.CapturedLine != null)
            {
                // With a margin line captured, a right click raises MarginLineCaptured with the
                // line as sender. Either button returns here, so selection stays unchanged.
                if (e.Button == MouseButtons.Right)
                {
                    if (MarginLineCaptured != null)
                    {
                        MarginLineCaptured(chartPolicy.Layout.CapturedLine, new EventArgs());
                    }
                }
                return;
            }

            // Nothing was hit, so the tooltip, cursor and selection are all left as they were.
            if (selectable == null)
                return;

            // Process selection
            ProcessHV(hv);

            //Draw Line 
            if (e.Button == MouseButtons.Left && Control.ModifierKeys == Keys.Alt && chartPolicy.TimelinesArea.GetRowAt(pt) != null)
            {
                // Alt+left over a timelines row starts timeline drawing. DoMouseMove updates
                // MovingPoint, and DoMouseUp adds the timeline.
                StartDrawTimeline = pt;
                return;
            }

            // Shift+left while a Task is first in the selection extends the task selection through
            // the policy and skips the rest of the handling.
            if (e.Button == MouseButtons.Left && Control.ModifierKeys == Keys.Shift && SelectedObjects.FirstOrDefault() is Task)
            {
                chartPolicy.AddTasksToMultiselection(selectable);
                Invalidate();
                return;
            }
            // Handle Ctrl-Click and Shift-Click
            if ((e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
                && (Control.ModifierKeys == Keys.Control || Control.ModifierKeys == Keys.Shift))
            {
                // Ctrl or Shift clicks toggle membership. An empty selection takes the object. A
                // clicked member, matched through ObjectIsInSelection, is removed unless it is the
                // last one. A non-member is added unless it is a TimelinesHeaderRow.
                if (chartPolicy.SelectedObjects.Count == 0)
                {
                    // If nothing selected yet, select clicked object...
                    chartPolicy.AddObjectToMultiselection(selectable);
                }
                else
                {
                    // Some objects are already selected...
                    IHSelectable o = ObjectIsInSelection(selectable);
                    if (o != null)
                    {
                        // ...and user clicked on selected object.
                        if (chartPolicy.SelectedObjects.Count > 1)
                        {
                            // Deselect clicked object (if not last).
                            chartPolicy.SelectedObjects.Remove(o);
                            o.Selected = false;
                            Invalidate();
                        }
                    }
                    else if (!(selectable is TimelinesHeaderRow))
                    {
                        // ...and user clicked on unselected object.
                        chartPolicy.AddObjectToMultiselection(selectable);
                        Invalidate();
                    }
                }
            }
            //Handle Lasso
            if (e.Button == MouseButtons.Left)
            {
                // A lasso starts only on row, header, column-header or resource-cell objects, with
                // no modifiers or Shift alone, and only when the hover result is absent or shows
                // the default cursor, which also rules out a resize cursor.
                if ((hv == null || hv.Cursor != MGCursor.ResizeObj) && ((selectable is TimelineRow) || (selectable is TimelinesHeaderRow) || selectable is TimelinesHeader || selectable is ColumnHeader || selectable is ResourceTextCell) && (ModifierKeys == Keys.None || ModifierKeys == Keys.Shift) && (hv == null || hv.Cursor == MGCursor.Default))
                {
                    // only start lasso if there isn't some possible resizing to do
                    StartLasso(pt);
                    Invalidate();
                }
            }

            // A plain click on an unselected object replaces the selection. Clicking an object
            // that is already selected keeps the current multi-selection.
            if ((e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
                && ModifierKeys == Keys.None && !SelectedObjects.Contains(selectable))
            {
                chartPolicy.SelectSingleObject(selectable);
            }
            // Pressing on a label only arms the move. DoMouseMove moves it once the pointer passes
            // the threshold.
            if (selectable is IWizLabel)
            {
                MoveLabel = true;
                LabelStartPosition = pt;
            }
            Invalidate(chartPolicy.FirstSelectedObject);
            Invalidate(selectable);
            OnSelectedObjectChaged(selectable);
        }

        /// <summary>
        /// Returns the selection member that stands for the clicked object: the object itself, its
        /// ILabel's WLabel, or the label's IHSelectable parent, checked in that order. Returns null
        /// when none is selected.
        /// </summary>
        protected IHSelectable ObjectIsInSelection(IHSelectable clickedObject)
        {
            if (SelectedObjects.Contains(clickedObject))
            {
                return clickedObject;
            }
            var label = clickedObject as ILabel;
            if (label != null && SelectedObjects.Contains(label.WLabel))
            {
                return label.WLabel;
            }
            if (clickedObject is IWizLabel)
            {
                IHSelectable parent = (clickedObject as IWizLabel).Parent as IHSelectable;
                if (parent != null && SelectedObjects.Contains(parent))
                {
                    return parent;
                }
            }

            return null;
        }

        /// <summary>
        /// If AllowDrop is still set when the pointer comes back, a drag was in progress, and the
        /// policy's drag is cancelled.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (AllowDrop)
            {
                chartPolicy.CancelDragging();
            }
        }

        /// <summary>
        /// Drag coordinates arrive in screen space and are converted to client space. The drop is
        /// then finished as a left-button mouse up that copies when the effect is Copy.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs e)
        {
            Point pos = PointToClient(new Point(e.X, e.Y));

            DoMouseUp(pos, MouseButtons.Left, (e.Effect == DragDropEffects.Copy));

            AllowDrop = false;
        }

        /// <summary>
        /// Reuses the mouse-move logic. An effect is set only when DoMouseMove accepts the
        /// position, and Ctrl selects Copy over Move.
        /// </summary>
        protected override void OnDragOver(DragEventArgs e)
        {
            Point pos = PointToClient(new Point(e.X, e.Y));
            if (DoMouseMove(pos, MouseButtons.Left))
            {
                bool copy = (ModifierKeys & Keys.Control) != 0;
                e.Effect = (copy) ? DragDropEffects.Copy : DragDropEffects.Move;
            }
        }

        #endregion

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            //HACK: Workaround for direct editing controls
            if (chartPolicy.HighlightedObject != null)
            {
                // Clears the highlight and repaints right away through Update, not on a later
                // paint.
                chartPolicy.HighlightedObject = null;
                Invalidate();
                Update();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            DoMouseMove(e.Location, e.Button);
        }

        /// <summary>
        /// Returns true only when a hover result exists and its cursor is not NoInplaceEditCursor,
        /// which OnDragOver uses to accept the drop. A left drag is handled in priority order: text
        /// selection while editing, then label move, then lasso, and each of these returns false
        /// without hover processing.
        /// </summary>
        protected bool DoMouseMove(Point Location, MouseButtons Button)
        {
            if (Button == MouseButtons.None)
            {
                // Moving with no button down means any earlier drag has ended.
                this.AllowDrop = false;
            }
            PointF pt = GetChartMousePosition(Location);

            if (Button == MouseButtons.Left)
            {
                if (editLabel != null)
                {
                    SetSelection(pt);
                    return false;
                }
                else if (MoveLabel)
                {
                    double dX = pt.X - LabelStartPosition.X;
                    double dY = pt.Y - LabelStartPosition.Y;
                    // Below minOffset, each movable selected label records the pointer's offset
                    // from its location. Beyond it, labels are moved so that offset is kept. A
                    // label at (100,50) pressed at (110,55) has offset (10,5), and a pointer at
                    // (130,60) sends (120,55) to HandleMoveLabel. The Shift state is passed as a
                    // flag.
                    bool doAction = Math.Sqrt(dX * dX + dY * dY) > chartPolicy.StyleController.minOffset;
                    foreach (IHSelectable selectedObject in chartPolicy.SelectedObjects)
                    {
                        if (selectedObject is IWizLabel && (selectedObject as IWizLabel).IsMovable)
                        {
                            if (!doAction)
                            {
                                (selectedObject as IWizLabel).MouseOffset = new PointF(pt.X - (selectedObject as IWizLabel).Location.X,
                                    pt.Y - (selectedObject as IWizLabel).Location.Y);
                            }
                            else
                            {
                                PointF mouseOffset = new PointF(pt.X - (selectedObject as IWizLabel).MouseOffset.X,
                                    pt.Y - (selectedObject as IWizLabel).MouseOffset.Y);
                                CPController.HandleMoveLabel(selectedObject as IWizLabel, mouseOffset, Control.ModifierKeys == Keys.Shift);
                                Invalidate();
                            }
                        }
                    }
                    return false;

                }
                else if (Lasso)
                {
                    MoveLasso(pt);
                    return false;
                }
            }
            else
            {
                if (editLabel != null)
                {
                    return false;
                }
            }

            #region Determine HoverResult

            HoverResult hv = null;

            Object prevObj = chartPolicy.FirstSelectedObject;

            // Hover processing is skipped only when a lasso and timeline drawing are both active.
            if (!(Lasso && StartDrawTimeline != null))
            {
                hv = chartPolicy.MouseMove(pt, (MGMouseButtons)Button, (MGKeys)ModifierKeys);

                if (hv != null)
                {
                    Invalidate();
                    if (editLabel != null && editLabel.EditMode)
                    {
                        toolTip.ToolTipTitle = "";
                        toolTip.SetToolTip(this, "");
                        toolTip.Tag = null;
                        return (hv.Cursor != MGCursor.NoInplaceEditCursor);
                    }
                }

                if (Button == MouseButtons.Left)
                {
                    // Drag-and-drop starts when a left drag is over something with a move or copy
                    // cursor, the pointer has left the press location, no lasso is active and the
                    // policy allows dragging. DoDragDrop does not return until the drag finishes.
                    if (!this.AllowDrop && hv != null && (hv.Cursor == MGCursor.MoveTaskCursor || hv.Cursor == MGCursor.Copy))
                    {
                        if (mDownLocation != Location && !Lasso)
                        {
                            if (chartPolicy.CanDrag())
                            {
                                this.AllowDrop = true;
                                this.DoDragDrop(10 + 1 /* DropManager.DragTemplateID*/, DragDropEffects.Copy | DragDropEffects.Move);
                            }
                        }
                    }
                    if (hv != null)
                    {
                        // With Sender null, ProcessHV also sets toolTip.Active to true whenever
                        // there is tooltip text.
                        hv.Sender = null;
                    }
                }

                // If the hover call changed the first selected object, both the old one and the
                // highlight are repainted.
                if (prevObj != chartPolicy.FirstSelectedObject)
                {
                    Invalidate(prevObj as IHSelectable);
                    Invalidate(this.HighlightedObject);
                }

                ProcessHV(hv);
            }
            // The preview end follows the pointer only while Alt and the left button stay held.
            // Otherwise timeline drawing is cancelled.
            if (Button == MouseButtons.Left && Control.ModifierKeys == Keys.Alt && StartDrawTimeline != null)
                MovingPoint = pt;
            else
                StartDrawTimeline = null;

            // Forces the pending paint now, so feedback keeps pace with the pointer.
            if (invalidated)
            {
                Update();
            }
            if (hv != null)
            {
                return (hv.Cursor != MGCursor.NoInplaceEditCursor);
            }
            return false;
            #endregion
        }

        public event EventHandler<EventArgs> SelectedObjectChanged;
        public event EventHandler<EventArgs> MarginLineCaptured;

        protected override void OnMouseUp(MouseEventArgs e)
        {
            DoMouseUp(e.Location, e.Button, false);
        }

        /// <summary>
        /// The steps run in a fixed order. A lasso ends first. Then Alt+left finishes a timeline.
        /// Otherwise the undo top is refreshed (except during margin resizing), the policy handles
        /// the release, and a label move is completed.
        /// </summary>
        protected void DoMouseUp(Point Location, MouseButtons Button, bool copy)
        {
            PointF pt = GetChartMousePosition(Location);

            if (Lasso)
            {
                FinishLasso(pt);
                Lasso = false;
                return;
            }

            if (Button == MouseButtons.Left && Control.ModifierKeys == Keys.Alt)
            {
                if (StartDrawTimeline != null)
                {
                    // The timeline spans from the drag start to the release point, and the chart
                    // is recalculated and reported as changed.
                    chartPolicy.AddTimeLine(StartDrawTimeline.Value, pt);
                    StartDrawTimeline = null;
                    chartPolicy.RecalculateChart();
                    OnChartChanged();
                }
                // An Alt+left release returns even without a timeline in progress, so the policy
                // gets no MouseUp call.
                return;
            }

                        // following undo and OnChartChanged() events are occuring after release because the user
            // is in the process of resizing a margin and these events will cause flickering
            if (chartPolicy.Layout.CapturedLine == null)
            {
                Session.UndoStack.UpdateTop(chartPolicy);
            }

            // The policy returns true when the release changed the chart.
            if (chartPolicy.MouseUp(pt, (MGMouseButtons)Button, copy))
            {
                OnChartChanged();
            }
            if (MoveLabel)
            {
                // When the controller reports moved labels, label colours are updated, the chart
                // is recalculated and reported as changed. MoveLabel is cleared in either case.
                bool res = CPController.HandleLabelsMoved(MoveLabel);
                if(res)
                {
                    chartPolicy.UpdateLabelsColor();
                    chartPolicy.RecalculateChart();
                    OnChartChanged();
                }
                MoveLabel = false;
            }
        }

        #region InPlaceEdit processing

        /// <summary>
        /// While editing, widens the caret to the surrounding word. In "plan, build" with the caret
        /// at 8, the scan back stops after the space at 5, giving start 6; the scan forward runs to
        /// the end at 11, so "build" (6,5) is selected. Outside editing nothing happens.
        /// </summary>
        protected override void OnDoubleClick(EventArgs e)
        {
            if (editLabel != null)
            {
                int start = editControl.rtb1.SelectionStart;
                while (start > 0 && !(IsDivider(editControl.rtb1.Text[start-1])) )
                {
                    start--;
                }
                int stop = start;
                while (stop < editControl.rtb1.Text.Length && !(IsDivider(editControl.rtb1.Text[stop])))
                {
                    stop++;
                }
                editControl.SetSelection(start, stop - start);
                return;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Typing a printable character with exactly one Timeline, Task or ResourceTextCell
            // selected, whose label still has default text, starts editing. The character is put
            // before the old text with a space between, so 'A' on "Task 1" gives "A Task 1", and
            // the caret is placed after the 'A'.
            if (!IsInLabelEditMode && !Char.IsControl(e.KeyChar) && chartPolicy.SelectedObjects.Count == 1)
            {
                if (chartPolicy.FirstSelectedObject is Timeline || chartPolicy.FirstSelectedObject is Task ||
                    chartPolicy.FirstSelectedObject is ResourceTextCell)
                {
                    ILabel iLabel = chartPolicy.FirstSelectedObject as ILabel;
                    if (iLabel != null && iLabel.TextIsDefault)
                    {
                        String s = iLabel.WLabel.Text;
                        if (s.Length > 0)
                        {
                            s = " " + s;
                        }
                        iLabel.Text = e.KeyChar.ToString() + s;
                        OpenLabelEditor(1);
                        e.Handled = true;
                    }
                }
            }
            base.OnKeyPress(e);
        }

        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            // While editing, every key goes to the base handler untouched.
            if (IsInLabelEditMode)
            {
                base.OnPreviewKeyDown(e);
                return;
            }

            if (e.KeyCode == Keys.Escape
                || e.KeyCode == Keys.Tab
                || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                // Escape, Tab and the arrow keys refresh the undo top before acting, but only when
                // something is selected.
                if (FirstSelectedObject != null)
                {
                    Session.UndoStack.UpdateTop(chartPolicy);
                }
            }

            if (e.KeyCode == Keys.Escape)
            {
                // Escape cancels an armed label move, ending the ghost move of each selected
                // label, and clears the selection if a drag was cancelled or anything was
                // selected.
                if (MoveLabel)
                {
                    MoveLabel = false;
                    SelectedObjects.Where(o => o is IWizLabel).ForEach(obj => (obj as IWizLabel).EndGhostMoveLabel(true));
                }
                if (chartPolicy.CancelDragging() || SelectedObjects.Count > 0)
                {
                    chartPolicy.ClearSelectedObjects();
                    Invalidate();
                }

            }
            else if (CPController.KeyDown((Key)e.KeyCode, (Key)e.Modifiers))
            {
                // Other keys go to the controller, and the control repaints only when the
                // controller reports it handled the key.
                Invalidate();
            }
            base.OnPreviewKeyDown(e);

        }
        void editControl_TabPressed(object sender, EventArgs e)
        {
            ProcessTabCommand();
        }

        /// <summary>
        /// Tab and Shift+Tab on a selected Task run the move-right and move-left commands on the
        /// parent GanttForm. Other modifier combinations do nothing.
        /// </summary>
        protected void ProcessTabCommand()
        {
            if (chartPolicy.FirstSelectedObject is Task)
            {
                if (ModifierKeys == Keys.None)
                    (this.Parent as GanttForm).Execute("cmdMoveTaskRight", null, false);
                else if (ModifierKeys == Keys.Shift)
                    (this.Parent as GanttForm).Execute("cmdMoveTaskLeft", null, false);
            }
        }
        #endregion

        #region Select

        /// <summary>
        /// Replaces the selection with obj, repaints and notifies listeners. A null object is
        /// ignored.
        /// </summary>
        protected void Select(IHSelectable obj)
        {
            if (obj != null)
            {
                chartPolicy.SelectSingleObject(obj);
                Invalidate(obj);
                OnSelectedObjectChaged(obj);
            }
        }

        /// <summary>
        /// Selects the item at itemOffset in the row, and falls back to the row itself when there
        /// is no such item. A null row does nothing.
        /// </summary>
        protected void SelectRowOrItem(TimelineRow row, int itemOffset)
        {
            if (row != null)
            {
                var next = row.GetItem(null, itemOffset);

                if (next != null)
                    Select(next);
                else
                    Select(row);
            }
        }

        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer components container is disposed here.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GanttControl));
            this.toolTip = new System.Windows.Forms.ToolTip();
            this.SuspendLayout();
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.DoubleBuffered = true;
            this.Name = "GanttControl";
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
        #region IChartView Members

        public void InvalidateChart()
        {
            Invalidate();
        }

        /// <summary>
        /// Maps straight to the control's Enabled property.
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                return Enabled;
            }
            set
            {
                Enabled = value;
            }
        }

        public void InvalidateRectangleF(RectangleF rectF)
        {
        }

        public void SetCursor(MGCursor cursor)
        {
        }

        public void SetToolTip(string text)
        {
        }

        /// <summary>
        /// Holds a factor from zoomLevels, such as 2.0, not 200. The public setter passes the value
        /// to the policy without changing currentZoomLevel or the offsets; only SetZoomPercentage
        /// changes those.
        /// </summary>
        private double zoomPercentage;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double ZoomPercentage
        {
            get
            {
                return zoomPercentage;
            }
            set
            {
                zoomPercentage = value;
                if (chartPolicy != null)
                {
                    chartPolicy.ZoomPercentage = value;
                }
            }
        }

        private float[] zoomLevels;
        private int currentZoomLevel;

        /// <summary>
        /// offSetX/offSetY are the logical top-left of the visible window. The min offsets are
        /// never assigned, so they stay 0, and SetZoomPercentage sets the max offsets.
        /// </summary>
        private float offSetX;
        private float minOffSetX;
        private float maxOffSetX;

        private float offSetY;
        private float minOffSetY;
        private float maxOffSetY;

        /// <summary>
        /// Translation in page units, recomputed from the offsets on each paint and reused by the
        /// conversion methods.
        /// </summary>
        private float zoomOffsetX;
        private float zoomOffsetY;


        public float MinOffSetX
        {
            get
            {
                return minOffSetX;
            }
        }

        public float MaxOffSetX
        {
            get
            {
                return maxOffSetX;
            }
        }

        public float MinOffSetY
        {
            get
            {
                return minOffSetY;
            }
        }

        public float MaxOffSetY
        {
            get
            {
                return maxOffSetY;
            }
        }
        public float OffSetX
        {
            get
            {
                return offSetX;
            }
        }

        public float OffSetY
        {
            get
            {
                return offSetY;
            }
        }

        /// <summary>
        /// Needs an exact match with a table entry. 3.0 gives level 3, and an unlisted value such
        /// as 2.5 gives level 0, the 1.0 factor.
        /// </summary>
        int GetZoomLevel(double zoomPercent)
        {
            int zoomLevel = 0;
            for (int i = 0; i < zoomLevels.Length; i++)
            {
                if (zoomPercent == Convert.ToDouble(zoomLevels.GetValue(i)))
                {
                    zoomLevel = i;
                }
            }
            return zoomLevel;
        }

        /// <summary>
        /// Works only when the level actually changes. It keeps the old view centre, computes new
        /// max offsets and resets offsets that have no range. Then, if both offsets are non-zero,
        /// it recentres on the selected objects and clamps into [0, max]. Exceptions are swallowed.
        /// </summary>
        public void SetZoomPercentage(double zoomPercent)
        {
            try
            {
                //set the offsets based on the calculations done in the
                //LogicToClientX method in WizWinUIPanel
                SizeF chartSize = chartPolicy.Size;

                //get the index into the array of zoomLevels
                int newZoomLevel = GetZoomLevel(zoomPercent);
                if (newZoomLevel != currentZoomLevel)
                {
                    // Example: a chart width of 1000 going from zoom 1 to 2 with offSetX 0 has an
                    // old visible width of 1000 and centre 500. The new width is 500, so offSetX
                    // becomes 250 and maxOffSetX = 1000 − 500 + 500/7 ≈ 571.4.
                    float oldWidthLogical = chartSize.Width / zoomLevels[this.currentZoomLevel];
                    float oldCenterLogicalX = this.offSetX + (oldWidthLogical / 2);

                    float oldHeightLogical = chartSize.Height / zoomLevels[this.currentZoomLevel];
                    float oldCenterLogicalY = this.offSetY + (oldHeightLogical / 2);

                    this.currentZoomLevel = newZoomLevel;
                    float widthLogical = chartSize.Width / zoomLevels[this.currentZoomLevel];

                    offSetX = oldCenterLogicalX - (widthLogical / 2);

                    float heightLogical = chartSize.Height / zoomLevels[this.currentZoomLevel];

                    offSetY = oldCenterLogicalY - (heightLogical / 2);

                    if (chartSize.Width != widthLogical)
                    {
                        maxOffSetX = chartSize.Width - widthLogical + (oldCenterLogicalX / 7);
                    }
                    else
                    {
                        maxOffSetX = 0;
                    }

                    // A max of zero or less pins the offset to 0. At zoom 1.0 the visible width
                    // equals the chart width, so this always happens there.
                    if (maxOffSetX == 0)
                    {
                        offSetX = 0;
                    }
                    if (maxOffSetX < 0)
                    {
                        offSetX = 0;
                    }

                    // the height is a difference between the chart height and this calculation: the chart height divided 
                    // by the zoom percentage
                    if (chartSize.Height != heightLogical)
                    {
                        // The vertical range adds a third of the old centre, where the horizontal
                        // range adds a seventh.
                        maxOffSetY = (chartSize.Height - heightLogical) + (oldCenterLogicalY / 3);
                    }
                    else
                    {
                        maxOffSetY = 0;
                    }

                    if (maxOffSetY == 0)
                    {
                        offSetY = 0;
                    }
                    if (maxOffSetY < 0)
                    {
                        offSetY = 0;
                    }


                    // offset can't start in center, too crowded vertically for small zoom percentages.
                    if (offSetX != 0 && offSetY != 0)
                    {
                        // calculate the middle point of the selected objects
                        try
                        {
                            // Averages the centres of selected objects that are SelectableRect,
                            // IWizLabel or Task, counting an object once for each type it matches.
                            // Centres of (100,40) and (300,80) average to (200,60); with a visible
                            // width of 500, offSetX = −50, which is clamped to 0.
                            float midPointX = 0.0f;
                            float midPointY = 0.0f;
                            int objCount = 0;
                            if (chartPolicy.SelectedObjects != null && chartPolicy.SelectedObjects.Count > 0)
                            {
                                foreach (IHSelectable obj in chartPolicy.SelectedObjects)
                                {

                                    SelectableRect selectable
                                        = obj as SelectableRect;

                                    if (selectable != null)
                                    {
                                        midPointX = midPointX + selectable.Rect.Location.X + selectable.Rect.Size.Width / 2.0f;
                                        midPointY = midPointY + selectable.Rect.Location.Y + selectable.Rect.Size.Height / 2.0f;
                                        objCount++;
                                    }

                                    IWizLabel label = obj as IWizLabel;

                                    if (label != null)
                                    {
                                        midPointX = midPointX + label.LabelRect.Left + label.LabelRect.Width / 2.0f;
                                        midPointY = midPointY + label.LabelRect.Top + label.LabelRect.Height / 2.0f;
                                        objCount++;
                                    }

                                    Task selectableRow = obj as Task;

                                    if (selectableRow != null)
                                    {
                                        midPointX = midPointX + selectableRow.TaskHitRect.Left + selectableRow.TaskHitRect.Width / 2.0f;
                                        midPointY = midPointY + selectableRow.TaskHitRect.Top + selectableRow.TaskHitRect.Height / 2.0f;
                                        objCount++;
                                    }
                                }
                            }

                            if (objCount > 0)
                            {
                                PointF midPoint = new PointF(midPointX / objCount, midPointY / objCount);

                                offSetX = midPoint.X - (widthLogical / 2);
                                offSetY = midPoint.Y - (heightLogical / 2);

                                if (offSetX > maxOffSetX)
                                {
                                    offSetX = maxOffSetX;
                                }
                                else if (offSetX < 0)
                                {
                                    offSetX = 0;
                                }

                                if (offSetY > maxOffSetY)
                                {
                                    offSetY = maxOffSetY;
                                }
                                else if (offSetY < 0)
                                {
                                    offSetY = 0;
                                }
                            }
                        }
                        catch
                        {
                            // do nothing
                        }
                    }

                    // Stores the table factor, passes it to the policy and repaints with the new
                    // offsets.
                    zoomPercentage = this.zoomLevels[this.currentZoomLevel];

                    chartPolicy.ZoomPercentage = zoomPercentage;

                    Invalidate();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Maps a fraction, clamped to [0,1], linearly onto the offset range. With a max of 571.4,
        /// a fraction of 0.5 gives 285.7. Nothing happens when min equals max, as at zoom 1.0.
        /// </summary>
        public void ScrollX(float rangeFraction)
        {
            if (minOffSetX != maxOffSetX)
            {
                if (rangeFraction < 0)
                {
                    rangeFraction = 0;
                }
                else if (rangeFraction > 1)
                {
                    rangeFraction = 1;
                }

                offSetX = minOffSetX + (maxOffSetX - minOffSetX) * rangeFraction;
                Invalidate();
            }
        }

        /// <summary>
        /// Same mapping as ScrollX, applied to the vertical offset range.
        /// </summary>
        public void ScrollY(float rangeFraction)
        {
            if (minOffSetY != maxOffSetY)
            {
                if (rangeFraction < 0)
                {
                    rangeFraction = 0;
                }
                else if (rangeFraction > 1)
                {
                    rangeFraction = 1;
                }

                offSetY = minOffSetY + (maxOffSetY - minOffSetY) * rangeFraction;
                Invalidate();
            }
        }

        /// <summary>
        /// The control's pixel size, not the chart's logical size.
        /// </summary>
        public SizeF ControlSize
        {
            get
            {
                return Size;
            }
        }
        public bool ResizeMode { get; set; }

        public void ClearMarginSelection()
        {
        }

        public bool ShowManualLinkConnectors { get; set; }

        /// <summary>
        /// Returns the last press location, not the current pointer position.
        /// </summary>
        public PointF GetChartMousePosition()
        {
            return MouseClickLocation;
        }
        public void OnSelectedObjectChanged(Object obj)
        {
        }
        public Wizard2004.Key GetModifierKeys()
        {
            return Key.None;
        }
        #endregion
        #region TextCopy/Past/Cut events
        /// <summary>
        /// This method and the two below act only while a label is being edited.
        /// </summary>
        public void TextCopy()
        {
            if (editLabel != null)
            {
                editControl.Copy();
            }
        }
        public void TextPaste()
        {
            if (editLabel != null)
            {
                editControl.Paste();
            }
        }
        public void TextCut()
        {
            if (editLabel != null)
            {
                editControl.Cut();
            }
        }
        /// <summary>
        /// Outside editing, it selects every label through the controller and repaints.
        /// </summary>
        public void TextSelectAll()
        {
            if (editLabel != null)
            {
                editControl.SelectAll();
            }
            else
            {
                CPController.SelectAllLabels();
                Invalidate();
            }
        }
        #endregion

        #region Private Vars
        /// <summary>
        /// Client pixel location of the last press. DoMouseMove compares it so that drag-and-drop
        /// starts only after the pointer has moved.
        /// </summary>
        protected Point mDownLocation;
        public bool invalidated;
        private System.ComponentModel.IContainer components;
        private ToolTip toolTip;

        /// <summary>
        /// Character index where a drag or Shift selection is anchored, with -1 for none.
        /// selLastPos is the last position applied, so repeated positions skip the editor sync.
        /// </summary>
        private int selStartPos;
        private int selLastPos;
        #endregion
    }
}
