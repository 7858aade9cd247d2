/*
 * Wraps another IConnection and keeps it alive by sending "ping <guid>" messages and watching for
 * matching pongs. When too many pings go unanswered, it closes the wrapped connection and raises
 * OnError. The constructor subscribes to the inner connection's events and starts the Update loop,
 * which runs until Dispose, an inner close or a ping failure sets a stop flag. Outgoing request
 * ids and sent pings are held in static collections shared by every instance. Send adds ids; any
 * incoming non-pong message clears the ping queue, and a reply to a waiting id also clears the
 * ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using X.Forms.Core.Framework;

namespace X.Forms.Connection
{
	public class PingConnectionHandler : IConnection
	{
		private const string PING_COMMAND_NAME = "ping";

		private const string PONG_COMMAND_NAME = "pong";

		/// <summary>
		/// Static, so all instances share one queue; its head is the oldest ping since the last
		/// clear and decides whether the link is judged dead.
		/// </summary>
		private static Queue<PingMessageInfo> mPingMessages = new Queue<PingMessageInfo>();

		/// <summary>
		/// Static set of request ids sent and not yet answered; while it is non-empty, Update sends
		/// no pings.
		/// </summary>
		private static HashSet<string> mWaitResponseMessageQueue = new HashSet<string>();

		private IConnection mConnection;

		private TimeSpan mDelay;

		private TimeSpan mTimeout;

		private int mTries;

		private bool mReconnect;

		private bool mIsDisposing;

		private string mUrl;

		/// <summary>
		/// Set once pings fail; it makes IsOpen false and ends the loop for good.
		/// </summary>
		private bool mIsFinalizing;

		private Guid mInstanceId = Guid.NewGuid();

		public bool IsOpen => this.mConnection.IsOpen && !this.mIsFinalizing;

		public event Action OnOpened;

		public event Action OnClosed;

		public event Action<string> OnReceive;

		public event Action<string> OnError;

		public PingConnectionHandler(IConnection connection, TimeSpan delay, TimeSpan timeout, int tries, bool reconnect)
		{
			this.mConnection = connection;

			this.mDelay = delay;
			this.mTimeout = timeout;
			this.mTries = tries;

			this.mReconnect = reconnect;

			this.Subscribe();

			// Update is async void, so it runs on its own without being awaited, and this
			// constructor is the only place the loop starts.
			Update();
		}

		public void Open(string url)
		{
			this.mUrl = url;

			// Opening does not restart the Update loop, so a loop ended by an earlier inner close
			// stays ended.
			this.mConnection?.Open(url);
		}

		public void Send(string message)
		{
			// The id is tracked before sending, so even a fast reply is recognised by
			// IsWaitResponseMessage.
			var requestId = Helpers.GetRequestId(message);

			if (!PingConnectionHandler.mWaitResponseMessageQueue.Contains(requestId))
			{
				PingConnectionHandler.mWaitResponseMessageQueue.Add(requestId);
			}

			this.mConnection?.Send(message);
		}

		public void Close()
		{
			this.mConnection?.Close();
		}

		/// <summary>
		/// Expired requests will get no answer, so their ids no longer hold the pings back.
		/// </summary>
		public virtual void OnExpired()
		{
			PingConnectionHandler.mWaitResponseMessageQueue.Clear();

			this.mConnection?.OnExpired();
		}

		public virtual async void Dispose()
		{
			this.Unsubscribe();

			PingConnectionHandler.mPingMessages.Clear();

			// Stops the Update loop at its next check.
			this.mIsDisposing = true;

			await Logger.LogAsync($"[PingConnectionHandler] Dispose Instance=[{this.mInstanceId}]!");

			this.mConnection?.Dispose();
		}

		private void OnOpenedHandler()
		{
			PingConnectionHandler.mPingMessages.Clear();

			this.OnOpened?.Invoke();
		}

		private void OnClosedHandler()
		{
			PingConnectionHandler.mPingMessages.Clear();

			// An inner close also ends the Update loop; only a new instance starts another one.
			this.mIsDisposing = true;

			this.OnClosed?.Invoke();
		}

		private void OnReceiveHandler(string message)
		{
			if (this.IsPongMessage(message))
			{
				this.ProcessPongMessage(message);
			}
			else if (this.IsErrorMessage(message))
			{
				PingConnectionHandler.mPingMessages.Clear();

				this.OnReceive?.Invoke(message);
			}
			else if (this.IsWaitResponseMessage(message))
			{
				// A reply to any waiting request clears every waiting id at once, which lets pings
				// resume.
				PingConnectionHandler.mWaitResponseMessageQueue.Clear();
				PingConnectionHandler.mPingMessages.Clear();

				this.OnReceive?.Invoke(message);
			}
			else
			{
				// Any other incoming traffic shows the link is alive, so pending pings are dropped
				// instead of counting as missed.
				this.OnReceive?.Invoke(message);

				PingConnectionHandler.mPingMessages.Clear();
			}
		}

		private void OnErrorHandler(string message)
		{
			this.OnError?.Invoke(message);
		}

		private async void Update()
		{
			await Task.Delay(this.mDelay);

			while (true)
			{
				if (this.mIsFinalizing || this.mIsDisposing)
				{
					break;
				}

				// Pings are held back while requests await replies, checking again after each
				// delay.
				if (PingConnectionHandler.mWaitResponseMessageQueue.Any())
				{
					await Task.Delay(this.mDelay);

					continue;
				}

				if (!this.SentPingMessage())
				{
					await Task.Delay(this.mDelay);

					continue;
				}

				await Task.Delay(this.mTimeout);

				if (PingConnectionHandler.mPingMessages.Any())
				{
					if (PingConnectionHandler.mPingMessages.Peek().Status == PingMessageStatus.Sent)
					{
						// Example with tries 3, delay 5 s and timeout 2 s and no traffic: pings go
						// out at 5, 7 and 9 s. After the third timeout, at 11 s, three entries are
						// Sent, the count is no longer below tries, and the connection is dropped.
						if (PingConnectionHandler.mPingMessages.Where(m => m.Status == PingMessageStatus.Sent).Count() < this.mTries)
						{
							continue;
						}

						if (!this.mReconnect)
						{
							// Without reconnect, missed pings are only counted; the queue keeps
							// growing and the check repeats after each new ping.
							continue;
						}

						if (!this.IsOpen)
						{
							continue;
						}

						await Logger.LogAsync($"[PingConnectionHandler] [{this.mInstanceId}] Error: PONG not received because of server error!");

						// Flagging and unsubscribing before Close stop the inner close from
						// reaching OnClosedHandler, so subscribers learn of it only through
						// OnError.
						this.mIsFinalizing = true;

						this.Unsubscribe();

						this.mConnection.Close();

						this.OnError?.Invoke("PONG not received because of server error!");

						break;
					}
					else
					{
						// The head was answered, so this round succeeded and the queue starts
						// afresh.
						PingConnectionHandler.mPingMessages.Clear();
					}
				}
			}
		}

		private bool SentPingMessage()
		{
			if (!this.IsOpen)
			{
				return false;
			}

			var id = Guid.NewGuid();

			Logger.LogAsync($"[PingConnectionHandler] [{this.mInstanceId}] [PING] {id}!");

			PingConnectionHandler.mPingMessages.Enqueue(new PingMessageInfo(id.ToString(), PingMessageStatus.Sent));

			this.mConnection.Send($"{PingConnectionHandler.PING_COMMAND_NAME} {id}");

			return true;
		}

		private bool IsPongMessage(string message)
		{
			return message.StartsWith(PingConnectionHandler.PONG_COMMAND_NAME, StringComparison.CurrentCulture);
		}

		private bool IsErrorMessage(string message)
		{
			// Matches a parse error whose requestId is empty, so it cannot be tied to a waiting
			// request.
			return message.Contains("\"Error.parse\",\"requestId\":\"\"");
		}

		private bool IsWaitResponseMessage(string message)
		{
			var requestId = Helpers.GetRequestId(message);

			return PingConnectionHandler.mWaitResponseMessageQueue.Contains(requestId);
		}

		private void ProcessPongMessage(string message)
		{
			// The ping id is the last space-separated token, so "pong abc" gives "abc"; only a
			// queued entry with that exact id is marked Received.
			var id = message.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).LastOrDefault();

			Logger.LogAsync($"[PingConnectionHandler] [{this.mInstanceId}] [PONG] {id}!");

			foreach (var pingInfo in PingConnectionHandler.mPingMessages)
			{
				if (id.Equals(pingInfo.Id))
				{
					pingInfo.Status = PingMessageStatus.Received;
				}
			}
		}

		private void Subscribe()
		{
			this.mConnection.OnOpened += OnOpenedHandler;
			this.mConnection.OnClosed += OnClosedHandler;
			this.mConnection.OnReceive += OnReceiveHandler;
			this.mConnection.OnError += OnErrorHandler;
		}

		private void Unsubscribe()
		{
			this.mConnection.OnOpened -= OnOpenedHandler;
			this.mConnection.OnClosed -= OnClosedHandler;
			this.mConnection.OnReceive -= OnReceiveHandler;
			this.mConnection.OnError -= OnErrorHandler;
		}

		private enum PingMessageStatus
		{
			Unknown = 0,

			Sent = 1,

			Received = 2,

			NotReceived = 3
		}

		private class PingMessageInfo
		{
			public string Id;

			public PingMessageStatus Status;

			public PingMessageInfo(string id, PingMessageStatus status)
			{
				this.Id = id;

				this.Status = status;
			}
		}
	}
}
