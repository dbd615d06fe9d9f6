// Stand-in for DevExpress.Utils.FormatInfo: how an editor turns its value into display text.
using System;

namespace DevExpress.Utils
{
    public class FormatInfo
    {
        string formatString = string.Empty;
        FormatType formatType;

        internal event EventHandler Changed;

        public string FormatString { get { return formatString; } set { formatString = value ?? string.Empty; Changed?.Invoke(this, EventArgs.Empty); } }
        public FormatType FormatType { get { return formatType; } set { formatType = value; Changed?.Invoke(this, EventArgs.Empty); } }

        /// <summary>The value as text: FormatString is used as a composite format ("{0:..}") or as a plain format pattern.</summary>
        internal string GetDisplayText(object value)
        {
            if (value == null)
                return string.Empty;
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString))
                return value.ToString();
            try {
                if (FormatString.Contains("{"))
                    return string.Format(FormatString, value);
                IFormattable f = value as IFormattable;
                return f != null ? f.ToString(FormatString, null) : value.ToString();
            }
            catch (FormatException) {
                return value.ToString();
            }
        }
    }
}
