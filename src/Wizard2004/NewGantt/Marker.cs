/*
 * Stores a marker's style and weight as optional overrides resolved through a parent marker. The
 * parameterless constructor builds a separate parent that holds the defaults, None and NaN, and
 * SetDefaults can rewrite them later. The two-value constructor makes a marker that ends the chain
 * by holding both values itself. It asks to be serialized only while it has an override.
 */
using Wizard2004;

namespace NewGantt
{
    public partial class Marker : IShouldSerializeCheck
    {
        /// <summary>
        /// A marker with no parent; its defaults are a parent marker without style and weight.
        /// </summary>
        public Marker()
        {
            // A new marker has no parent yet, so this creates one carrying None and NaN as the
            // values it inherits.
            SetDefaults(DefaultStyle, DefaultWeight);
        }

        public Marker(Marker parentMarker)
        {
            this.parentMarker = parentMarker;
        }

        public Marker(MarkerStyleEnum style, float weight)
        {
            this.style = style;
            this.weight = weight;
        }

        protected Marker parentMarker;

        private const MarkerStyleEnum DefaultStyle = MarkerStyleEnum.None;
        private const float DefaultWeight = float.NaN;

        [Serialize("Style")]
        protected MarkerStyleEnum? style { get; set; }

        [Serialize("Weight")]
        protected float? weight { get; set; }

        public bool IShouldSerialize
        {
            get { return this.IsCustom; }
        }

        public bool IsCustom
        {
            get
            {
                return style != null ||
                weight != null;
            }
            set
            {
                if (value)
                {
                    // Captures the resolved values, so the marker keeps them even if its parent
                    // changes later.
                    style = Style;
                    weight = Weight;
                }
                else
                {
                    // Unlike Line, this clears the overrides even when there is no parent, after
                    // which Style reads None.
                    style = null;
                    weight = null;
                }
            }
        }


        public MarkerStyleEnum Style
        {
            get
            {
                if (style != null) return style.Value;
                return this.parentMarker != null ? this.parentMarker.Style : MarkerStyleEnum.None;
            }
            set { style = value; }
        }

        public float Weight
        {
            get
            {
                if (weight != null) return weight.Value;
                // Resolution depends on the chain ending at a marker whose weight is set, such as
                // one made by the two-value constructor or SetDefaults.
                return this.parentMarker.Weight;
            }
            set { weight = value; }
        }

        public void SetDefaults(MarkerStyleEnum s, float w)
        {

            if (parentMarker == null)
            {
                this.parentMarker = new Marker(s, w);
            }
            else
            {
                // An existing parent is rewritten in place, so every marker that shares it, clones
                // included, sees the new defaults.
                parentMarker.style = s;
                parentMarker.weight = w;
            }

        }

        /// <summary>
        /// Copy the values from another set of values.
        /// </summary>
        /// <param name="src">The set to copy.</param>
        public void From(Marker src)
        {
            style = src.style;
            weight = src.weight;
        }

        public Marker Clone()
        {
            // The clone shares this marker's parent object rather than a copy of it, and takes
            // this marker's overrides.
            return new Marker(parentMarker) { style = style, weight = weight };
        }
    }
}
