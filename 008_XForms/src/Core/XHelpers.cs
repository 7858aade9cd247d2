using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace X.Forms.Core
{
	/// <summary>
	/// Timing wrappers that run an action and log any exception instead of rethrowing. A failing
	/// action returns default(T).
	/// </summary>
	public static class XHelpers
	{
		static Stopwatch watch;

        public static bool DoNotShowDebugInput { get; set; }

		/// <summary>
		/// A null action is skipped and not treated as a failure.
		/// </summary>
		public static void ShowProcessOperationTime(Action action, string taskName, bool doNotShowDebugInput = false)
		{
		    try
		    {
		        StartWatching(doNotShowDebugInput);

		        if (action != null)
		            action();

		        StopWatching(taskName, doNotShowDebugInput);
		    }
		    catch (Exception ex)
		    {
		        // Because this swallows exceptions, Framework's TryCatchLog never sees errors from
		        // work wrapped here.
		        Framework.Logger.LogAsync(ex);
		    }
        }

		public static T ShowProcessOperationTime<T>(Func<T> action, string taskName, bool doNotShowDebugInput = false)
		{
		    try
		    {
		        StartWatching(doNotShowDebugInput);

		        var result = action();

		        StopWatching(taskName, doNotShowDebugInput);

		        return result;
		    }
		    catch (Exception ex)
		    {
		        Framework.Logger.LogAsync(ex);
		    }

		    return default(T);
        }

		public static void ShowProcessOperationTime<T>(Func<T> action, string taskName, out T val, bool doNotShowDebugInput = false)
		{
		    try
		    {
		        StartWatching(doNotShowDebugInput);

		        val = action();

		        StopWatching(taskName, doNotShowDebugInput);
		    }
		    catch (Exception ex)
		    {
		        Framework.Logger.LogAsync(ex);

		        val = default(T);
            }
        }

		/// <summary>
		/// Awaits a task that may already be running, so the time covers only the rest of its run.
		/// </summary>
		public static async Task ShowProcessOperationTimeAsync(this Task task,  string taskName, bool doNotShowDebugInput = false)
		{
		    try
		    {
		        StartWatching(doNotShowDebugInput);

		        await task;

		        StopWatching(taskName, doNotShowDebugInput);
		    }
		    catch (Exception ex)
		    {
		        await Framework.Logger.LogAsync(ex);
		    }
        }
		
		public static async Task<T> ShowProcessOperationTimeAsync<T>(this Task<T> task, string taskName, bool doNotShowDebugInput = false)
		{
		    try
		    {
		        StartWatching(doNotShowDebugInput);

		        var result = await task;

		        StopWatching(taskName, doNotShowDebugInput);

		        return result;
		    }
		    catch (Exception ex)
		    {
		        await Framework.Logger.LogAsync(ex);
		    }

		    return default(T);
        }

		static void StartWatching(bool doNotShowDebugInput = false)
		{
		}

		static void StopWatching(string taskName, bool doNotShowDebugInput = false)
		{
		}

	}


}
