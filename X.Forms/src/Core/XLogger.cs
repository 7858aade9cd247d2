using System;
using System.Threading.Tasks;

namespace X.Forms.Core
{
	/// <summary>
	/// Logger whose writes go to the given storage writer.
	/// </summary>
	public class XLogger : XILogger
	{
		readonly XIStorageWriter storageWriter;

        public bool DisableLogs { get; set; }

		public XLogger(XIStorageWriter writer)
		{
			storageWriter = writer;
		}

		public async Task LogAsync(string message, bool ignoreDisable = false)
		{
			if (DisableLogs && !ignoreDisable)
				return;

			await SaveToStorage(message ?? string.Empty);
		}

		public async Task LogAsync(string message, params object[] parameters)
		{
			await LogAsync(message, false, parameters);
		}

		/// <summary>
		/// The message is a format string for the parameters ("{0}"); if it does not fit them, the
		/// message and the parameters are written as they are.
		/// </summary>
		public async Task LogAsync(string message, bool ignoreDisable = false, params object[] parameters)
		{
			if (parameters == null || parameters.Length == 0)
			{
				await LogAsync(message, ignoreDisable);

				return;
			}

			string text;

			try
			{
				text = string.Format(message ?? string.Empty, parameters);
			}
			catch (FormatException)
			{
				text = message + " " + string.Join(", ", parameters);
			}

			await LogAsync(text, ignoreDisable);
		}

		/// <summary>
		/// Writes the exception's full text, stack trace included.
		/// </summary>
		public async Task LogAsync(Exception exception, bool ignoreDisable = false)
		{
			await LogAsync(exception?.ToString(), ignoreDisable);
		}

		public async Task DebugLogAsync(object message, bool ignoreDisable = false)
		{
			await LogAsync(message?.ToString(), ignoreDisable);
		}

		/// <summary>
		/// Runs the write on the thread pool and reports failures only to the console, so logging
		/// never throws to the caller.
		/// </summary>
		async Task SaveToStorage(string message)
		{
			await Task.Run(async () =>
			{
				try {
	                await storageWriter.WriteToStorageAsync(message);
	            }
	            catch (Exception ex) {
	                Console.WriteLine($"[X.Forms].SaveToStorage {ex.Message}");
	            }
			});
		}
	}
}
