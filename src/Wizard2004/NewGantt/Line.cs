/*
 * Holds a line's dash style and width as optional local overrides that fall back through a chain
 * of parent lines, so a line records only what differs from its parent. Each read walks up the
 * parents until one has a value, ending at Solid and 0.001 for a line with no parent. It asks to
 * be serialized only while it has an override of its own.
 */
using System;
using System.Diagnostics.Contracts;
using System.Drawing.Drawing2D;
using System.Linq;
using Wizard2004;

namespace NewGantt
{
    public partial class Line : IShouldSerializeCheck
    {
        public Line(Line parentLine)
        {
            this.parentLine = parentLine;
        }

        protected Line parentLine;

        private const DashStyle DefaultStyle = DashStyle.Custom;

        private const float DefaultWidth = float.NaN;

        [Serialize("DashStyle")]
        protected DashStyle? style { get; set; }

        [Serialize("Width")]
        protected float? width { get; set; }

        public bool IShouldSerialize
        {
            get { return IsCustom; }
        }

        public bool IsCustom
        {
            get
            {
                return
                    style != null ||
                    width != null;
            }
            set
            {
                if (value)
                {
                    // Reads the resolved values before assigning them, so an inheriting line
                    // copies its parent's current settings and stops following later parent
                    // changes.
                    style = DashStyle;
                    width = Width;
                }
                else if (parentLine != null)
                {
                    // Clearing happens only when a parent exists; a line with no parent keeps its
                    // overrides.
                    style = null;
                    width = null;
                }
            }
        }

        public DashStyle DashStyle
        {
            get
            {
                if (style != null) return style.Value;
                return parentLine != null ? parentLine.DashStyle : DashStyle.Solid;
            }
            set
            {
                // An undefined value such as (DashStyle)99 is stored as Solid instead.
                style = Enum.IsDefined(typeof(DashStyle), value) ? value : DashStyle.Solid;
            }
        }

        public float Width
        {
            get
            {
                if (width != null) return width.Value;
                return parentLine != null ? parentLine.Width : 0.001f;
            }
            set
            {
                width = value;
            }
        }

        /// <summary>
        /// Copy the values from another set of values.
        /// </summary>
        /// <param name="src">The set to copy.</param>
        public void From(Line src)
        {
            // Copies only local overrides, so if src inherits a value, this line inherits it too,
            // from its own parent.
            style = src.style;
            width = src.width;
        }

        public Line Clone(Line parentLine)
        {
            return new Line(parentLine) { style = style, width = width };
        }
    }
}
