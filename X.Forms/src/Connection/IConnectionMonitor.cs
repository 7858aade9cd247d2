/*
 * Reports connection and authorization state, and raises an event carrying two flags.
 */
using System;

namespace X.Forms.Connection
{
	public interface IConnectionMonitor
	{
		bool IsConnected { get; }

		bool IsAuthorized { get; }

		event Action<bool, bool> StateChanged;
	}
}
