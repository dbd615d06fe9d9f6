/*
 * Computes a growth rate for spreadsheet formulas: the second argument divided by the first,
 * raised to one over the third, minus one. A wrong argument count, a zero first or third argument,
 * or any exception during the calculation sets an error result instead.
 */
namespace Wizard2004
{
    using System;
    using SpreadsheetGear;
    using SpreadsheetGear.CustomFunctions;
    using System.Runtime.CompilerServices;

    public partial class CagrFunction : Function
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
		static CagrFunction()
		{
			GetFunction = new CagrFunction();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Evaluate(IArguments arguments, IValue result)
        {
            try
            {
                if (arguments.Count == 3 && arguments.GetNumber(0) != 0.0 && arguments.GetNumber(2) != 0.0)
                {
                    // With arguments 100, 121 and 2, (121/100)^(1/2) - 1 gives 0.1.
                    result.Number = Math.Pow(arguments.GetNumber(1) / arguments.GetNumber(0), 1.0 / arguments.GetNumber(2)) - 1.0;
                }
                else
                {
                    result.Error = (ValueError)3;
                }
            }
            catch
            {
                result.Error = (ValueError)3;
            }
        }
    }
}
