using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class PatternStyle
    {
        /// <summary>
        /// A named pattern from its legacy pattern code (see SetBrushAndHatchStyle), whether it
        /// fills the shape instead of the background, and its place in the pattern lists.
        /// </summary>
        public PatternStyle(string name, int patternGDI, bool isInverse, int displayOrderUI)
        {
            this.name = name;
            SetBrushAndHatchStyle(patternGDI);
            this.isInverse = isInverse;
            this.displayOrderUI = displayOrderUI;
        }

        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public PatternStyle(PatternStyle other)
        {
            FieldCopy.CopyAll(this, other, typeof(PatternStyle));
        }

        /// <summary>
        /// A pattern read back: the pattern of the wizard's list at its display position.
        /// </summary>
        protected PatternStyle(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : this(WizardPatterns.GetByDisplayOrderUI(info.GetInt32("displayOrderUI")))
        {
        }
    }
}
