/*
 * Implements a SpreadsheetGear custom function that returns the relative change of the first
 * argument from the second as (first - second) / second. It returns #VALUE! for a count other than
 * two, a zero second argument, or any thrown exception.
 */
using System.Windows.Forms;
using SpreadsheetGear;
using SpreadsheetGear.CustomFunctions;
using Wizard2004;

namespace Wizard2004
{
    public class PERCENT_CHANGEFunction : Function
    {
        public static readonly PERCENT_CHANGEFunction GetFunction = new PERCENT_CHANGEFunction();

        public override void Evaluate(IArguments arguments, IValue result)
        {
            try
            {
                if(arguments.Count != 2)
                {
                    result.Error = ValueError.Value;
                    return;
                }
                if(arguments.GetNumber(1) == 0)
                {
                    result.Error = ValueError.Value;
                    return;
                }
                // For 150 and 120: (150 - 120) / 120 = 0.25.
                result.Number = (arguments.GetNumber(0) - arguments.GetNumber(1)) / arguments.GetNumber(1);
            }
            catch
            {
                result.Error = ValueError.Value;
            }
        }
    }
}
