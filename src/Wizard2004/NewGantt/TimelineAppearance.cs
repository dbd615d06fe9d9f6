using System;

namespace NewGantt
{
    /// <summary>
    /// Timeline task appearance.
    /// </summary>
    public partial class TimelineAppearance : Appearance
    {
        public TimelineAppearance(StyleController styleController) : base(styleController)
        {
            StartMarker = new Marker();
            EndMarker = new Marker();
            Line = new Line((Line)null);
        }

        public TimelineAppearance(TimelineAppearance parentAppearance) : base(parentAppearance)
        {
            StartMarker = parentAppearance != null ? new Marker(parentAppearance.StartMarker) : new Marker();
            EndMarker = parentAppearance != null ? new Marker(parentAppearance.EndMarker) : new Marker();
            Line = new Line(parentAppearance?.Line);
        }

        protected LineMarkersEnum lineMarkersStyle = LineMarkersEnum.Arrows;

        /// <summary>
        /// Creates an appearance that inherits its values from the current one.
        /// </summary>
        public override Appearance CreateChildAppearance()
        {
            return new TimelineAppearance(this);
        }

        /// <summary>
        /// Returns the instance of the parent appearance.
        /// </summary>
        protected TimelineAppearance ParentTimelineAppearance { get { return ParentAppearance as TimelineAppearance; } }

        #region StartTip
        [Serialize("StartTip", default(bool))]
        protected bool? startTip { get; set; }
        /// <summary>
        /// Gets or sets a value that specifies whether the start tip needs to be added to the element.
        /// </summary>
        public bool StartTip
        {
            // Resolution order: the local value, then the parent chain, then false. A null local
            // value means "not customized", so a value that matches the parent is still kept as
            // customized.
            get { return (startTip ?? ParentTimelineAppearance?.StartTip) ?? default(bool); }
            set { startTip = value; UpdateAllButColorsIsCustom(); }
        }
        /// <summary>
        /// Gets or sets whether the StartTip is customized.
        /// </summary>
        public bool IsStartTipCustom { get { return startTip != null; } set { startTip = value ? (bool?)StartTip : null; } }
        #endregion

        #region EndTip
        [Serialize("EndTip", default(bool))]
        protected bool? endTip { get; set; }
        /// <summary>
        /// Gets or sets a value that specifies whether the end tip needs to be added to the element.
        /// </summary>
        public bool EndTip
        {
            get { return (endTip ?? ParentTimelineAppearance?.EndTip) ?? default(bool); }
            set { endTip = value; UpdateAllButColorsIsCustom(); }
        }
        /// <summary>
        /// Gets or sets whether the EndTip is customized.
        /// </summary>
        public bool IsEndTipCustom { get { return endTip != null; } set { endTip = value ? (bool?)EndTip : null; } }
        #endregion

        #region Height
        [Serialize("Height", 1)]
        protected float? height { get; set; }
        /// <summary>
        /// Gets or sets the height of the element.
        /// </summary>
        public float Height
        {
            // Falls back to 1 when neither this appearance nor any parent holds a value.
            get { return (height ?? ParentTimelineAppearance?.Height) ?? (float)1; }
            set { height = value; UpdateAllButColorsIsCustom(); }
        }
        /// <summary>
        /// Gets or sets whether the Height is customized.
        /// </summary>
        public bool IsHeightCustom { get { return height != null; } set { height = value ? (float?)Height : null; } }
        #endregion

