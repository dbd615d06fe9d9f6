/*
 * Declares a spreadsheet custom function whose static constructor stores a new instance in
 * GetFunction.
 */
namespace Wizard2004
{
    using SpreadsheetGear.CustomFunctions;
    using System.Runtime.CompilerServices;

    public partial class INFLATIONFunction : Function
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
		static INFLATIONFunction()
		{
			GetFunction = new INFLATIONFunction();
		}
    }
}
