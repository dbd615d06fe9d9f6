/*
 * Two SpreadsheetGear custom worksheet functions that each reduce their arguments to a single
 * number, or to a #VALUE! error. Each class exposes one shared instance through GetFunction. Its
 * Evaluate method reads the arguments cell by cell, skips cells that are not numeric, and writes
 * the outcome into result. Neither class keeps any state between calls.
 */
using SpreadsheetGear;
using SpreadsheetGear.CustomFunctions;

namespace Wizard2004
{
    /// <summary>
    /// Divides the first argument by the largest numeric cell of the second argument. When the
    /// first argument equals that largest value, it divides by the second largest instead. Example:
    /// x=7 over {3,7,5} gives 7/5 = 1.4, while x=5 gives 5/7.
    /// </summary>
    public class RMSFunction : Function
    {
        public static readonly RMSFunction GetFunction = new RMSFunction();

        public override void Evaluate(IArguments arguments, IValue result)
        {
            try
            {
                if (arguments.Count == 2)
                {
                    double x = arguments.GetNumber(0);
                    int rows;
                    int columns;

                    arguments.GetArrayDimensions(1, out rows, out columns);

                    double sum = 0;
                    double max = 0;

                    for (int i = 0; i < rows; i++)
                    {
                        for (int j = 0; j < columns; j++)
                        {
                            if (arguments.GetArrayValue(1, i, j).IsNumber)
                            {
                                double value = arguments.GetArrayValue(1, i, j).Number;

                                // sum tracks the largest value seen so far and max the next
                                // largest below it. A zero in sum counts as not yet set, so the
                                // next value simply replaces it. Tracing {3,7,5}: sum=3; then 7
                                // pushes 3 into max and sets sum=7; then 5 beats max, so max=5.
                                if (sum == 0)
                                {
                                    sum = value;
                                }
                                else if (sum < value)
                                {
                                    if (max < sum)
                                    {
                                        max = sum;
                                    }

                                    sum = value;
                                }
                                else if (max < value)
                                {
                                    max = value;
                                }
                            }
                        }
                    }

                    if (sum == x)
                    {
                        // max stays 0 when no smaller value was found, for example with a single
                        // numeric cell, so the result falls back to x / sum.
                        if (max == 0)
                        {
                            result.Number = x / sum;
                        }
                        else
                        {
                            result.Number = x / max;
                        }
                    }
                    else
                    {
                        result.Number = x / sum;
                    }
                }
                else
                {
                    result.Error = ValueError.Value;
                }
            }
            catch
            {
                // Any exception thrown while reading the arguments is reported as #VALUE! instead
                // of propagating.
                result.Error = ValueError.Value;
            }
        }
    }

    /**
     * WEIGHTED_AVG(x,w)
     */
    public class WEIGHTED_AVGFunction : Function
    {
        public static readonly WEIGHTED_AVGFunction GetFunction = new WEIGHTED_AVGFunction();

        public override void Evaluate(IArguments arguments, IValue result)
        {
            try
            {
                if (arguments.Count == 2)
                {
                    int rowsX, columnsX, rowsW, columnsW;

                    arguments.GetArrayDimensions(0, out rowsX, out columnsX);
                    arguments.GetArrayDimensions(1, out rowsW, out columnsW);

                    // Cells of x and w are paired by position, so both ranges must have exactly
                    // the same shape.
                    if (rowsX != rowsW || columnsX != columnsW)
                    {
                        result.Error = ValueError.Value;
                    }
                    else
                    {
                        double x;
                        double wx = 0;
                        double wsum = 0;

                        for (int i = 0; i < rowsX; i++)
                        {
                            for (int j = 0; j < columnsX; j++)
                            {
                                // A pair contributes only when both cells are numeric, so a blank
                                // or text weight also drops its x value.
                                if (arguments.GetArrayValue(0, i, j).IsNumber && arguments.GetArrayValue(1, i, j).IsNumber)
                                {
                                    x = arguments.GetArrayValue(0, i, j).Number;

                                    double w = arguments.GetArrayValue(1, i, j).Number;

                                    wx += x * w;
                                    wsum += w;
                                }
                            }
                        }

                        // The result is sum(x*w) / sum(w). Example: x {2,4} with w {1,3} gives
                        // (2+12)/4 = 3.5.
                        result.Number = wx / wsum;
                    }
                }
                else
                {
                    result.Error = ValueError.Value;
                }
            }
            catch
            {
                result.Error = ValueError.Value;
            }
        }
    }
}
