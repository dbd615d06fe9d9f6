using System;
using System.Collections.Generic;
using System.Globalization;
using DevExpress.Spreadsheet.Functions;

namespace Wizard2004 {
    /// <summary>
    /// INFLATION(amount, fromYear, toYear) rescales the amount by the ratio of the table entries
    /// for the two years.
    /// </summary>
    public class INFLATIONFunction2 : ICustomFunction {
        private readonly ParameterInfo[] functionParameters = new ParameterInfo[] { new ParameterInfo(ParameterType.Value, ParameterAttributes.Required), new ParameterInfo(ParameterType.Value, ParameterAttributes.Required), new ParameterInfo(ParameterType.Value, ParameterAttributes.Required) };

        public static readonly INFLATIONFunction2 GetFunction = new INFLATIONFunction2();

        /// <summary>
        /// Gets a value indicating the name of the function returned when an
        /// active culture is English group of cultures.
        /// </summary>
        public string Name => "INFLATION";

        #region IFunction Members
        /// <summary>
        /// Gets an array of objects desribing  function parameters.
        /// </summary>
        ParameterInfo[] IFunction.Parameters { get { return functionParameters; } }

        /// <summary>
        /// Gets a value indicating the custom function result type.
        /// </summary>
        ParameterType IFunction.ReturnType { get { return ParameterType.Value; } }

        /// <summary>
        /// Gets a value indicating whether this is a volatile function. A volatile function
        /// is calculated whenever a workbook is opened and recalculated.
        /// </summary>
        bool IFunction.Volatile { get { return false; } }

        /// <summary>
        /// Gets the name of this custom function.
        /// </summary>
        /// <param name="culture">The culture.</param>
        /// <returns>
        /// A <see cref="T:System.String"/> representing the displayed name of the function.
        /// </returns>
        string IFunction.GetName(CultureInfo culture) {
            return this.Name;
        }

        /// <summary>
        /// Calculates the result value.
        /// </summary>
        ParameterValue IFunction.Evaluate(System.Collections.Generic.IList<ParameterValue> arguments, EvaluationContext context) {
            if (arguments.Count == 3) {
                // Entry 0 belongs to 1959, and each later entry belongs to the following year, so
                // the index is year minus 1959.
                double[] defaltor = {
            22.06,   22.38,   22.62,   22.93,   23.19,   23.54,   23.98,   24.67,   25.43,   26.53,   27.81,   29.29,
            30.83,   32.18,   34.01,   36.96,   40.36,   42.79,   45.58,   48.73,   52.69,   57.38,   62.71,   66.51,
            69.22,   71.79,   74.04,   75.65,   77.83,   80.45,   83.56,   86.83,   89.76,   91.7,    94.16,   96.13,
            98.18,   99.99,   101.66,  102.86,  104.37,  106.18,  107.89,  109.51,  111.07,  112.64,  114.17,  115.92,
            117.95,  120.16,  122.6,   125.22,  127.9,   130.64,  133.45,  136.33,  139.28,  142.31,  145.41,  148.58,
            151.84,  155.18,  158.61,  162.14,  165.75,  169.47,  173.31
        };
                double val = arguments[0].NumericValue;
                // Year arguments are truncated toward zero, so 1990.9 is treated as 1990.
                int year1 = (int)arguments[1].NumericValue;
                int year2 = (int)arguments[2].NumericValue;
                // Years before 1959 or past the last table entry return a reference error rather
                // than indexing outside the array.
                if (year1 < 1959 || year2 < 1959 || year1 - 1959 >= defaltor.Length || year2 - 1959 >= defaltor.Length)
                    return ParameterValue.ErrorReference;
                // Example: INFLATION(100, 1959, 1960) = 100 × 22.38 / 22.06, about 101.45.
                return val * defaltor[year2 - 1959] / defaltor[year1 - 1959];
            }
            else
                return ParameterValue.ErrorReference;
        }
        #endregion
    }
}
