using System;
using System.Collections.Generic;
using System.Globalization;
using DevExpress.Spreadsheet.Functions;

namespace Wizard2004 {
    public class CagrFunction2 : ICustomFunction {
        private readonly ParameterInfo[] functionParameters = new ParameterInfo[] { new ParameterInfo(ParameterType.Value, ParameterAttributes.Required), new ParameterInfo(ParameterType.Value, ParameterAttributes.Required), new ParameterInfo(ParameterType.Value, ParameterAttributes.Required) };

        public static readonly CagrFunction2 GetFunction = new CagrFunction2();

        /// <summary>
        /// Gets a value indicating the name of the function returned when an
        /// active culture is English group of cultures.
        /// </summary>
        public string Name => "CAGR";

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
            // Zero start value or zero periods gives a reference error, which avoids division by
            // zero. Example: CAGR(100, 121, 2) = (121/100)^(1/2) - 1 = 0.1.
            if (arguments.Count == 3 && arguments[0].NumericValue != 0 && arguments[2].NumericValue != 0) {
                // A negative ratio with a fractional exponent gives NaN from Math.Pow.
                return Math.Pow(arguments[1].NumericValue / arguments[0].NumericValue, 1 / (arguments[2].NumericValue)) - 1;
            }
            else {
                return ParameterValue.ErrorReference;
            }
        }
        #endregion
    }
}
