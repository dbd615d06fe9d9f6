using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Wizard2004
{
    /// <summary>
    /// The style of a series drawn as a line: its line (colour, dash style, width, shown or
    /// not) and its markers, each either automatic or set by the user.
    /// </summary>
    [Serializable]
    public class SeriesLineStyle : DataLineStyle
    {
        private DataMarkerStyle marker = new DataMarkerStyle();
        private bool showLine = true;

        public SeriesLineStyle()
        {
        }

        public SeriesLineStyle(SeriesLineStyle other)
            : base(other)
        {
            marker = (DataMarkerStyle)other.marker.Clone();
            showLine = other.showLine;
        }

        protected SeriesLineStyle(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// The line's dash style and width.
        /// </summary>
        public DashStyle LineDashStyle
        {
            get { return DashStyle; }
            set { DashStyle = value; }
        }

        public float LineWidth
        {
            get { return Width; }
            set { Width = value; }
        }

        public bool ShowLine
        {
            get { return showLine; }
            set { showLine = value; }
        }

        public bool IsLineStyleCustom
        {
            get { return IsCustom; }
            set { IsCustom = value; }
        }

        public MarkerStyleEnum MarkerType
        {
            get { return marker.MarkerType; }
            set { marker.MarkerType = value; }
        }

        public float MarkerSize
        {
            get { return marker.Size; }
            set { marker.Size = value; }
        }

        public bool IsMarkerStyleCustom
        {
            get { return marker.IsCustom; }
            set { marker.IsCustom = value; }
        }

        /// <summary>
        /// Whether any part of the style (colour, line or marker) is set by the user.
        /// </summary>
        public bool CustomSettings
        {
            get { return IsColorCustom || IsLineStyleCustom || IsMarkerStyleCustom; }
        }

        public void SetColor(WizColor color)
        {
            SetColor(color, true);
        }

        public void SetMarker(MarkerStyleEnum markerType, float size, bool isCustom)
        {
            marker.SetMarker(markerType, size, isCustom);
        }

        public void SetMarker(MarkerStyleEnum markerType, float size)
        {
            SetMarker(markerType, size, true);
        }

        public void SetAutoMarker()
        {
            marker.SetAutoMarker();
        }

        /// <summary>
        /// Sets the line (dash style and width) as automatic or user settings.
        /// </summary>
        public void Initialize(DashStyle dashStyle, float width, bool isCustom)
        {
            SetLine(dashStyle, width, isCustom);
        }

        /// <summary>
        /// Takes the automatic colour, line and marker; the parts the user set keep their values.
        /// </summary>
        public void UpdateStyleSettings(WizColor color, LineStyle lineStyle, MarkerStyle markerStyle)
        {
            UpdateStyleSettings(color, lineStyle);
            marker.UpdateStyleSettings(color, markerStyle);
        }

        public void UpdateStyleSettings(WizColor color, LineStyle lineStyle, MarkerStyleEnum markerType)
        {
            UpdateStyleSettings(color, lineStyle, new MarkerStyle(markerType));
        }
    }
}