        #region Markers style
        /// <summary>
        /// Gets the marker that is anchored to the element start.
        /// </summary>
        [Serialize("StartMarker")]
        public Marker StartMarker { get; protected set; }
        /// <summary>
        /// Gets the marker that is anchored to the element end.
        /// </summary>
        [Serialize("EndMarker")]
        public Marker EndMarker { get; protected set; }
        /// <summary>
        /// Gets or sets a predefined set of markers to be associated with the element.
        /// </summary>
        public LineMarkersEnum LineMarkersStyle
        {
            // Rebuilds the cached style from StartMarker each time it is read, so a style changed
            // directly on the marker shows here. With no StartMarker, or a start style outside the
            // four listed, the last cached value is returned, which is Arrows on a new instance.
            get {
                if (StartMarker != null)
                {
                    switch (StartMarker.Style)
                    {
                        case Wizard2004.MarkerStyleEnum.LeftTriangle:
                            lineMarkersStyle = LineMarkersEnum.Arrows;
                            break;
                        case Wizard2004.MarkerStyleEnum.Cross:
                            lineMarkersStyle = LineMarkersEnum.Crosses;
                            break;
                        case Wizard2004.MarkerStyleEnum.SmallOpenCircle:
                            lineMarkersStyle = LineMarkersEnum.Circles;
                            break;
                        case Wizard2004.MarkerStyleEnum.Star:
                            lineMarkersStyle = LineMarkersEnum.Asterisks;
                            break;
                        default:
                            break;
                    }
                }
                return lineMarkersStyle;
            }
            // Writes the two marker styles and never the cached field; the getter reads the new
            // style back from StartMarker. StartMarker and EndMarker must both be non-null, and a
            // value not listed leaves the markers as they are.
            set
            {
                // Arrows is the only set whose start and end styles differ: a left triangle at the
                // start and a right triangle at the end.
                if (value == LineMarkersEnum.Arrows)
                {
                    StartMarker.Style = Wizard2004.MarkerStyleEnum.LeftTriangle;
                    EndMarker.Style = Wizard2004.MarkerStyleEnum.RightTriangle;
                }
                else if (value == LineMarkersEnum.Crosses)
                {
                    StartMarker.Style = Wizard2004.MarkerStyleEnum.Cross;
                    EndMarker.Style = Wizard2004.MarkerStyleEnum.Cross;
                }
                else if (value == LineMarkersEnum.Circles)
                {
                    StartMarker.Style = Wizard2004.MarkerStyleEnum.SmallOpenCircle;
                    EndMarker.Style = Wizard2004.MarkerStyleEnum.SmallOpenCircle;
                }
                else if (value == LineMarkersEnum.Asterisks)
                {
                    StartMarker.Style = Wizard2004.MarkerStyleEnum.Star;
                    EndMarker.Style = Wizard2004.MarkerStyleEnum.Star;
                }
            }
        }

        /// <summary>
        /// Gets or sets the width of the markers.
        /// </summary>
        public float LineMarkersWeight
        {
            // Reports only the start marker's weight, on the assumption that the setter keeps both
            // markers equal. A weight set straight on EndMarker is not reflected here.
            get {  return StartMarker.Weight; }
            set { 
                StartMarker.Weight = value;
                EndMarker.Weight = value;
            }
        }
        #endregion

        #region Line
        /// <summary>
        /// Gets the line, associated with the element.
        /// </summary>
        [Serialize("Line")]
        public Line Line { get; protected set; }
        #endregion

        #region BracketUp
        /// <summary>
        /// Unlike the other backing values this one is public, so code can set it without the
        /// customization update that the BracketUp setter runs.
        /// </summary>
        [Serialize("BracketUp")]
        public bool? bracketUp { get; set; }
        /// <summary>
        /// Gets or sets a value that specifies whether the bracket needs to be drawn on the top of the element, or at the bottom.
        /// </summary>
        public bool BracketUp
        {
            get { return (bracketUp ?? ParentTimelineAppearance?.BracketUp) ?? default(bool); }
            set { bracketUp = value; UpdateAllButColorsIsCustom(); }
        }
        /// <summary>
        /// Gets or sets whether the BracketUp is customized.
        /// </summary>
        public bool IsBracketUpCustom { get { return bracketUp != null; } set { bracketUp = value ? (bool?)BracketUp : null; } }
        #endregion

        #region TipWidth
        [Serialize("TipWidth")]
        protected float? tipWidth { get; set; }
        /// <summary>
        /// Gets or sets the width of the tip.
        /// </summary>
        public float TipWidth
        {
            // As with Height, the value falls back to 1 when no appearance in the chain sets it.
            get { return (tipWidth ?? ParentTimelineAppearance?.TipWidth) ?? (float)1; }
            set { tipWidth = value; UpdateAllButColorsIsCustom(); }
        }
        /// <summary>
        /// Gets or sets whether the TipWidth is customized.
        /// </summary>
        public bool TipWidthIsCustom { get { return tipWidth != null; } set { tipWidth = value ? (float?)TipWidth : null; } }
        #endregion

