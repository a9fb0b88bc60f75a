/*
 * Runs an action repeatedly until cancellation, waiting the given period between runs; exceptions
 * from the action go to an optional callback and do not stop the loop.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Lanlavik.Threading
{
	public static class PeriodicTask
	{
		public static async Task Run(Action action, TimeSpan period, CancellationToken cancellationToken, Action<Exception> onErrorCallBack = null)
		{
			if (action == null) throw new ArgumentNullException("action");

			while (!cancellationToken.IsCancellationRequested)
			{
				try
				{
					action();
				}
				catch (Exception e)
				{
					try
					{
						if (onErrorCallBack != null) onErrorCallBack(e);
					}
					catch { }
				}

				// A cancellation during the delay makes Task.Delay throw, which ends the returned
				// task as cancelled.
				if (!cancellationToken.IsCancellationRequested)
					await Task.Delay(period, cancellationToken).ConfigureAwait(true);
			}
		}

		public static Task Run(Action action, TimeSpan period, Action<Exception> onErrorCallBack = null)
		{
			return Run(action, period, CancellationToken.None, onErrorCallBack);
		}
	}
}
