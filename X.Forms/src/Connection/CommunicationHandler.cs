using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Xamarin.Forms;
using X.Forms.Core.Connection;

namespace X.Forms.Connection
{
	/// <summary>
	/// Routes incoming messages to pending requests by id and to registered event handlers by
	/// command. Request and event tables are static, so every instance shares them.
	/// </summary>
	public class CommunicationHandler
	{
		protected class TimeoutHandler
		{
			#region Public Methods

			public TimeoutHandler()
			{
			}

			/// <summary>
			/// A second call while the timer runs is ignored, so only one polling loop exists at a
			/// time.
			/// </summary>
			public void StartTimer(double interval)
			{
				if (mIsWorking) return;

				mIsWorking = true;
				Device.StartTimer(TimeSpan.FromSeconds(interval), OnTimer);
			}

			public void StopTimer()
			{
				mIsWorking = false;
			}

			#endregion

			#region Private Method

			/// <summary>
			/// Runs every interval; returning false after StopTimer ends the Device timer loop.
			/// </summary>
			private bool OnTimer()
			{
				lock (mSyncObject)
				{
					var list = mRequests.Where(kv => DateTime.Now - kv.Value.GetTimeStamp() > kv.Value.GetTimeout()).ToList();
					if (list.Any())
					{
						// The connection is told once per sweep, before the individual requests
						// expire.
						Device.BeginInvokeOnMainThread(() =>
						{
							mConnection.OnExpired();
						});

						foreach (var request in list)
						{
							Device.BeginInvokeOnMainThread(() =>
							{
								request.Value.OnExpired();
							});

							// Removing here is allowed because the loop walks a copied list, not
							// the dictionary.
							mRequests.Remove(request.Key);
						}
					}
				}

				return mIsWorking;
			}

			#endregion

			#region Private Variables

			private bool mIsWorking = false;

			#endregion
		}

		public CommunicationHandler(string cmdFiledName, string requestIdFiledName, IConnection connection)
		{
			// These names are static, so the last constructed handler sets them for all parsing.
			Helpers.CmdFiledName       = cmdFiledName;
			Helpers.RequestIdFiledName = requestIdFiledName;

			mConnection     = connection;
			mTimeoutHandler = new TimeoutHandler();
			mTimeoutHandler.StartTimer(1);

			connection.OnReceive += OnReceive;
		}

		private void OnReceive(string message)
		{
			// A leading '[' marks a batch. It is wrapped as {"data": ...} so it deserializes into
			// Cmds. An empty message throws here.
			if(message[0] == '[')
			{
				var cmds = JsonConvert.DeserializeObject<Cmds>("{\"data\": " + message + "}", new StringEnumConverter()).data;
				var list = new List<string>();

				foreach(var m in cmds)
				{
					var cmd = Helpers.GetCmd(m);
					list.Add(cmd);

					if (cmd != null)
					{
						OnReceive(Helpers.GetRequestId(m), cmd, m);
					}
				}
			}
			else
			{
				var cmd = Helpers.GetCmd(message);
				// Single messages without a readable command are dropped.
				if (cmd != null)
				{
					OnReceive(Helpers.GetRequestId(message), cmd, message);
				}
			}
		}

		private void OnReceive(string requestID, string cmd, string message)
		{
			switch (cmd)
			{
				case "pong":
					break;

				case "error":
					// The parsed error is discarded; error replies never reach pending requests.
					JsonConvert.DeserializeObject<Error>(message, new StringEnumConverter());
					break;

				default:
					if (string.IsNullOrEmpty(requestID))
					{
						// Messages without a request id use Guid.Empty, which matches a request
						// only if one was stored under that id.
						OnReceive(Guid.Empty, cmd, message);
					}
					else
					{
						// A request id that is not a valid Guid throws FormatException.
						OnReceive(new Guid(requestID), cmd, message);
					}
					break;
			}
		}

		private void OnReceive(Guid id, string cmd, string json)
		{
			// The lookup runs outside the lock; only the removal is synchronized.
			if (mRequests.TryGetValue(id, out var request))
            {
                lock (mSyncObject)
				{
					mRequests.Remove(id);
                }

				request.OnProcess(cmd, json);
			}

			// Event handlers run even when the message also completed a request.
			if (mEvents.TryGetValue(cmd, out var list))
			{
				foreach (var ev in list)
				{
					ev.OnParse(json);
				}
			}
		}
		
		#region Public Interface

		public void SendRequest(IRequestInfo request)
		{
			lock (mSyncObject)
			{
				// A request reusing an existing Id replaces the earlier one, which then never
				// completes.
				mRequests[request.Id] = request;
			}

			request.OnSent();

			var str = request.GetMsg();

            mConnection.Send(str);
		}

		public void RegisterEvent(EventInfo ev, string cmd)
		{
            if (mEvents.TryGetValue(cmd, out var list))
            {
                list.Add(ev);
            }
            else
            {
                mEvents[cmd] = new List<EventInfo> { ev };
            }
		}

		public bool CancelRequest(System.Threading.Tasks.Task t)
		{
			IRequestInfoAsync request = null;
			lock (mSyncObject)
			{
				// Only async requests can be cancelled; the first one whose task matches wins.
				var kv = mRequests.FirstOrDefault(k => k.Value is IRequestInfoAsync && (k.Value as IRequestInfoAsync).CompareTask(t));
				if(kv.Value != null)
				{
					request = kv.Value as IRequestInfoAsync;
					mRequests.Remove(kv.Key);
				}
			}

			if (request != null)
			{
				// OnCancelled runs outside the lock so callbacks cannot deadlock against the
				// timer.
				request.OnCancelled();
			}

			return request != null;
		}

		public void CheckPendingRequests(bool isConnected, bool isAuthorized)
		{
			// Both Hold and Reject results drop the request and expire it; only Send keeps it
			// pending.
			var list = mRequests.Where(kv => { return kv.Value.VerifyStrategy.Verify(isConnected, isAuthorized) != VerifyResult.Send; }).ToList();
			if (list.Any())
			{
				foreach (var request in list)
				{
					lock (mSyncObject)
					{
						mRequests.Remove(request.Key);
					}

					request.Value.OnExpired();
				}
			}
		}

		#endregion

		#region Private Variables

		private static readonly Dictionary<Guid, IRequestInfo> mRequests = new Dictionary<Guid, IRequestInfo>();
		private static readonly object mSyncObject = new object();

		private static readonly Dictionary<string, List<EventInfo>> mEvents = new Dictionary<string, List<EventInfo>>();
        private static IConnection mConnection;

        #endregion

        private readonly TimeoutHandler mTimeoutHandler;
		private class Cmds
		{
			public string[] data = new string[0];
		}
	}
}