        #region TipDistance
        [Serialize("TipDistance")]
        protected float? tipDistance { get; set; }
        /// <summary>
        /// Gets or sets the distance between the tip and the task.
        /// </summary>
        public float TipDistance
        {
            get { return (tipDistance ?? ParentTimelineAppearance?.TipDistance) ?? (float)1; }
            set { tipDistance = value; UpdateAllButColorsIsCustom(); }
        }
        /// <summary>
        /// Gets or sets whether the TipDistance is customized.
        /// </summary>
        public bool TipDistanceIsCustom { get { return tipDistance != null; } set { tipDistance = value ? (float?)TipDistance : null; } }
        #endregion

        /// <summary>
        /// True if any non-colour setting is local here or the base reports one. Needs StartMarker,
        /// EndMarker and Line to be non-null.
        /// </summary>
        protected override bool AllButColorsIsCustomized
        {
            get {
                if (base.AllButColorsIsCustomized) { return true; }
                if (IsHeightCustom || IsEndTipCustom || IsStartTipCustom || TipWidthIsCustom || TipDistanceIsCustom ||
                    StartMarker.IsCustom || EndMarker.IsCustom || Line.IsCustom || IsBracketUpCustom) { return true; }
                return false;
            }
            set
            {
                base.AllButColorsIsCustomized = value;
                // Each flag set to true freezes the value currently inherited; set to false, every
                // value reverts to inheritance.
                IsHeightCustom = TipWidthIsCustom = TipDistanceIsCustom = IsBracketUpCustom = IsEndTipCustom = IsStartTipCustom = value;
                StartMarker.IsCustom = EndMarker.IsCustom = Line.IsCustom = value;
            }
        }

        /// <summary>
        /// Same settings as AllButColorsIsCustomized, but it defers to base.IsCustomized instead of
        /// base.AllButColorsIsCustomized, so colour customization counts here too.
        /// </summary>
        public override bool IsCustomized
        {
            get
            {
                if (IsHeightCustom) { return true; }
                if (IsEndTipCustom || IsStartTipCustom || TipWidthIsCustom) { return true; }
                if (StartMarker.IsCustom || EndMarker.IsCustom || Line.IsCustom || IsBracketUpCustom) { return true; }
                if (base.IsCustomized) { return true; }
                return TipDistanceIsCustom;
            }
            set
            {
                // The base flag is set before the local flags; every local flag, marker and line
                // then takes the same value.
                base.IsCustomized = value;
                IsHeightCustom = IsEndTipCustom = IsStartTipCustom = 
                IsBracketUpCustom = StartMarker.IsCustom = EndMarker.IsCustom = Line.IsCustom= TipWidthIsCustom = TipDistanceIsCustom = value;
            }
        }
        /// <summary>
        /// Creates a copy of the current object.
        /// </summary>
        /// <param name="styleController">The associated style controller.</param>
        /// <returns>The copy of the current instance.</returns>
        public override Appearance Clone(StyleController styleController)
        {
            // The copy is tied to the style controller and not to this instance's parent, so unset
            // values will resolve along the new chain.
            var ap = new TimelineAppearance(styleController);
            CopyTo(ap);
            return ap;
        }
        /// <summary>
        /// Creates a copy of the current object.
        /// </summary>
        /// <param name="parentAppearance">Appearance that should become a parent appearance for the new instance.</param>
        /// <returns>The copy of the current instance.</returns>
        public override Appearance Clone(Appearance parentAppearance)
        {
            // A parent that is not a TimelineAppearance becomes null, and the copy then inherits
            // nothing at the timeline level.
            var ap = new TimelineAppearance(parentAppearance as TimelineAppearance);
            CopyTo(ap);
            return ap;
        }
        protected void CopyTo(TimelineAppearance ap)
        {
            // The markers and line are filled in place through From, not swapped for shared
            // instances, so the copy's ones must already exist after construction.
            base.CopyTo(ap);
            ap.StartMarker.From(this.StartMarker);
            ap.EndMarker.From(this.EndMarker);
            ap.Line.From(this.Line);
            // Copies the nullable backing values rather than the public properties, which keeps
            // unset values inherited; copying the resolved properties would turn every value into
            // a customized one.
            ap.startTip = this.startTip;
            ap.endTip = this.endTip;
            ap.height = this.height;
            ap.tipDistance = this.tipDistance;
            ap.tipWidth = this.tipWidth;
            ap.bracketUp = this.bracketUp;
        }
    }
}
