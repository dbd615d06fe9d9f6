/*
 * Describes how a dateline is drawn: a top marker, a bottom marker and a line, on top of the
 * settings kept by the Appearance base class. An appearance either belongs to a style controller
 * or derives from a parent appearance, and in that case its three parts are built from the
 * parent's parts. The customization flags combine the base flag with each part's own IsCustom
 * flag. Cloning builds a fresh instance of the chosen kind and then fills it through CopyTo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using Wizard2004;

namespace NewGantt
{
    public partial class DatelineAppearance : Appearance
    {
        public DatelineAppearance(StyleController styleController) : base(styleController)
        {
            // A controller-owned appearance has no parent, so every part starts from its defaults.
            topMarker = new Marker();
            bottomMarker = new Marker();
            // The cast to Line picks the Line(Line) constructor, so the line is built with no
            // parent line.
            line = new Line((Line)null);
        }

        public DatelineAppearance(DatelineAppearance parentAppearance) : base(parentAppearance)
        {
            // A null parent is allowed; each part then falls back to its defaults, as in the
            // controller constructor.
            topMarker = parentAppearance != null ? new Marker(parentAppearance.TopMarker) : new Marker();
            bottomMarker = parentAppearance != null ? new Marker(parentAppearance.BottomMarker) : new Marker();
            // The null-conditional passes null on to the Line constructor when there is no parent,
            // which matches the root case.
            line = new Line(parentAppearance?.Line);
        }

        private Marker topMarker;
        private Marker bottomMarker;
        private Line line;

        public override Appearance CreateChildAppearance()
        {
            return new DatelineAppearance(this);
        }
        /// <summary>
        /// Gets or sets the appearance settings for the top marker.
        /// </summary>
        /// <value>A <see cref="T:NewGantt.Marker"></see> object that determines the appearance of the top marker.</value>
        [Serialize("TopMarker")]
        public Marker TopMarker
        {
            get
            {
                return topMarker;
            }
            protected set
            {
                topMarker = value;
            }
        }
        /// <summary>
        /// Gets or sets the appearance settings for the bottom marker.
        /// </summary>
        /// <value>A <see cref="T:NewGantt.Marker"></see> object that determines the appearance of the bottom marker.</value>
        [Serialize("BottomMarker")]
        public Marker BottomMarker
        {
            get
            {
                return bottomMarker;
            }
            protected set
            {
                bottomMarker = value;
            }
        }
        /// <summary>
        /// Gets or sets the appearance settings for the dateline.
        /// </summary>
        /// <value>A <see cref="T:NewGantt.Line"></see> object that determines the appearance of the dateline.</value>
        [Serialize("Line")]
        public Line Line
        {
            get
            {
                return line;
            }
            protected set
            {
                line = value;
            }
        }

        protected override bool AllButColorsIsCustomized
        {
            get
            {
                // Any single customized part is enough to report the whole appearance as
                // customized.
                return base.AllButColorsIsCustomized || TopMarker.IsCustom || BottomMarker.IsCustom || this.Line.IsCustom;
            }
            set
            {
                base.AllButColorsIsCustomized = value;
                // The chained assignment sets Line first, then BottomMarker, then TopMarker, so
                // all three parts end up with the same flag as the base.
                TopMarker.IsCustom = (BottomMarker.IsCustom = (this.Line.IsCustom = value));
            }
        }

        public override bool IsCustomized
        {
            get
            {
                return base.IsCustomized || TopMarker.IsCustom || BottomMarker.IsCustom || this.Line.IsCustom;
            }
            set
            {
                base.IsCustomized = value;
                // Clearing this flag also clears every part's flag, so later reads return false
                // only if the base also reports false.
                TopMarker.IsCustom = (BottomMarker.IsCustom = (this.Line.IsCustom = value));
            }
        }

        public override Appearance Clone(StyleController styleController)
        {
            DatelineAppearance clone = new DatelineAppearance(styleController);
            CopyTo(clone);
            return clone;
        }

        public override Appearance Clone(Appearance parentAppearance)
        {
            // If the given parent is not a DatelineAppearance, the cast yields null and the clone
            // is built with default parts before CopyTo fills them.
            DatelineAppearance clone = new DatelineAppearance((parentAppearance as DatelineAppearance));
            CopyTo(clone);
            return clone;
        }

        protected void CopyTo(DatelineAppearance ap)
        {
            // Base settings are copied first; then each part of the target takes its values from
            // the matching part of this instance through From.
            base.CopyTo(ap);
            ap.TopMarker.From(TopMarker);
            ap.BottomMarker.From(BottomMarker);
            ap.Line.From(this.Line);
        }
    }
}
