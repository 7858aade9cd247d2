/*
 * Holds the latest connection and authorization flags and notifies subscribers whenever a caller
 * pushes new values through OnStateChanged.
 */
using System;
using X.Forms.Connection;

namespace X.Forms.Core.Connection
{
	[Register("connectionMonitor", RegisterPlatform.Generic)]
	public class ConnectionMonitorService : Composite, IConnectionMonitor
	{
		public event Action<bool, bool> StateChanged;

		public bool IsConnected
		{
			get;
			private set;
		}

		public bool IsAuthorized
		{
			get;
			private set;
		}

		public void OnStateChanged(Func<bool> getConnected, Func<bool> getAuthorized)
		{
			this.IsConnected = getConnected.Invoke();
			this.IsAuthorized = getAuthorized.Invoke();

			// Both properties are set before subscribers run, and any exception a subscriber
			// throws is caught and discarded.
			try
			{
				this.StateChanged?.Invoke(this.IsConnected, this.IsAuthorized);
			}
			catch (Exception)
			{

			}
		}
	}
}
