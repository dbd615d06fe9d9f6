using System.Runtime.CompilerServices;
namespace SYROREL.Utils.Debugging
{
	/// <summary>
	/// Holds one public integer field, T, which starts at 0.
	/// </summary>
	public class TT
	{
		public int T = 0;

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public TT()
		{
		}
	}
}
