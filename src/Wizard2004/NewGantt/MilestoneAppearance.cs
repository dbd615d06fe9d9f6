/*
 * Describes how a milestone is drawn: one marker, on top of the settings kept by the Appearance
 * base class. An appearance either belongs to a style controller or derives from a parent, and in
 * that case its marker is built from the parent's marker. The customization flags combine the base
 * flag with the marker's IsCustom flag. Cloning builds a new instance of the chosen kind and fills
 * it through CopyTo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using Wizard2004;

namespace NewGantt
{
    public partial class MilestoneAppearance : Appearance
    {
        public MilestoneAppearance(StyleController styleController) : base(styleController)
        {
            marker = new Marker();
        }

        public MilestoneAppearance(MilestoneAppearance parentAppearance) : base(parentAppearance)
        {
            // A null parent gives a default marker, matching the controller constructor.
            marker = parentAppearance != null ? new Marker(parentAppearance.Marker) : new Marker();
        }

        private Marker marker;

        public override Appearance CreateChildAppearance()
        {
            return new MilestoneAppearance(this);
        }

        protected override bool AllButColorsIsCustomized
        {
            get
            {
                // Marker customization alone is enough to report the non-color settings as
                // customized.
                return base.AllButColorsIsCustomized || Marker.IsCustom;
            }
            set
            {
                // The chained assignment sets Marker.IsCustom first, then passes the same value to
                // the base flag.
                base.AllButColorsIsCustomized = Marker.IsCustom = value;
            }
        }
        /// <summary>
        /// Gets or sets the appearance of the milestone marker.
        /// </summary>
        /// <value>A <see cref="Marker"></see> object that determines the appearance of the 
        /// milestone marker.</value>
        [Serialize("Marker")]
        public Marker Marker
        {
            get
            {
                return marker;
            }
            protected set
            {
                marker = value;
            }
        }

        public override bool IsCustomized
        {
            get
            {
                // The whole appearance counts as customized if either the base settings or the
                // marker are marked custom.
                return base.IsCustomized || Marker.IsCustom;
            }
            set
            {
                base.IsCustomized = value;
                // The marker flag follows the base flag, so clearing one clears both.
                Marker.IsCustom = value;
            }
        }

        public override Appearance Clone(StyleController styleController)
        {
            MilestoneAppearance clone = new MilestoneAppearance(styleController);
            CopyTo(clone);
            return clone;
        }

        public override Appearance Clone(Appearance parentAppearance)
        {
            // A parent that is not a MilestoneAppearance becomes null through the cast, so the
            // clone starts with a default marker.
            MilestoneAppearance clone = new MilestoneAppearance((parentAppearance as MilestoneAppearance));
            CopyTo(clone);
            return clone;
        }
        /// <summary>
        /// Copy all properties to another appearance
        /// </summary>
        /// <param name="ap">Target Appearance</param>
        protected void CopyTo(MilestoneAppearance ap)
        {
            // The marker is copied before the base settings, the reverse of the order in the
            // dateline appearance.
            ap.Marker.From(Marker);
            base.CopyTo(ap);
        }
    }
}
