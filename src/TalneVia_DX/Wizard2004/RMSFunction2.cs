using System;
using System.Collections.Generic;
using System.Globalization;
using DevExpress.Spreadsheet.Functions;

namespace Wizard2004 {
    /// <summary>
    /// RMS(value, range) divides the value by the largest number in the range, or by the second
    /// largest when the value is itself the maximum.
    /// </summary>
    public class RMSFunction2 : ICustomFunction {
        private readonly ParameterInfo[] functionParameters = new ParameterInfo[] { new ParameterInfo(ParameterType.Value, ParameterAttributes.Required), new ParameterInfo(ParameterType.Array, ParameterAttributes.Required) };

        public static readonly RMSFunction2 GetFunction = new RMSFunction2();

        /// <summary>
        /// Gets a value indicating the name of the function returned when an
        /// active culture is English group of cultures.
        /// </summary>
        public string Name => "RMS";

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
            if (arguments.Count == 2) {
                double rmsValue = arguments[0].NumericValue;
                int maxRow = arguments[1].ArrayValue.GetUpperBound(0);
                int maxCol = arguments[1].ArrayValue.GetUpperBound(1);
                double max = 0;
                double max2 = double.NegativeInfinity;
                double val = 0;
                for (int i = 0; i <= maxRow; i++) {
                    for (int j = 0; j <= maxCol; j++) {
                        if (arguments[1].ArrayValue[i, j].IsNumeric) {
                            val = arguments[1].ArrayValue[i, j].NumericValue;
                            // A zero max counts as unset, so zero cells are skipped and the first
                            // other number becomes max.
                            if (val == 0) {
                                continue;
                            }
                            if (max == 0) {
                                max = val;
                            }
                            else if (max < val) {
                                if (max2 < max) {
                                    max2 = max;
                                }
                                max = val;
                            }
                            else if (max2 < val) {
                                max2 = val;
                            }
                        }
                    }
                }
                // Example: range {5, 10, 8}, value 10 gives 10/8 = 1.25; value 5 gives 5/10 = 0.5.
                // With no nonzero numeric cells max stays 0, which gives a division-by-zero error.
                if (max == 0) {
                    return ParameterValue.ErrorDivisionByZero;
                }
                if (max != rmsValue || max2 == double.NegativeInfinity) {
                    return rmsValue / max;
                }
                else return rmsValue / max2;
            }
            else {
                return ParameterValue.ErrorReference;
            }
        }
        #endregion
    }
}
