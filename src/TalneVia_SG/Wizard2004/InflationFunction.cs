/*
 * A spreadsheet custom function scales an amount by the ratio of two entries in a fixed yearly
 * table, picked by a source year and a target year. Evaluate writes either a number or a Ref error
 * into the result. Callers reach the function through one shared static instance.
 */
using SpreadsheetGear.CustomFunctions;

namespace Wizard2004
{

    /// <summary>
    /// INFLATION Function.
    /// </summary>
    public class INFLATIONFunction : Function
    {
        /// <summary>
        /// Evaluate.
        /// </summary>
        public override void Evaluate(IArguments arguments, SpreadsheetGear.CustomFunctions.IValue result)
        {
            try
            {
                if (arguments.Count == 3)
                {
                    // The 67 entries map years 1959 to 2025 onto indexes 0 to 66.
                    double[] inflationfigure = new double[] { 22.06, 22.38, 22.62, 22.93, 23.19, 23.54, 23.98, 24.67, 25.43, 26.53, 27.81, 29.29, 30.83, 32.18, 34.01, 36.96, 40.36, 42.79, 45.58, 48.73, 52.69, 57.38, 62.71, 66.51, 69.22, 71.79, 74.04, 75.65, 77.83, 80.45, 83.56, 86.83, 89.76, 91.70, 94.16, 96.13, 98.18, 99.99, 101.66, 102.86, 104.37, 106.18, 107.89, 109.51, 111.07, 112.64, 114.17, 115.92, 117.95, 120.16, 122.60, 125.22, 127.90, 130.64, 133.45, 136.33, 139.28, 142.31, 145.41, 148.58, 151.84, 155.18, 158.61, 162.14, 165.75, 169.47, 173.31 };
                    double amount = arguments.GetNumber(0);
                    // The casts truncate years, so 1960.9 becomes 1960.
                    int fromyear = (int)arguments.GetNumber(1);
                    int toyear = (int)arguments.GetNumber(2);
                    // For example, amount 100 from 1959 to 1960 gives 100 * 22.38 / 22.06, about
                    // 101.45.
                    result.Number = amount * inflationfigure[toyear - 1959] / inflationfigure[fromyear - 1959];
                }
                else
                {
                    result.Error = SpreadsheetGear.ValueError.Ref;
                }
            }
            catch 
            {
                // A year outside the table throws out of range and ends up here.
                result.Error = SpreadsheetGear.ValueError.Ref;
            }
        }

        /// <summary>
        /// GetFunction.
        /// </summary>
        public static INFLATIONFunction GetFunction = new INFLATIONFunction();
    }
}
