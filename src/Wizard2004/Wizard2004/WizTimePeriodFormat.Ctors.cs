using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class WizTimePeriodFormat
    {
        /// <summary>
        /// A heading format with its id and the id of its twin in the other date type (absolute
        /// or relative).
        /// </summary>
        public WizTimePeriodFormat(IDTimeHeadingEnum formatID, IDTimeHeadingEnum friendFormatID)
        {
            this.formatID = formatID;
            this.friendFormatID = friendFormatID;
            this.format = "";
        }

        public WizTimePeriodFormat(WizTimePeriodFormat other)
        {
            dateType = other.dateType;
            timeHeading = other.timeHeading;
            periodDisplay = other.periodDisplay;
            periodDisplayData = other.periodDisplayData;
            format = other.format;
            formatID = other.formatID;
            friendFormatID = other.friendFormatID;
        }
    }
}
