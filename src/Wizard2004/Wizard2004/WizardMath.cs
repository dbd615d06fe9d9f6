using System;
using System.Drawing;

namespace Wizard2004
{
    public class WizardMath
    {

        /// <summary>
        /// Computes Math.Pow(10, x), but takes cares of out-of-range cases for double values Epsilon and MaxValue.
        /// </summary>
        /// <param name="x">Double</param>
        public static double Exp10(double x)
        {
            double a, b, c;
            a = double.Epsilon;
            b = -324;
            c = 1.79769313486232E+307;
            double d = 307;
            // Values at or below -324 give double.Epsilon instead of underflowing to 0, so callers
            // can divide by or take the log of the result.
            if (x <= b)
            {
                return a;
            }
            // Values at or above 307 are capped at about 1.8e307 instead of growing toward
            // infinity.
            if (x >= d)
            {
                return c;
            }
            return Math.Pow(10, x);
        }
        

        /// <summary>
        /// Gets the distance between two PointF objects.
        /// </summary>
        /// <param name="pt1"></param>
        /// <param name="pt2"></param>
        /// <returns></returns>
        public static float Distance(PointF pt1, PointF pt2)
        {
            return (float)Math.Sqrt(Math.Pow(pt2.X - pt1.X, 2) + Math.Pow(pt2.Y - pt1.Y, 2));
        }

        // WizardMath cannot be instantiated
        private WizardMath()
        {
        }


        /// <summary>
        /// Returns the number as a string, truncated to three digits after the decimal separator.
        /// 
        /// Note: Truncating the number provides results that are generally more aesthetically pleasing.
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static string TruncateNumber(double val)
        {
            int roundingBits;
            string s;
            string decimalSeparator;

            roundingBits = 3;

            decimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

            s = val.ToString();

            string exponent = "";
            int exponentIndex = s.IndexOf('E');
            if (exponentIndex > -1)
            {
                exponent = s.Substring(exponentIndex);
                s = s.Substring(0, exponentIndex);
            }

            int separatorIndex = s.LastIndexOf(decimalSeparator);
            // Uses the current culture separator because val.ToString() formats with the current
            // culture.
            if (separatorIndex > -1)
                if (separatorIndex + roundingBits + decimalSeparator.Length < s.Length)
                    return s.Substring(startIndex: 0, length: separatorIndex + roundingBits + decimalSeparator.Length) + exponent;

            return s + exponent;
        }
    }
}
