/*
 * Contract for a message connection: open by URL, send text, close, expire pending requests, and
 * report lifecycle events.
 */
using System;

namespace X.Forms.Connection
{
	public interface IConnection : IDisposable
	{
		bool IsOpen { get; }

		void Open(string url);

		void Send(string message);

		void Close();

		void OnExpired();

		event Action OnOpened;

		event Action OnClosed;

		event Action<string> OnReceive;

		event Action<string> OnError;
	}
}
