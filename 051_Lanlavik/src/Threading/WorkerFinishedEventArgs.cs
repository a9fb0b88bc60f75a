using System;

namespace Lanlavik.Threading
{
	/// <summary>
	/// Arguments of the Finished event of an AsyncWorker.
	/// </summary>
	public class WorkerFinishedEventArgs : EventArgs
	{
		/// <summary>
		/// The sender given when the worker was started.
		/// </summary>
		public object OriginalSender { get; set; }

		public WorkerFinishedEventArgs()
		{
		}
	}
}
