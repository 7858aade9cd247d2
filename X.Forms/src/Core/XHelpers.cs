/*
 * Wrappers that time an action or a task with a Stopwatch and log the elapsed time through
 * Framework.Logger, so a logger must be set first. Each overload catches any exception from the
 * work and logs it instead of rethrowing. It then returns default(T), or nothing, and logs no
 * timing for that call. The timing message is skipped when the call passes true or
 * DoNotShowDebugInput is set.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace X.Forms.Core
{
	public static class XHelpers
	{
		static Stopwatch watch;

        /// <summary>
        /// Global switch: while true, no timing message is logged, whatever each call passes.
        /// </summary>
        public static bool DoNotShowDebugInput { get; set; }

		/// <summary>
		/// Only this overload takes showMilliseconds; the others always log milliseconds. A null
		/// action is allowed and just times nothing.
		/// </summary>
		public static void ShowProcessOperationTime(Action action, string taskName, bool doNotShowDebugInput = false, bool showMilliseconds = true)
		{
		    try
		    {
		        var watch = StartWatching(doNotShowDebugInput);

		        if (action != null)
		            action();

		        StopWatching(watch, taskName, doNotShowDebugInput, showMilliseconds);
		    }
		    catch (Exception ex)
		    {
		        Framework.Logger.LogAsync(ex);
		    }
        }

		public static T ShowProcessOperationTime<T>(Func<T> action, string taskName, bool doNotShowDebugInput = false)
		{
		    try
		    {
		        var watch = StartWatching(doNotShowDebugInput);

		        var result = action();

		        StopWatching(watch, taskName, doNotShowDebugInput);

		        return result;
		    }
		    catch (Exception ex)
		    {
		        Framework.Logger.LogAsync(ex);
		    }

		    return default(T);
        }

		/// <summary>
		/// Like the returning overload, but hands the value back through val, which is default(T)
		/// when the action throws.
		/// </summary>
		public static void ShowProcessOperationTime<T>(Func<T> action, string taskName, out T val, bool doNotShowDebugInput = false)
		{
		    try
		    {
		        var watch = StartWatching(doNotShowDebugInput);

		        val = action();

		        StopWatching(watch, taskName, doNotShowDebugInput);
		    }
		    catch (Exception ex)
		    {
		        Framework.Logger.LogAsync(ex);

		        val = default(T);
            }
        }

		/// <summary>
		/// Timing starts when this is called, not when the task began, so an already running task
		/// shows only the time left until it completes.
		/// </summary>
		public static async Task ShowProcessOperationTimeAsync(this Task task,  string taskName, bool doNotShowDebugInput = false)
		{
		    try
		    {
		        var watch = StartWatching(doNotShowDebugInput);

		        await task;

		        StopWatching(watch, taskName, doNotShowDebugInput);
		    }
		    catch (Exception ex)
		    {
		        await Framework.Logger.LogAsync(ex);
		    }
        }
		
		/// <summary>
		/// Returns default(T) when the awaited task faults or is cancelled.
		/// </summary>
		public static async Task<T> ShowProcessOperationTimeAsync<T>(this Task<T> task, string taskName, bool doNotShowDebugInput = false)
		{
		    try
		    {
		        var watch = StartWatching(doNotShowDebugInput);

		        var result = await task;

		        StopWatching(watch, taskName, doNotShowDebugInput);

		        return result;
		    }
		    catch (Exception ex)
		    {
		        await Framework.Logger.LogAsync(ex);
		    }

		    return default(T);
        }

		/// <summary>
		/// A stopwatch per call, because the wrappers nest (Framework.Load times Build, which times
		/// each node).
		/// </summary>
		static Stopwatch StartWatching(bool doNotShowDebugInput = false)
		{
			return Stopwatch.StartNew();
		}

		/// <summary>
		/// Logs "taskName: 12 ms" (or "taskName: 0.012 s" without showMilliseconds) unless this call
		/// or DoNotShowDebugInput says not to.
		/// </summary>
		static void StopWatching(Stopwatch watch, string taskName, bool doNotShowDebugInput = false, bool showMilliseconds = true)
		{
			watch.Stop();

			if (doNotShowDebugInput || DoNotShowDebugInput)
				return;

			var elapsed = showMilliseconds
				? $"{watch.ElapsedMilliseconds} ms"
				: watch.Elapsed.TotalSeconds.ToString("0.000", System.Globalization.CultureInfo.InvariantCulture) + " s";

			Framework.Logger.LogAsync($"{taskName}: {elapsed}");
		}

	}


}
