using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using X.Forms.Connection;

namespace X.Forms.Core.Connection
{
	/// <summary>
	/// The API that CommunicationService&lt;T&gt; builds on each connection. Each request's strategy
	/// is asked against the monitor's state (or, without a monitor, whether the link is open and
	/// not authorized): Send goes out through a CommunicationHandler, Reject expires the request,
	/// Hold keeps it here until a state change lets it go out or rejects it. A state change also
	/// expires sent requests whose strategy no longer says Send.
	/// </summary>
	public class RequestDispatcher : IRequestDispatcher, IDisposable
	{
		readonly IConnection mConnection;
		readonly ConnectionMonitorService mMonitor;
		readonly CommunicationHandler mHandler;
		readonly List<IRequestInfo> mHeld = new List<IRequestInfo>();

		public RequestDispatcher(IConnection connection, ConnectionMonitorService monitor, double basicTimeout, int basicMsgSize)
		{
			mConnection = connection;
			mMonitor = monitor;

			BasicTimeout = basicTimeout;
			BasicMsgSize = basicMsgSize;

			mHandler = new CommunicationHandler("cmd", "requestId", connection);

			if (mMonitor != null)
			{
				mMonitor.StateChanged += OnStateChanged;
			}
		}

		public double BasicTimeout { get; }

		public int BasicMsgSize { get; }

		bool IsConnected => mMonitor != null ? mMonitor.IsConnected : mConnection.IsOpen;

		bool IsAuthorized => mMonitor != null && mMonitor.IsAuthorized;

		public void Dispatch(IRequestInfo request)
		{
			if (request is RequestInfo info && info.Timeout <= TimeSpan.Zero)
			{
				info.Timeout = TimeSpan.FromSeconds(BasicTimeout);
			}

			switch (request.VerifyStrategy.Verify(IsConnected, IsAuthorized))
			{
				case VerifyResult.Send:
					mHandler.SendRequest(request);
					break;

				case VerifyResult.Hold:
					lock (mHeld)
					{
						mHeld.Add(request);
					}
					break;

				default:
					request.OnExpired();
					break;
			}
		}

		public void RegisterEvent(EventInfo ev, string cmd)
		{
			mHandler.RegisterEvent(ev, cmd);
		}

		/// <summary>
		/// Cancels the async request whose task this is, held or sent; false when none is pending.
		/// </summary>
		public bool CancelRequest(Task task)
		{
			IRequestInfoAsync held;

			lock (mHeld)
			{
				held = mHeld.OfType<IRequestInfoAsync>().FirstOrDefault(r => r.CompareTask(task));
				mHeld.Remove(held);
			}

			if (held == null)
			{
				return mHandler.CancelRequest(task);
			}

			held.OnCancelled();

			return true;
		}

		/// <summary>
		/// Held requests die with their connection: they are expired.
		/// </summary>
		public void Dispose()
		{
			if (mMonitor != null)
			{
				mMonitor.StateChanged -= OnStateChanged;
			}

			foreach (var request in TakeHeld(r => true))
			{
				request.OnExpired();
			}
		}

		void OnStateChanged(bool isConnected, bool isAuthorized)
		{
			mHandler.CheckPendingRequests(isConnected, isAuthorized);

			foreach (var request in TakeHeld(r => r.VerifyStrategy.Verify(isConnected, isAuthorized) != VerifyResult.Hold))
			{
				if (request.VerifyStrategy.Verify(isConnected, isAuthorized) == VerifyResult.Send)
				{
					mHandler.SendRequest(request);
				}
				else
				{
					request.OnExpired();
				}
			}
		}

		IList<IRequestInfo> TakeHeld(Func<IRequestInfo, bool> match)
		{
			lock (mHeld)
			{
				var list = mHeld.Where(match).ToList();

				mHeld.RemoveAll(r => list.Contains(r));

				return list;
			}
		}
	}
}
