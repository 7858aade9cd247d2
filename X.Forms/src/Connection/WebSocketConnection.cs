/*
 * Adapts a socket from the Websockets library to IConnection, creating a fresh socket on every
 * Open and replacing any current one. Socket callbacks are logged and re-raised on the
 * Xamarin.Forms main thread through Device.BeginInvokeOnMainThread. Close detaches this instance
 * from the socket at once and raises OnClosed itself. It then parks the socket in a waiting list
 * until the socket's own closed event lets WaitForClose dispose of it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Websockets;

using X.Forms.Core.Framework;

using Xamarin.Forms;

namespace X.Forms.Connection
{
	public class WebSocketConnection : IConnection
	{
		/// <summary>
		/// Marked volatile, so a reference swapped by Open or Close is seen by reads on other
		/// threads.
		/// </summary>
		private volatile IWebSocketConnection mConnection;

		/// <summary>
		/// Sockets asked to close that may still be open; each is disposed once it reports closed.
		/// </summary>
		private List<IWebSocketConnection> mWaitingForClose = new List<IWebSocketConnection>();

		public bool IsOpen => this.mConnection != null && this.mConnection.IsOpen;

		public void Open(string url)
		{
			if (this.mConnection != null)
			{
				// Reopening over an existing socket goes through Close, so subscribers get
				// OnClosed before the new socket opens.
				this.Close();
			}

			Logger.LogAsync($"[WebSocketConnection.Open] - {url ?? string.Empty}!");

			this.mConnection = WebSocketFactory.Create();

			this.mConnection.OnOpened += this.OnOpenedHandler;
			this.mConnection.OnMessage += this.OnReceiveHandler;
			this.mConnection.OnClosed += this.OnClosedHandler;
			this.mConnection.OnError += this.OnErrorHandler;
			this.mConnection.OnLog += this.OnLogHandler;
			this.mConnection.OnDispose += this.OnDisposeHandler;

			this.mConnection.Open(url, null);
		}

		public void Close()
		{
			Logger.LogAsync($"[WebSocketConnection.Close]");

			if (this.mConnection == null)
			{
				return;
			}

			// Handlers come off first, so the socket's own closed event never reaches
			// OnClosedHandler, and OnClosed is raised only once, below.
			this.mConnection.OnOpened -= this.OnOpenedHandler;
			this.mConnection.OnMessage -= this.OnReceiveHandler;
			this.mConnection.OnClosed -= this.OnClosedHandler;
			this.mConnection.OnError -= this.OnErrorHandler;
			this.mConnection.OnLog -= this.OnLogHandler;
			this.mConnection.OnDispose -= this.OnDisposeHandler;

			this.mConnection.OnClosed += this.WaitForClose;
			this.mWaitingForClose.Add(this.mConnection);

			this.mConnection.Close();

			this.mConnection = null;

			// Raised synchronously on the caller's thread, unlike the socket events, which are
			// marshalled to the main thread.
			if (this.OnClosed != null)
			{
				this.OnClosed();
			}
		}

		private void WaitForClose()
		{
			// Any closed socket's event sweeps the whole list, disposing every entry that is no
			// longer open, not only the sender.
			foreach (var connection in this.mWaitingForClose)
			{
				if (!connection.IsOpen)
				{
					connection.Dispose();
					connection.OnClosed -= this.WaitForClose;
				}
			}

			// Clear Empty slots in waiting list
			foreach (var connection in this.mWaitingForClose.Where(c => !c.IsOpen).ToList())
			{
				// Removal walks a copied list, since changing the list while enumerating it would
				// throw.
				this.mWaitingForClose.Remove(connection);
			}
		}

		public void Send(string message)
		{
			// Messages containing ping or pong are not logged, which keeps keep-alive traffic out
			// of the log.
			if (!string.IsNullOrEmpty(message) && !message.Contains("ping") && !message.Contains("pong"))
			{
				Logger.LogAsync("[WebSocketConnection.Send] - {0}!", string.IsNullOrEmpty(message) ? string.Empty : message);
			}

			// With no socket, before Open or after Close, the message is dropped silently.
			this.mConnection?.Send(message);
		}

		public virtual void OnExpired()
		{
		}

		/// <summary>
		/// A socket that is still connecting is closed too, so it keeps no handlers on this instance.
		/// </summary>
		public virtual void Dispose()
		{
			this.Close();
		}

		public event Action OnOpened;

		public event Action OnClosed;

		public event Action<string> OnReceive;

		public event Action<string> OnError;

		private void OnOpenedHandler()
		{
			Logger.LogAsync("[WebSocketConnection.OnOpenedHandler]");

			Device.BeginInvokeOnMainThread(() =>
			{
				if (this.OnOpened != null)
				{
					this.OnOpened();
				}
			});
		}

		private void OnClosedHandler()
		{
			Logger.LogAsync("[WebSocketConnection.OnClosedHandler]");

			Device.BeginInvokeOnMainThread(() =>
			{
				if (this.OnClosed != null)
				{
					this.OnClosed();
				}
			});
		}

		private void OnReceiveHandler(string message)
		{
			if (!string.IsNullOrEmpty(message) && !message.Contains("ping") && !message.Contains("pong"))
			{
				Logger.LogAsync("[WebSocketConnection.OnReceiveHandler] - {0}!", message ?? string.Empty);
			}

			Device.BeginInvokeOnMainThread(() =>
			{
				if (this.OnReceive != null)
				{
					// A null message arrives as an empty string, so subscribers need no null
					// check.
					this.OnReceive(message ?? string.Empty);
				}
			});
		}

		private void OnErrorHandler(string message)
		{
			Logger.LogAsync("[WebSocketConnection.OnErrorHandler] - {0}!", message ?? string.Empty);

			Device.BeginInvokeOnMainThread(() =>
			{
				if (this.OnError != null)
				{
					// Unlike OnReceive, a null error message is passed on as null.
					this.OnError(message);
				}
			});
		}

		private void OnLogHandler(string message)
		{
			Logger.LogAsync("[WebSocketConnection.OnLogHandler] - {0}!", message ?? string.Empty);
		}

		private void OnDisposeHandler(IWebSocketConnection connection)
		{
			Logger.LogAsync("[WebSocketConnection.OnDisposeHandler]");
		}
	}
}
