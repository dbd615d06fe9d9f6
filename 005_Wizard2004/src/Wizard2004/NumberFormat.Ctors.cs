using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class NumberFormat
    {
        /// <summary>
        /// A number format whose decimal places follow the data, formatting with its own copy of
        /// the invariant number settings.
        /// </summary>
        public NumberFormat()
        {
            formatInfo = (System.Globalization.NumberFormatInfo)System.Globalization.NumberFormatInfo.InvariantInfo.Clone();
            useAutoFormat = true;
        }

        /// <summary>
        /// A number format that shows values as percentages, or as plain numbers.
        /// </summary>
        public NumberFormat(bool showAsPercentage)
            : this()
        {
            this.showAsPercentage = showAsPercentage;
        }

        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public NumberFormat(NumberFormat other)
        {
            FieldCopy.CopyAll(this, other, typeof(NumberFormat));
        }

        public partial class Unit
        {
            public Unit()
            {
            }

            /// <summary>
            /// A unit text with the spaces put before and after it.
            /// </summary>
            public Unit(int spacesBefore, int spacesAfter, string text)
            {
                this.spacesBefore = spacesBefore;
                this.spacesAfter = spacesAfter;
                this.text = text;
            }
        }

        public partial class Currency
        {
            public Currency()
            {
            }

            /// <summary>
            /// A currency symbol written before (or after) the number, with spaces between.
            /// </summary>
            public Currency(bool isBeforeNumber, int spaces, string text)
            {
                this.isBeforeNumber = isBeforeNumber;
                this.spaces = spaces;
                this.text = text;
            }
        }
    }
}
