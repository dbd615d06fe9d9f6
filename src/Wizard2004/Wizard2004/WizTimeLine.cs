/*
 * Models a Gantt timeline: a milestone extended with an end date, a connecting line, an end marker
 * and labels for the end date and the duration. Recalculate lays out the label rectangles inside
 * the item's bounds and rebuilds the duration text from endDate minus startDate. Draw and
 * DrawPreview render a horizontal line with a marker at each end, using triangle overdraw markers
 * instead when those are enabled. The label-visibility methods raise Session.IgnoreOnLabelsChanged
 * while they change labels and clear it afterwards. Serialization and EqualsTo treat the end-date
 * and duration labels the same way: a user-modified label is handled whole, otherwise only its
 * visibility.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Wizard2004
{
    [Serializable]
	public partial class WizTimeLine : WizMilestone, IWizOccurence, System.ICloneable, ISerializable
	{
        #region Fields
        /// <summary>
        /// Used only when a marker style is custom: SetDefaultStartMarker and SetDefaultEndMarker
        /// then reset just its auto marker type to these values.
        /// </summary>
        private const MarkerStyleEnum DEFAULT_START_MARKER = MarkerStyleEnum.None;
        private const MarkerStyleEnum DEFAULT_END_MARKER = MarkerStyleEnum.None;
        private const DashStyle DEFAULT_LINE_STYLE = DashStyle.Solid;

        /// <summary>
        /// Assign through EndDate so that endDateLabel's text follows the date.
        /// </summary>
        private WizDate endDate;
        private int percentComplete = 0;

        // data members
        private DataLineStyle lineStyle;
        /// <summary>
        /// Drawn at the right end of the line unless rightMarkerOverDraw is set. Its size also
        /// counts toward the hit band in Contains and the selection band.
        /// </summary>
        private DataMarkerStyle endMarkerStyle;
        /// <summary>
        /// Recalculate places this label in the right half below the line. The EndDate setter
        /// replaces its text.
        /// </summary>
        private IWizLabel endDateLabel;
        /// <summary>
        /// Recalculate rewrites this label's text on every call, so any text set here earlier is
        /// replaced.
        /// </summary>
        private IWizLabel durationLabel;

        private string endText;

        // in the event that duration exceeds the chart size, we'll draw a secondary line on the left and right
        // so we don't pile up labels.
        private DataMarkerStyle leftMarkerOverDraw;
        /// <summary>
        /// Null while disabled. When set, DrawPreview draws it in place of endMarkerStyle, and
        /// Recalculate moves the end-date label left by its size.
        /// </summary>
        private DataMarkerStyle rightMarkerOverDraw;
        #endregion

        #region Properties
        public string Name
        {
            get
            {
                // The label-visibility methods reset the free-form text to DEFAULT_CUSTOM_STRING.
                // After that, Name falls back to the date-based format.
                if (CustomLabel.Text != DEFAULT_CUSTOM_STRING)
                    return CustomLabel.Text;
                else
                    return string.Format(DataProperties.TIMELINE_NO_NAME, new object[] { startDate.ToString(), endDate.ToString() });
            }
        }

        public DataMarkerStyle LeftMarkerOverDraw
        {
            get
            {
                return leftMarkerOverDraw;
            }
        }

        public DataMarkerStyle RightMarkerOverDraw
        {
            get
            {
                return rightMarkerOverDraw;
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Enabling builds a new marker on every call, so earlier settings on it are lost.
        /// Disabling returns drawing to startMarkerStyle. The marker's color is set later, in
        /// DrawPreview, from the line color.
        /// </summary>
        public void SetLeftMarkerOverDraw(bool enable)
        {
            if (enable)
            {
                // create our left marker overdraw.
                leftMarkerOverDraw = new DataMarkerStyle();
                leftMarkerOverDraw.SetMarker(MarkerStyleEnum.LeftTriangle, MarkerStyle.GetStandardMarkerSize(MarkerStyleEnum.LeftTriangle), false);
                leftMarkerOverDraw.SetToAutoSettings();
            }
            else
                leftMarkerOverDraw = null;
        }
        /// <summary>
        /// Mirrors SetLeftMarkerOverDraw with a right-pointing triangle that stands in for
        /// endMarkerStyle.
        /// </summary>
        public void SetRightMarkerOverDraw(bool enable)
        {
            if (enable)
            {
                // create our right marker overdraw.
                rightMarkerOverDraw = new DataMarkerStyle();
                rightMarkerOverDraw.SetMarker(MarkerStyleEnum.RightTriangle, MarkerStyle.GetStandardMarkerSize(MarkerStyleEnum.RightTriangle), false);
                rightMarkerOverDraw.SetToAutoSettings();
            }
            else
                rightMarkerOverDraw = null;
        }

        /// <summary>
        /// Only the auto colors change. A style whose color is custom keeps showing its custom
        /// color until its color-custom flag is cleared, as the AutoStyle setter does.
        /// </summary>
        private void SetDefaultColor()
        {
            startMarkerStyle.AutoColor = WizColor.FieldColor;
            endMarkerStyle.AutoColor = WizColor.FieldColor;
            lineStyle.AutoColor = WizColor.FieldColor;
        }
        /// <summary>
        /// A non-custom line is fully reset to a solid pen of GANTT_TIMELINE_PEN_WIDTH. A custom
        /// line only has its auto dash style reset, and its other values stay as they are.
        /// </summary>
        private void SetDefaultLine()
        {
            if (!lineStyle.IsCustom)
            {
                lineStyle.SetLine(DEFAULT_LINE_STYLE, LineStyle.GANTT_TIMELINE_PEN_WIDTH, false);
            }
            else
            {
                lineStyle.AutoDashStyle = DashStyle.Solid;
            }
        }
        /// <summary>
        /// Same split as SetDefaultLine: a full reset to no marker when not custom, otherwise only
        /// the auto marker type.
        /// </summary>
        private void SetDefaultStartMarker()
        {
            if (!startMarkerStyle.IsCustom)
                startMarkerStyle.SetMarker(MarkerStyleEnum.None, MarkerStyle.GetStandardMarkerSize(MarkerStyleEnum.None), false);
            else
                startMarkerStyle.AutoMarkerType = DEFAULT_START_MARKER;
        }
        private void SetDefaultEndMarker()
        {
            if (!endMarkerStyle.IsCustom)
                endMarkerStyle.SetMarker(MarkerStyleEnum.None, MarkerStyle.GetStandardMarkerSize(MarkerStyleEnum.None), false);
            else
                endMarkerStyle.AutoMarkerType = DEFAULT_END_MARKER;
        }

        /// <summary>
        /// Copying is done by the copy constructor that takes this instance.
        /// </summary>
        public override object Clone()
        {
            return new WizTimeLine(this);
        }
        #endregion


        #region Properties
        /// <summary>
        /// True only if both markers and the line are non-custom and the line color is non-custom.
        /// The markers' color-custom flags are not checked here, although the setter writes them.
        /// </summary>
        public bool AutoStyle
        {
            get
            {
                return !startMarkerStyle.IsCustom && !endMarkerStyle.IsCustom && !lineStyle.IsCustom && !lineStyle.IsColorCustom;
            }
            set
            {
                // The SetDefault* calls run before the custom flags are cleared. Each one branches
                // on the old IsCustom value, so a custom style gets only its auto value reset, and
                // clearing the flag below then makes that auto value take effect. Setting false
                // changes no values and only marks all six flags custom.
                if (value)
                {
                    SetDefaultLine();
                    SetDefaultStartMarker();
                    SetDefaultEndMarker();
                    SetDefaultColor();
                }
                startMarkerStyle.IsCustom = !value;
                endMarkerStyle.IsCustom = !value;
                lineStyle.IsCustom = !value;
                lineStyle.IsColorCustom = !value;
                startMarkerStyle.IsColorCustom = !value;
                endMarkerStyle.IsColorCustom = !value;
            }
        }
        /// <summary>
        /// Example: location (0,0), size 200x40, line width 2 and markerSizeTotal 8 give a duration
        /// rect of (0,0,200,19). lineBottom is 24, so the start label is (L,24,100,16), the end
        /// label is (100-R,24,100,16) and the custom label is (50,24,100,16). L and R are the
        /// overdraw sizes.
        /// </summary>
        public override void Recalculate()
        {
            base.Recalculate();

            // caclulate our new location and size
            float markerSizeTotal = Math.Max(Math.Max(startMarkerStyle.Size, endMarkerStyle.Size), lineStyle.Width);
            float leftMarkerOverDrawSize = leftMarkerOverDraw != null ? leftMarkerOverDraw.Size : 0;
            float rightMarkerOverDrawSize = rightMarkerOverDraw != null ? rightMarkerOverDraw.Size : 0;

            // the duration should bee at the top of our rectangleF
            durationLabel.HomeRect = new RectangleF(
                location.X,
                location.Y,
                size.Width,
                (size.Height / 2) - (lineStyle.Width / 2));
            
            // The lower labels start just under the band. Their height, location.Y + size.Height -
            // lineBottom, reaches exactly to the item's bottom edge.
            float lineBottom = location.Y + size.Height / 2 + (markerSizeTotal / 2);
            // the start date should be in the bottom left side
            StartDateLabel.HomeRect = new RectangleF(
                location.X + leftMarkerOverDrawSize,
                lineBottom,
                size.Width / 2,
                location.Y + size.Height - lineBottom);
 
            // The end label starts at the horizontal midpoint, pulled left by the right overdraw
            // marker's size.
            endDateLabel.HomeRect = new RectangleF(
                location.X + size.Width / 2 - rightMarkerOverDrawSize,
                lineBottom,
                size.Width / 2,
                location.Y + size.Height - lineBottom);

            // custom should be in the middle
            CustomLabel.HomeRect = new RectangleF(
                location.X + size.Width / 4,
                lineBottom,
                size.Width / 2,
                location.Y + size.Height - lineBottom);

            // set the duration
            WizDuration diff = endDate - startDate;
            // The duration comes from WizDuration subtraction and is refreshed only here, so
            // changing a date does not update it until the next Recalculate.
            durationLabel.Text = diff.ToString();
        }

        public override WizDate EndDate
        {
            get { return endDate; }
            // A null endDateLabel is tolerated: only the date is stored, and the label text is not
            // updated.
            set 
            {
                endDate = value;
                if (endDateLabel != null)
                    endDateLabel.Text = endDate.ToString();
            }
        }

        public int PercentComplete
        {
            get { return percentComplete; }
            set { percentComplete = value; }
        }

        public DataLineStyle TimeLineStyle
        {
            get { return lineStyle; }
            set { lineStyle = value; }
        }

        public DataMarkerStyle EndMarkerStyle
        {
            get { return endMarkerStyle; }
            set { endMarkerStyle = value; }
        }

        public IWizLabel EndDateLabel
        {
            get { return endDateLabel; }
            set { endDateLabel = value; }
        }

        public IWizLabel DurationLabel
        {
            get { return durationLabel; }
            set { durationLabel = value; }
        }

        public string EndText
        {
            get { return endText; }
            set { endText = value; }
        }

        #endregion

        #region Graphical Methods
        /// <summary>
        /// Example: rect (10,0,100,20) with left marker size 6 and right marker size 8 gives x=13,
        /// y=10 and endX=93. The line runs from 13 to 106, and the markers are centred at 13 and
        /// 106, so each sits half inside the rect. endX is a length, not a coordinate.
        /// </summary>
        public void DrawPreview(Graphics g, RectangleF rect)
        {
            // Overdraw markers are recoloured from the line color on every call, so they always
            // match it.
            if (leftMarkerOverDraw != null)
                leftMarkerOverDraw.SetColor(lineStyle.Color, false);
            if (rightMarkerOverDraw != null)
                rightMarkerOverDraw.SetColor(lineStyle.Color, false);

            DataMarkerStyle theLeftMarker = leftMarkerOverDraw != null ? leftMarkerOverDraw : startMarkerStyle;
            DataMarkerStyle theRightMarker = rightMarkerOverDraw != null ? rightMarkerOverDraw : endMarkerStyle;
            
            
            int x = (int)(rect.Left + (theLeftMarker.Size / 2));
            int y = (int)(rect.Top + rect.Height / 2);
            int endX = (int)(rect.Width - ((theLeftMarker.Size / 2) + (theRightMarker.Size / 2)));

            using (Pen p = lineStyle.GetPen())
            {
                WizDrawingUtilities.DrawLine(g, p, x, y, x + endX, y, false);
            }

            // Gives the same x as above. It is computed again because x was only used as the line
            // start.
            x = (int)(rect.Left + theLeftMarker.Size / 2);
            theLeftMarker.Draw(g, new PointF(x, y));
            x = (int)((rect.Left + rect.Width) - (theRightMarker.Size / 2));
            theRightMarker.Draw(g, new PointF(x, y));
        }

        /// <summary>
        /// Draws nothing while hidden. Otherwise the preview routine draws into the item's own
        /// bounds.
        /// </summary>
        public override void Draw(System.Drawing.Graphics g)
        {
            if (visible)
            {
                RectangleF rect = new RectangleF(location, Size);
                this.DrawPreview(g, rect);
            }
        }
        /// <summary>
        /// The duration and end-date labels are drawn after whatever the base class draws.
        /// </summary>
        public override void DrawLabels(System.Drawing.Graphics g)
        {
            if (visible)
            {
                base.DrawLabels(g);
                durationLabel.Draw(g);
                EndDateLabel.Draw(g);
            }
        }
        #region IGanttObject Members

        /// <summary>
        /// Returns four labels in this order: start date, end date, duration, custom.
        /// </summary>
        public override IWizLabel[] GetAllLabels()
        {
            return new IWizLabel[] { StartDateLabel, EndDateLabel, durationLabel, customLabel };
        }

        /// <summary>
        /// Each tool's checked state mirrors the current visibility of one of the four labels.
        /// </summary>
        public override void SetContextMenu()
        {
            Shell.Window.SetContextMenuFor(this, "TimeLineContext");
            Shell.Window.SetToolChecked("EndMarker", endDateLabel.Visible);
            Shell.Window.SetToolChecked("StartMarker", startDateLabel.Visible);

            Shell.Window.SetToolChecked("FreeForm", customLabel.Visible);
            Shell.Window.SetToolChecked("wizStatDuration", durationLabel.Visible);
        }

        /// <summary>
        /// A hit counts only within the horizontal band around the line, not the full item
        /// rectangle, so clicks on the labels above or below the band do not select it. Points
        /// outside the band are then passed to HitTestBorder on that same band.
        /// </summary>
        public override bool Contains(PointF pt)
        {
            // figure out our height for containment to lie on
            float theHeight = Math.Max(Math.Max(startMarkerStyle.Size, endMarkerStyle.Size), lineStyle.Width);
                    
            RectangleF border = new RectangleF(location.X, location.Y + (size.Height / 2) - (theHeight / 2), size.Width, theHeight);
            if (border.Contains(pt))
                return true;
            return ObjectSelectionGraphics.HitTestBorder(pt, border, false);
        }

        /// <summary>
        /// Ghost points outline the same band that Contains tests. Drawing exceptions go to
        /// DrawingError instead of propagating.
        /// </summary>
        public override void DrawSelectionMarkers(Graphics g)
        {
            try
            {
                if (selected)
                {
                    float theHeight = Math.Max(Math.Max(startMarkerStyle.Size, endMarkerStyle.Size), lineStyle.Width);
                    RectangleF border = new RectangleF(location.X, 
                        location.Y + (size.Height/2)- (theHeight/2), 
                        size.Width, theHeight);
                    if (selected)
                        ObjectSelectionGraphics.DrawSelectionGhostPoints(g, border);
                }
            }
            catch (Exception ex)
            {
                WizDrawingUtilities.DrawingError(ex);
            }
        }
        #endregion
        #endregion

        #region ISerializable Members
        /// <summary>
        /// A user-modified label is stored whole together with its text. An unmodified one stores
        /// only its visibility. The key names must stay the same for saved data to read back.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext content)
        {
            try
            {
                base.GetObjectData(info, content);
                // add our own unique serializeable content.
                info.AddValue("ID", 0);
                // The date is read through the EndDate property, so an override of EndDate would
                // supply this value.
                info.AddValue("wizStatendDate", EndDate);

                info.AddValue("wizStatendDateLabel_userModified", endDateLabel.IsUserModified);
                if (endDateLabel.IsUserModified)
                {
                    info.AddValue("wizStatendDateLabelIWizLabel", endDateLabel);
                    info.AddValue("wizStatendDateLabelMatIWizLabel", endDateLabel.Text);
                }
                else
                {
                    info.AddValue("wizStatendDateLabel_Visible", endDateLabel.Visible);
                }

                info.AddValue("wizStatdurationTag_userModified", durationLabel.IsUserModified);
                if (durationLabel.IsUserModified)
                {
                    info.AddValue("wizStatdurationTagIWizLabel", durationLabel);
                    info.AddValue("wizStatdurationTagMatIWizLabel", durationLabel.Text);
                }
                else
                {
                    info.AddValue("wizStatdurationTag_Visible", durationLabel.Visible);
                }

                // The line and end marker styles are stored whole, whether or not they are custom.
                info.AddValue("wizStatEndMarkerStyle", endMarkerStyle);
                info.AddValue("wizStatLineStyle", lineStyle);
            }
            catch( SerializationException ex )
            {
                throw ex;
            }
        }
        #endregion

        #region IEquatable<WizTimeLine> Members
        /// <summary>
        /// Anything that is not a WizTimeLine compares unequal. Otherwise the base result is
        /// recorded first, then each Log call compares one pair, and LastResult is returned. The
        /// labels are compared the way they are serialized, except that the duration text is always
        /// compared.
        /// </summary>
        public override bool EqualsTo(object obj)
        {
            WizTimeLine val = (obj as WizTimeLine);
            if (val == null)
                return false;
            // The logger is disposed in the finally block, so it is released even when a
            // comparison throws.
            EqLogger logger = new EqLogger(typeof(WizTimeLine));
            try
            {
                EqLogger.BaseResult = base.EqualsTo(obj);
                EqLogger.Log("EndDate", this.EndDate, val.endDate);
                EqLogger.Log("endDateLabel.IsUserModified", this.endDateLabel.IsUserModified, val.endDateLabel.IsUserModified);
                if( this.endDateLabel.IsUserModified )
                {
                    EqLogger.Log("EndDateLabel", this.endDateLabel, val.endDateLabel);
                    EqLogger.Log("EndDate Text", this.endDateLabel.Text, val.endDateLabel.Text);
                }
                else
                    EqLogger.Log("EndDateLabel Visibility", this.endDateLabel.Visible, val.endDateLabel.Visible);
                EqLogger.Log("durationLabel.IsUserModified", this.durationLabel.IsUserModified, val.durationLabel.IsUserModified);
                if (this.durationLabel.IsUserModified)
                    EqLogger.Log("DurationLabel", this.durationLabel, val.durationLabel);
                else
                    EqLogger.Log("DurationLabel Visibility", this.durationLabel.Visible, val.durationLabel.Visible);
                EqLogger.Log("Duration Text", this.durationLabel.Text, val.durationLabel.Text);
                EqLogger.Log("EndMarker", this.endMarkerStyle, val.endMarkerStyle);
                EqLogger.Log("LineStyle", this.lineStyle, val.lineStyle);
                return EqLogger.LastResult;
            }
            finally
            {
                if (logger != null)
                    logger.Dispose();
            }
        }
        #endregion





        /// <summary>
        /// Shows or hides specified labels.  Not a blind toggle.
        /// </summary>
        /// <param name="labelDisplay"></param>
        public void TogleLabelVisibility(GanttLabelDisplayEnum labelDisplay)
        {
            // None hides all four labels. Otherwise each label whose flag is set has its
            // visibility inverted, and labels without a flag are left alone. Turning the free-form
            // label either way also resets its text to DEFAULT_CUSTOM_STRING. The suppression flag
            // is set to false at each exit, not restored to its earlier value.
            Session.IgnoreOnLabelsChanged = true;

            // Turn off all labels when display mode is None
            if (labelDisplay == GanttLabelDisplayEnum.None)
            {
                // Chained assignment: all four labels end up hidden.
                customLabel.Visible = durationLabel.Visible = endDateLabel.Visible = startDateLabel.Visible = false;
                Session.IgnoreOnLabelsChanged = false;
                return;
            }

            if ((labelDisplay & GanttLabelDisplayEnum.ShowTimeLineStartDate) != 0)
                startDateLabel.Visible = !startDateLabel.Visible;

            if ((labelDisplay & GanttLabelDisplayEnum.ShowTimeLineFreeForm) != 0)
            {
                customLabel.Visible = !customLabel.Visible;
                customLabel.Text = DEFAULT_CUSTOM_STRING;
            }

            if ((labelDisplay & GanttLabelDisplayEnum.ShowTimeLineDuration) != 0)
                durationLabel.Visible = !durationLabel.Visible;

            if ((labelDisplay & GanttLabelDisplayEnum.ShowTimeLineEndDate) != 0)
                endDateLabel.Visible = !endDateLabel.Visible;

            Session.IgnoreOnLabelsChanged = false;
        }

        public void SetLabelsVisibility(GanttLabelDisplayEnum labelsDisplayMask, bool visible)
        {
            // Every label whose flag is in the mask is set to the given visibility, and the others
            // are unchanged. The free-form text is not reset here.
            Session.IgnoreOnLabelsChanged = true;

            if ((labelsDisplayMask & GanttLabelDisplayEnum.ShowTimeLineStartDate) == GanttLabelDisplayEnum.ShowTimeLineStartDate)
                startDateLabel.Visible = visible;

            if ((labelsDisplayMask & GanttLabelDisplayEnum.ShowTimeLineEndDate) == GanttLabelDisplayEnum.ShowTimeLineEndDate)
                endDateLabel.Visible = visible;

            if ((labelsDisplayMask & GanttLabelDisplayEnum.ShowTimeLineDuration) == GanttLabelDisplayEnum.ShowTimeLineDuration)
                durationLabel.Visible = visible;

            if ((labelsDisplayMask & GanttLabelDisplayEnum.ShowTimeLineFreeForm) == GanttLabelDisplayEnum.ShowTimeLineFreeForm)
                customLabel.Visible = visible;

            Session.IgnoreOnLabelsChanged = false;
        }


        public void SetLabelsVisibility(GanttLabelDisplayEnum labelsDisplayMask, GanttLabelDisplayEnum changedFlags)
        {
            // None and ShowAll override changedFlags and hide or show everything. Otherwise only
            // labels named in changedFlags change, each to whether the mask holds its flag.
            // Example: mask StartDate|Duration with changed Duration|EndDate shows the duration,
            // hides the end date and leaves the start label alone.
            Session.IgnoreOnLabelsChanged = true;

            // Turn off all labels when display mask is None
            if (labelsDisplayMask == GanttLabelDisplayEnum.None)
            {
                customLabel.Visible = durationLabel.Visible = endDateLabel.Visible = startDateLabel.Visible = false;
                Session.IgnoreOnLabelsChanged = false;
                return;
            }

            if (labelsDisplayMask == GanttLabelDisplayEnum.ShowAll)
            {
                startDateLabel.Visible = endDateLabel.Visible = customLabel.Visible = durationLabel.Visible = true;
                Session.IgnoreOnLabelsChanged = false;
                return;
            }

            if ((changedFlags & GanttLabelDisplayEnum.ShowTimeLineStartDate) == GanttLabelDisplayEnum.ShowTimeLineStartDate)
                startDateLabel.Visible = (labelsDisplayMask & GanttLabelDisplayEnum.ShowTimeLineStartDate) == GanttLabelDisplayEnum.ShowTimeLineStartDate;

            if ((changedFlags & GanttLabelDisplayEnum.ShowTimeLineFreeForm) == GanttLabelDisplayEnum.ShowTimeLineFreeForm)
            {
                customLabel.Visible = (labelsDisplayMask & GanttLabelDisplayEnum.ShowTimeLineFreeForm) == GanttLabelDisplayEnum.ShowTimeLineFreeForm;
                // The text resets whenever this flag is in changedFlags, even when the label is
                // being shown.
                customLabel.Text = DEFAULT_CUSTOM_STRING;
            }

            if ((changedFlags & GanttLabelDisplayEnum.ShowTimeLineDuration) == GanttLabelDisplayEnum.ShowTimeLineDuration)
                durationLabel.Visible = (labelsDisplayMask & GanttLabelDisplayEnum.ShowTimeLineDuration) == GanttLabelDisplayEnum.ShowTimeLineDuration;

            if ((changedFlags & GanttLabelDisplayEnum.ShowTimeLineEndDate) == GanttLabelDisplayEnum.ShowTimeLineEndDate)
                endDateLabel.Visible = (labelsDisplayMask & GanttLabelDisplayEnum.ShowTimeLineEndDate) == GanttLabelDisplayEnum.ShowTimeLineEndDate;

            Session.IgnoreOnLabelsChanged = false;
        }

        /// <summary>
        /// Each style is returned to its own auto color and shape. The FieldColor defaults that the
        /// AutoStyle setter applies are not set here.
        /// </summary>
        public void SetAutoStyle()
        {
            StartMarkerStyle.SetAutoColor();
            StartMarkerStyle.SetAutoMarker();
            EndMarkerStyle.SetAutoColor();
            EndMarkerStyle.SetAutoMarker();            
            TimeLineStyle.SetAutoColor();
            TimeLineStyle.SetAutoLine();
        }

        /// <summary>
        /// One color goes to both markers and the line through SetColor with true, while
        /// DrawPreview recolours the overdraw markers with false.
        /// </summary>
        public void SetCustomColor(WizColor color)
        {
            StartMarkerStyle.SetColor(color, true);
            EndMarkerStyle.SetColor(color, true);
            TimeLineStyle.SetColor(color, true);
        }

        public override string ToString()
        {
            // Formats the parent's name with Name, so Parent must be set before this is called.
            return string.Format(DataProperties.TIMELINE_TO_STRING, new object[] { Parent.Name, Name });
        }
    }
}
