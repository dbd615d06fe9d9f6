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
        /// A number format read back: its display settings, unit and currency.
        /// </summary>
        protected NumberFormat(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : this()
        {
            showAsPercentage = info.GetBoolean("ShowAsPercentage");
            useAutoFormat = info.GetBoolean("UseAutoFormat");
            useThousandSeparator = info.GetBoolean("UseThousandSeparator");
            decimalPlaces = info.GetInt32("DecimalPlaces");
            showBrackets = info.GetBoolean("ShowBrackets");
            showSign = info.GetBoolean("ShowSign");
            unit = (Unit)info.GetValue("Unit", typeof(Unit));
            currency = (Currency)info.GetValue("Currency", typeof(Currency));
            trimTrailingZeros = info.GetBoolean("TrimTrailingZeros");
        }

        /// <summary>
        /// A copy of the given one (its fields).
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

            /// <summary>
            /// A unit read back.
            /// </summary>
            protected Unit(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            {
                text = info.GetString("text");
                spacesAfter = info.GetInt32("SpacesAfter");
                spacesBefore = info.GetInt32("SpacesBefore");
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

            /// <summary>
            /// A currency read back.
            /// </summary>
            protected Currency(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            {
                text = info.GetString("Text");
                isBeforeNumber = info.GetBoolean("IsBeforeNumber");
                spaces = info.GetInt32("Spaces");
            }
        }
    }
}
