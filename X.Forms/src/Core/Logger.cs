/*
 * Forwards each logging call to Framework.Logger. While that is null, the null-conditional call
 * yields null and the ?? returns Task.CompletedTask, so callers can always await the result.
 */
using System;
using System.Threading.Tasks;

namespace X.Forms.Core.Framework
{
	/// <summary>
	/// Static access to Framework.Logger; before Framework.Initialize every call does nothing.
	/// </summary>
	public static class Logger
	{
		public static Task LogAsync(string message, bool ignoreDisable = false)
		{
			return Framework.Logger?.LogAsync(message, ignoreDisable) ?? Task.CompletedTask;
		}

		public static Task LogAsync(string message, bool ignoreDisable = false, params object[] parameters)
		{
			return Framework.Logger?.LogAsync(message, ignoreDisable, parameters) ?? Task.CompletedTask;
		}

		public static Task LogAsync(string message, params object[] parameters)
		{
			return Framework.Logger?.LogAsync(message, parameters) ?? Task.CompletedTask;
		}

		/// <summary>
		/// The exception object itself is handed to the logger.
		/// </summary>
		public static Task LogAsync(Exception exception, bool ignoreDisable = false)
		{
			return Framework.Logger?.LogAsync(exception, ignoreDisable) ?? Task.CompletedTask;
		}

		/// <summary>
		/// Any object is accepted and passed on as given, with no formatting done here.
		/// </summary>
		public static Task DebugLogAsync(object message, bool ignoreDisable = false)
		{
			return Framework.Logger?.DebugLogAsync(message, ignoreDisable) ?? Task.CompletedTask;
		}
	}
}
