using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class WizardGrowthLine
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public WizardGrowthLine(WizardGrowthLine other)
        {
            FieldCopy.CopyAll(this, other, typeof(WizardGrowthLine));
        }

        public WizardGrowthLine()
        {
        }
    }
}
