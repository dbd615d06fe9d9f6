using System;
using System.Threading;
using System.Threading.Tasks;

namespace Wizard2004
{
	/// <summary>
	/// Runs progress and completion actions of a background task on the thread that created the
	/// reporter (the UI thread).
	/// </summary>
	public class ProgressReporter
	{
		private readonly TaskScheduler scheduler;

		/// <summary>
		/// Must be created on the UI thread: it captures that thread's synchronization context.
		/// </summary>
		public ProgressReporter()
		{
			scheduler = SynchronizationContext.Current != null ? TaskScheduler.FromCurrentSynchronizationContext() : TaskScheduler.Default;
		}

		/// <summary>
		/// Runs the action on the UI thread and waits for it.
		/// </summary>
		public void ReportProgress(Action action)
		{
			Task.Factory.StartNew(action, CancellationToken.None, TaskCreationOptions.None, scheduler).Wait();
		}

		/// <summary>
		/// Runs the action on the UI thread once the task has ended, whether it ran to completion,
		/// failed or was cancelled.
		/// </summary>
		public Task RegisterContinuation(Task task, Action action)
		{
			return task.ContinueWith(t => action(), CancellationToken.None, TaskContinuationOptions.None, scheduler);
		}
	}
}
