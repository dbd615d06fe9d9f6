using System;
using System.Collections.Generic;
using System.Globalization;
using DevExpress.Spreadsheet.Functions;

namespace Wizard2004 {
    /// <summary>
    /// WEIGHTED_AVG(values, weights) needs both ranges to have the same shape; any other shape
    /// gives a reference error.
    /// </summary>
    public class WEIGHTED_AVGFunction2 : ICustomFunction {
        private readonly ParameterInfo[] functionParameters = new ParameterInfo[] { new ParameterInfo(ParameterType.Array, ParameterAttributes.Required), new ParameterInfo(ParameterType.Array, ParameterAttributes.Required) };

        public static readonly WEIGHTED_AVGFunction2 GetFunction = new WEIGHTED_AVGFunction2();

        /// <summary>
        /// Gets a value indicating the name of the function returned when an
        /// active culture is English group of cultures.
        /// </summary>
        public string Name => "WEIGHTED_AVG";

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
                int val1MaxRow = arguments[0].ArrayValue.GetUpperBound(0);
                int val1MaxCol = arguments[0].ArrayValue.GetUpperBound(1);
                int val2MaxRow = arguments[1].ArrayValue.GetUpperBound(0);
                int val2MaxCol = arguments[1].ArrayValue.GetUpperBound(1);
                if (val1MaxRow == val2MaxRow && val1MaxCol == val2MaxCol) {
                    double val1 = 0;
                    double val2 = 0;
                    double top = 0;
                    double bottom = 0;
                    for (int i = 0; i <= val1MaxRow; i++) {
                        for (int j = 0; j <= val1MaxCol; j++) {
                            // A cell pair adds to the sums only when both cells are numeric, so a
                            // blank or text on either side drops that pair entirely.
                            if (arguments[0].ArrayValue[i, j].IsNumeric && arguments[1].ArrayValue[i, j].IsNumeric) {
                                val1 = arguments[0].ArrayValue[i, j].NumericValue;
                                val2 = arguments[1].ArrayValue[i, j].NumericValue;
                                top += val1 * val2;
                                bottom += val2;
                            }
                        }
                    }
                    // Example: values {10, 20}, weights {1, 3} give (10 + 60) / 4 = 17.5. Weights
                    // that sum to zero give a division-by-zero error.
                    if (bottom == 0) {
                        return ParameterValue.ErrorDivisionByZero;
                    }
                    return top / bottom;
                }
                else {
                    return ParameterValue.ErrorReference;
                }
            }
            else {
                return ParameterValue.ErrorReference;
            }
        }
        #endregion
    }
}
