/*
 * Implements a SpreadsheetGear custom worksheet function that computes (end / start)^(1 / periods)
 * - 1 from start, end and period arguments. It returns #VALUE! for a count other than three, a
 * zero start or period, or any thrown exception.
 */
using System;
using SpreadsheetGear;
using SpreadsheetGear.CustomFunctions;

namespace Wizard2004
{
    public class CagrFunction : Function
    {
        public static readonly CagrFunction GetFunction = new CagrFunction();

        public override void Evaluate(SpreadsheetGear.CustomFunctions.IArguments arguments, IValue result )
        {
            try
            {
                if (arguments.Count != 3)
                {
                    result.Error = ValueError.Value;
                    return;
                }
                if (arguments.GetNumber(0) == 0 || arguments.GetNumber(2) == 0)
                {
                    result.Error = ValueError.Value;
                    return;
                }
                // For 100, 121 and 2: (121 / 100)^(1 / 2) - 1 = 1.1 - 1 = 0.1.
                result.Number = Math.Pow((arguments.GetNumber(1) / arguments.GetNumber(0)), (1 / arguments.GetNumber(2))) - 1;
            }
            catch
            {
                result.Error = ValueError.Value;
            }
        }
    }
}
