using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class FormatCondition
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public FormatCondition(FormatCondition other)
        {
            FieldCopy.CopyAll(this, other, typeof(FormatCondition));
        }

        public FormatCondition(FormatConditionOperator conditionalOperator, string formula1, string formula2, WizColor color)
        {
            this.conditionalOperator = conditionalOperator;
            this.formula1 = formula1;
            this.formula2 = formula2;
            this.color = color;
        }
    }
}
