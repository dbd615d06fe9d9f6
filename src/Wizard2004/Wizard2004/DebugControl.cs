/*
 * Holds one PerformanceMonitor in a static field, created by the static constructor before first
 * use.
 */
namespace Wizard2004
{
	public class DebugControl
	{
		public static PerformanceMonitor performanceMonitor;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DebugControl() { }

		static DebugControl()
		{
			performanceMonitor = new PerformanceMonitor();
		}
	}
}
