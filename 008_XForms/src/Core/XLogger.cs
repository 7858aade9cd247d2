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
			
		}

		public async Task LogAsync(string message, params object[] parameters)
		{
			
		}

		public async Task LogAsync(string message, bool ignoreDisable = false, params object[] parameters)
		{
			
		}

		public async Task LogAsync(Exception exception, bool ignoreDisable = false)
		{
			
		}

		public async Task DebugLogAsync(object message, bool ignoreDisable = false)
		{
			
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
