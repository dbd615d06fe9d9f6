using System.Diagnostics;

namespace Wizard2004
{
	/// <summary>
	/// A stopwatch for the performance monitor.
	/// </summary>
	public class Watch
	{
		private readonly Stopwatch stopwatch = new Stopwatch();

		public void Start()
		{
			stopwatch.Start();
		}

		public void Stop()
		{
			stopwatch.Stop();
		}

		public void Reset()
		{
			stopwatch.Reset();
		}

		public int GetElapsedTimeInMilliseconds()
		{
			return (int)stopwatch.ElapsedMilliseconds;
		}
	}
}
