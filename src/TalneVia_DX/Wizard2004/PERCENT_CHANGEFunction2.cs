using System;
using System.Collections.Generic;
using System.Globalization;
using DevExpress.Spreadsheet.Functions;

namespace Wizard2004 {
    /// <summary>
    /// PERCENT_CHANGE(new, old) measures the change relative to the second argument.
    /// </summary>
    public class PERCENT_CHANGEFunction2 : ICustomFunction {
        private readonly ParameterInfo[] functionParameters = new ParameterInfo[] { new ParameterInfo(ParameterType.Value, ParameterAttributes.Required), new ParameterInfo(ParameterType.Value, ParameterAttributes.Required) };

        public static readonly PERCENT_CHANGEFunction2 GetFunction = new PERCENT_CHANGEFunction2();

        /// <summary>
        /// Gets a value indicating the name of the function returned when an
        /// active culture is English group of cultures.
        /// </summary>
        public string Name => "PERCENT_CHANGE";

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
            // A zero base returns a reference error rather than dividing by zero. Example:
            // PERCENT_CHANGE(120, 100) = (120 - 100) / 100 = 0.2.
            if (arguments.Count == 2 && arguments[1].NumericValue != 0) {
                return (arguments[0].NumericValue - arguments[1].NumericValue) / arguments[1].NumericValue;
            }
            else {
                return ParameterValue.ErrorReference;
            }
        }
        #endregion
    }
}
