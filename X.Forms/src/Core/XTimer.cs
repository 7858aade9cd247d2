/*
 * Runs an action once after a delay, posting it to the main thread, and returns a handle whose
 * disposal cancels a pending run.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace X.Forms.Core
{
	public static class XTimer
	{
		private class Handler : IDisposable
		{
			public IDisposable Timer
			{
				get;
				set;
			}

			public void Dispose()
			{
				if (Timer != null)
				{
					Timer.Dispose();
					Timer = null;
				}
			}
		}

		public static IDisposable Delay(TimeSpan span, Action action)
		{
			var ret = new Handler();

			// A zero or negative span runs the action at once on the calling thread, and the
			// returned handle holds no timer.
			if (span <= TimeSpan.Zero)
			{
				action?.Invoke();
			}
			else
			{
				// The delay is truncated to whole milliseconds, so 0.5 ms becomes 0; after firing,
				// the handle disposes itself and cancels its own token.
				ret.Timer = new STimer(() =>
				{
					Device.BeginInvokeOnMainThread(() =>
					{
						action?.Invoke();
					});

					ret.Dispose();
				}, (int)span.TotalMilliseconds, -1);
			}

			return ret;
		}

		internal sealed class STimer : CancellationTokenSource, IDisposable
		{
			internal STimer(Action callback, int dueTime, int period)
			{
				Task.Delay(dueTime, Token).ContinueWith(
					(t, s) => ((Action)s)(),
					callback,
					CancellationToken.None,
					TaskContinuationOptions.ExecuteSynchronously | TaskContinuationOptions.NotOnCanceled | TaskContinuationOptions.NotOnFaulted,
					TaskScheduler.Default);
			}

			public void Dispose()
			{
				this.Cancel();
			}
		}
	}
}
