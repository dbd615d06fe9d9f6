/*
 * Spreadsheet custom function that computes the relative change (first − second) / second. It
 * returns #VALUE! when the argument count is not two, when the second argument is zero, or when
 * any exception occurs.
 */
using SpreadsheetGear;
using SpreadsheetGear.CustomFunctions;

using System.Runtime.CompilerServices;

namespace Wizard2004
{
	public class PERCENT_CHANGEFunction
		: SpreadsheetGear.CustomFunctions.Function
	{
		public static readonly PERCENT_CHANGEFunction GetFunction = new PERCENT_CHANGEFunction();

		public override void Evaluate(IArguments arguments, IValue result)
		{
			try
			{
				if (GetArgumentCount(arguments) == 2 && arguments.GetNumber(1) != 0.0)
				{
					// Example: arguments 110 and 100 give (110 − 100) / 100 = 0.1.
					result.Number = (GetArgumentNumber(arguments, 0) - arguments.GetNumber(1)) / arguments.GetNumber(1);
				}
				else
				{
					result.Error = ValueError.Value;
				}
			}
			catch
			{
				// Any exception raised in the try block ends in the same #VALUE! result as the
				// invalid-input branch.
				SetResultError(result, ValueError.Value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetArgumentCount(object arguments)
		{
			return ((IArguments)arguments).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetArgumentNumber(object arguments, int index)
		{
			return ((IArguments)arguments).GetNumber(index);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetResultError(object result, ValueError error)
		{
			((IValue)result).Error = error;
		}
	}
}
