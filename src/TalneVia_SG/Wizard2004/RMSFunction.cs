/*
 * Implements a SpreadsheetGear custom function that divides a scalar first argument by a value
 * picked from the array in the second argument. The array scan keeps its largest and
 * second-largest nonzero numbers. The result uses the second-largest when the largest equals the
 * scalar, and the largest otherwise. A wrong argument count or a thrown exception gives #VALUE!.
 */
using SpreadsheetGear;
using SpreadsheetGear.CustomFunctions;

namespace Wizard2004
{
    public class RMSFunction : Function
    {
        public static readonly RMSFunction GetFunction = new RMSFunction();

        public override void Evaluate(IArguments arguments, IValue result)
        {
            if (arguments.Count != 2)
            {
                result.Error = ValueError.Value;
                return;
            }
            try
            {
                double average = arguments.GetNumber(0);
                int rows, cols;
                arguments.GetArrayDimensions(1, out rows, out cols);
                // Despite the names, min ends up holding the largest nonzero number seen. Max
                // holds the second-largest, counting ties, and stays negative infinity if only one
                // nonzero number exists.
                double min = 0;
                double max = double.NegativeInfinity;
                double v = 0;
                for (int r = 0; r < rows; ++r)
                {
                    for (int c = 0; c < cols; ++c)
                    {
                        if (arguments.GetArrayValue(1, r, c).IsNumber)
                        {
                            v = arguments.GetArrayValue(1, r, c).Number;
                            // Zeros and non-numeric cells are skipped, so min stays 0 only when no
                            // nonzero number was found. That case is reported below as #DIV/0!.
                            if (v == 0)
                            {
                                continue;
                            }
                            if(min == 0)
                            {
                                min = v;
                                continue;
                            }
                            if (min < v)
                            {
                                if (max < min)
                                {
                                    max = min;
                                }
                                min = v;
                                continue;
                            }
                            if (max < v)
                            {
                                max = v;
                            }
                        }
                    }
                }
                if (min == 0)
                {
                    result.Error = ValueError.Div0;
                    return;
                }
                // With 5 and the array {2, 5, 4}, min ends at 5 and max at 4. Because min equals
                // 5, the result is 5 / 4 = 1.25. With 3 instead of 5, the result is 3 / 5 = 0.6.
                if(min == average && max != double.NegativeInfinity)
                {
                    result.Number = average / max;
                    return;
                }
                result.Number = average / min;
            }
            catch
            {
                result.Error = ValueError.Value;
            }
        }
    }
}
