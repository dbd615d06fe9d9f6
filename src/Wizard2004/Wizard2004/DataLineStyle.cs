/*
 * Holds a data line's style as paired current and auto values for color, dash style and width,
 * with one flag for a custom color and one for custom line settings. UpdateStyleSettings always
 * refreshes the auto values but replaces current values only where the matching flag is off, and
 * SetToAutoStyle copies auto values back. Serialization and EqLogger comparison cover the color
 * only when it is custom, and dash style and width only when the line is custom. Previews draw a
 * horizontal line through the middle of a rectangle with a pen from LineStyle.GetPen.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using System.Xml.Serialization;



namespace Wizard2004
{
    [Serializable]
    public partial class DataLineStyle : System.ICloneable, System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// When false, UpdateStyleSettings overwrites color with the supplied auto color.
        /// </summary>
        private bool isColorCustom;
        private WizColor color; // The line's color
        private WizColor autoColor;

        /// <summary>
        /// Governs dash style and width together; the color has its own flag.
        /// </summary>
        private Boolean custom; // Determines whether the lineStyle settings are custom
        private float width;
        private float autoWidth;
        private DashStyle dashStyle;
        private DashStyle autoDashStyle;

        #region Serialization
        // ISerializable Implementation

        public void GetObjectData(SerializationInfo info, StreamingContext content)
        {
            try
            {
                // Written as a constant 0 ahead of the other values.
                info.AddValue("id", 0);

                info.AddValue("isColorCustom", isColorCustom);
                // A non-custom color is not written, so the "color" key is absent in that case.
                if (isColorCustom)
                    info.AddValue("color", color);


                info.AddValue("custom", custom);
                if (custom)
                {
                    // Code now saved as the "selectedIndex" value in the Wizard Lines list.
                    int dStyle = LineStyle.WizardLines.GetByDashStyle(dashStyle).DisplayOrderUI;
                    // Dash style and width are written only for a custom line, so neither key is
                    // present otherwise.
                    info.AddValue("dashStyle", dStyle);
                    info.AddValue("width", width);
                }
            }
            catch (SerializationException e)
            {
                throw e;
            }
        }
        #endregion

        public virtual bool EqualsTo(System.Object obj)
        {
            // The comparison result is read from EqLogger.LastResult after this block has disposed
            // the logger.
            using (EqLogger logger = new EqLogger(typeof(DataLineStyle)))
            {
                DataLineStyle lineStyle = obj as DataLineStyle;

                EqLogger.Log("isColorCustom", isColorCustom, lineStyle.isColorCustom);
                if (this.isColorCustom)
                    EqLogger.Log("color", color, lineStyle.color);
                EqLogger.Log("custom", custom, lineStyle.custom);
                if (this.custom)
                {
                    int dashStyleCode = LineStyle.WizardLines.GetByDashStyle(dashStyle).DisplayOrderUI;
                    // Dash styles are compared by their WizardLines display index, the same form
                    // that serialization writes.
                    EqLogger.Log("dashStyleCode", dashStyleCode, LineStyle.WizardLines.GetByDashStyle(lineStyle.dashStyle).DisplayOrderUI);
                    EqLogger.Log("width", this.width, lineStyle.width);
                }
            }
            return EqLogger.LastResult;
        }

        public Object Clone()
        {
            return new DataLineStyle(this);
        }

        public void DrawPreview(Graphics g, Rectangle rect, float scale = 1.0f)
        {
            try
            {
                
                // For a rectangle at (10,20) sized 100x40 the center is (60,40), so the line runs
                // from x=10 to x=110 at y=40.
                Point previewCenter = new Point(rect.Width / 2 + rect.Location.X, rect.Height / 2 + rect.Location.Y);                

                using (Pen pen = GetPen())
                {
                    // The stored width is multiplied by scale, so width 2 at scale 1.5 gives a
                    // 3-unit pen.
                    pen.Width = scale * this.width;
                    g.DrawLine(pen, new Point(rect.Left, previewCenter.Y), new Point(rect.Right, previewCenter.Y));
                }
            }
            catch (Exception exce)
            {
                // Drawing errors are caught here and not passed to the caller.
                string k = exce.Message;
            }
        }

        public void DrawPreviewInHimetrics(Graphics g, RectangleF rect, bool useCustomPen)
        {
            try
            {
                PointF previewCenter = new PointF(rect.Width/2+rect.Location.X, rect.Height/2+rect.Location.Y);
                // Unlike DrawPreview, the pen width is not scaled here.
                using (Pen pen = GetPen(useCustomPen))
                {
                    WizDrawingUtilities.DrawLine(g, pen, new PointF(rect.Left, previewCenter.Y), new PointF(rect.Right, previewCenter.Y), false);
                }
            }
            catch (Exception exce)
            {
                string k = exce.Message;
            }
        }

        public void DrawPreviewInHimetrics(Graphics g, RectangleF rect)
        {
            // Defaults useCustomPen to false, while the parameterless GetPen passes true.
            DrawPreviewInHimetrics(g, rect, false);
        }

        /// <summary>
        /// Auto values are always updated; color and line settings are replaced only if their
        /// custom flag is off.
        /// </summary>
        public void UpdateStyleSettings(WizColor color, LineStyle lineStyle)
        {
            this.autoColor = color;
            if (!isColorCustom) this.color = color;
            this.autoDashStyle = lineStyle.DashStyle;
            this.autoWidth = lineStyle.Weight;
            if (!this.IsCustom)
            {
                this.dashStyle = lineStyle.DashStyle;
                this.width = lineStyle.Weight;
            }
        }

        public void SetToAutoStyle()
        {
            SetAutoColor();
            SetAutoLine();
        }

        #region Properites
        public WizColor Color
        {
            get
            {
                // A null color falls back to WizColor.FieldColor.
                if (this.color != null)
                    return this.color;      // new as of 6.0.2344.0420
                else
                    return WizColor.FieldColor;
            }
            set
            {
                // Setting the color leaves isColorCustom unchanged.
                this.color = value;
            }
        }

        public WizColor AutoColor
        {
            get { return this.autoColor; }
            set { this.autoColor = value; }
        }

        /// <summary>
        /// Clears the custom flag before copying autoColor, so later UpdateStyleSettings calls keep
        /// the color in sync.
        /// </summary>
        public void SetAutoColor()
        {
            this.isColorCustom = false;
            this.color = autoColor;
        }

        public void SetAutoLine()
        {
            // Does not touch the color or its flag; SetToAutoStyle combines this with
            // SetAutoColor.
            this.dashStyle = this.autoDashStyle;
            this.width = this.autoWidth;
            this.custom = false;
        }

        public bool IsColorCustom
        {
            get { return isColorCustom; }
            set { isColorCustom = value; }
        }

        /// <summary>
        /// A non-custom color is also recorded as the auto color; a custom one leaves autoColor as
        /// it was.
        /// </summary>
        public void SetColor(WizColor color, Boolean isCustom)
        {
            this.isColorCustom = isCustom;
            if (!this.isColorCustom)
                this.autoColor = color;
            this.color = color;
        }

        public Boolean IsCustom
        {
            get { return this.custom; }
            set { this.custom = value; }
        }

        public DashStyle DashStyle // new as of 6.0.2344.0420
        {
            get { return dashStyle; }
            set { this.dashStyle = value; }
        }


        public DashStyle AutoDashStyle
        {
            get { return autoDashStyle; }
            set { this.autoDashStyle = value; }
        }


        public float Width // new as of 6.0.2344.0420
        {
            get { return this.width; }
            set { this.width = value; }
        }

        public void SetLine(DashStyle dashStyle, float width, Boolean isCustom)
        {
            // As with SetColor, only non-custom values become the new auto values.
            this.custom = isCustom;
            if (!this.custom)
            {
                this.autoDashStyle = dashStyle;
                this.autoWidth = width;
            }
            this.width = width;
            this.dashStyle = dashStyle;
        }


        #endregion

        public Pen GetPen() // added 4.0.2265.0090
        {
            return GetPen(true);
        }

        public Pen GetPen(Boolean useCustomPen)
        {
            // Uses the raw color field, so the FieldColor fallback of the Color property does not
            // apply to the pen.
            return LineStyle.GetPen(this.color, this.width, this.dashStyle, useCustomPen);
        }

    }
}
