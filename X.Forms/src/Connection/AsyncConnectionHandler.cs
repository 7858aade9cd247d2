using System;

namespace X.Forms.Connection
{
	/// <summary>
	/// The link CommunicationService hands to its API: it passes every call on to the wrapped
	/// connection and raises the wrapped connection's events as its own, until disposed.
	/// </summary>
	public class AsyncConnectionHandler : IConnection
	{
		readonly IConnection mConnection;

		public AsyncConnectionHandler(IConnection connection)
		{
			mConnection = connection;

			mConnection.OnOpened += OnOpenedHandler;
			mConnection.OnClosed += OnClosedHandler;
			mConnection.OnReceive += OnReceiveHandler;
			mConnection.OnError += OnErrorHandler;
		}

		public bool IsOpen => mConnection.IsOpen;

		public event Action OnOpened;

		public event Action OnClosed;

		public event Action<string> OnReceive;

		public event Action<string> OnError;

		public void Open(string url)
		{
			mConnection.Open(url);
		}

		public void Send(string message)
		{
			mConnection.Send(message);
		}

		public void Close()
		{
			mConnection.Close();
		}

		public void OnExpired()
		{
			mConnection.OnExpired();
		}

		public void Dispose()
		{
			mConnection.OnOpened -= OnOpenedHandler;
			mConnection.OnClosed -= OnClosedHandler;
			mConnection.OnReceive -= OnReceiveHandler;
			mConnection.OnError -= OnErrorHandler;

			mConnection.Dispose();
		}

		void OnOpenedHandler() => OnOpened?.Invoke();

		void OnClosedHandler() => OnClosed?.Invoke();

		void OnReceiveHandler(string message) => OnReceive?.Invoke(message);

		void OnErrorHandler(string error) => OnError?.Invoke(error);
	}
}
