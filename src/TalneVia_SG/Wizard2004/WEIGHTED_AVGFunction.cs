/*
 * Implements a SpreadsheetGear custom function that returns the weighted average of a value array,
 * using a same-shaped weight array, as the sum of value times weight over the sum of weights. A
 * wrong count, mismatched shapes or a thrown exception gives #VALUE!, and a zero weight sum gives
 * #DIV/0!.
 */
using SpreadsheetGear;
using SpreadsheetGear.CustomFunctions;

namespace Wizard2004
{
    public class WEIGHTED_AVGFunction : Function
    {
        public static readonly WEIGHTED_AVGFunction GetFunction = new WEIGHTED_AVGFunction();

        public override void Evaluate(IArguments arguments, IValue result)
        {
            try
            {
                if (arguments.Count != 2)
                {
                    result.Error = ValueError.Value;
                    return;
                }
                int rows, cols;
                arguments.GetArrayDimensions(0, out rows, out cols);
                int rows2, cols2;
                arguments.GetArrayDimensions(1, out rows2, out cols2);
                // Each value pairs with the weight at the same row and column, so a 3x1 range
                // against a 1x3 range is rejected.
                if (rows != rows2 || cols != cols2)
                {
                    result.Error = ValueError.Value;
                    return;
                }
                double x = 0;
                double weights = 0;
                double weightedTotal = 0;
                double w = 0;
                for (int r = 0; r < rows; ++r)
                {
                    for (int c = 0; c < cols; ++c)
                    {
                        // A pair counts only when both entries are numbers, so a non-numeric entry
                        // on either side also leaves its weight out of the divisor.
                        if (arguments.GetArrayValue(0, r, c).IsNumber && arguments.GetArrayValue(1, r, c).IsNumber)
                        {
                            x = arguments.GetArrayValue(0, r, c).Number;
                            w = arguments.GetArrayValue(1, r, c).Number;
                            weightedTotal = weightedTotal + (x * w);
                            weights = weights + w;
                        }
                    }
                }
                // This is also reached when no pair was numeric, or when weights cancel, such as 1
                // and -1.
                if (weights == 0)
                {
                    result.Error = ValueError.Div0;
                    return;
                }
                // Values 10 and 20 with weights 1 and 3 give (10 + 60) / 4 = 17.5.
                result.Number = weightedTotal / weights;
            }
            catch
            {
                result.Error = ValueError.Value;
            }
        }
    }
}
