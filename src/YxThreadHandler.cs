using System;
using System.Collections.Generic;
using System.Threading;
using Jalrinor.Cs;

/// <summary>
/// Runs work on a worker thread and hands its result back on the main thread, in a later Update.
/// Update waits for the work started before it, so a result comes back in the first Update after its
/// Run. When this object is destroyed it waits for the work still running and drops the results owed, so no
/// work outlives its level.
/// </summary>
public class YxThreadHandler : SingletonScript<YxThreadHandler>
{
	private class Job
	{
		public readonly ManualResetEvent finished = new ManualResetEvent(false);
		public Action deliver;
	}

	private readonly List<Job> jobs = new List<Job>();

	/// <summary>
	/// The work's exceptions are not caught: one thrown on the worker thread ends the program.
	/// </summary>
	public void Run<T>(Func<T> work, Action<T> done = null)
	{
		Job job = new Job();
		jobs.Add(job);
		ThreadPool.QueueUserWorkItem(delegate {
			T result = work();
			job.deliver = delegate {
				if (done != null) {
					done(result);
				}
			};
			job.finished.Set();
		});
	}

	void OnDestroy()
	{
		foreach (Job job in jobs) {
			job.finished.WaitOne();
		}
	}

	void Update()
	{
		foreach (Job job in jobs.ToArray()) {
			job.finished.WaitOne();
			jobs.Remove(job);
			job.deliver();
		}
	}
}
