using System;
using System.Threading.Tasks;
using X.Forms.Core;
using X.Forms.Core.Framework;
using System.Collections.Generic;

namespace X.Forms.Connection
{
    [Register("communication.base", RegisterPlatform.Generic)]
    public class CommunicationService<T> : Composite where T : class
    {
        public event Action OnConnected;
        public event Action OnReconnected;
        public event Action OnDisconnected;
        public event Action OnConnectStarted;

        public string Host { get; set; } = "prd";
        /// <summary>
        /// Host picks a named child XUrl; a missing child makes this throw.
        /// </summary>
        public string Url => this.GetChild<XUrl>(Host).Value;
        public string Tag => this.GetChild<XUrl>(Host).Tag;

        public XAppLifecycleService LifeCycle { get; set; }

        public Core.Connection.ConnectionMonitorService ConnectionMonitor { get; set; }

        public double PingDelay { get; set; } = 1;
        public double PingTimeout { get; set; } = 1;
        public int PingTries { get; set; } = 1;
        public bool PingReconnect { get; set; } = true;
        public double ReconnectDelay { get; set; }

        public double BasicTimeout { get; set; }
        public int BasicMsgSize { get; set; }

        public T Api { get; private set; }

        public bool IsConnected => mConnectionHandler != null && mConnectionHandler.IsOpen;

        private IConnection mConnectionHandler;
        private string mLastUrl;

        private List<TaskCompletionSource<bool>> mResults = new List<TaskCompletionSource<bool>>();
        private bool mReconnectFlag = false;

        private object mResultSynchro = new object();

        #region Mandatory composite handlers

        public override void OnStart()
        {
            // Resume always rebuilds the connection, even if it is still open.
            LifeCycle.OnAppResume += async (sender, e) => await Reconnect();

            Connect(Url);
        }

		#endregion

		#region Public Interface

		public Task<bool> Connect()
        {
            return Connect(Url);
        }

        public Task<bool> Connect(string url)
        {
            var result = new TaskCompletionSource<bool>();

            // The old handler's events are detached first, so closing it does not fire OnClosed
            // and start another reconnect.
            if (mConnectionHandler != null)
            {
                Core.Framework.Logger.LogAsync($"[CommunicationService.Connect] - Dispose old connection!", false);

                mConnectionHandler.OnOpened -= OnOpened;
                mConnectionHandler.OnError -= OnError;
                mConnectionHandler.OnClosed -= OnClosed;

                if (mConnectionHandler.IsOpen)
                {
                    mConnectionHandler.Close();
                }

                if (Api is IDisposable disposable)
                {
                    disposable.Dispose();
                }

                mConnectionHandler.Dispose();
            }

            OnConnectStarted?.Invoke();

            Core.Framework.Logger.LogAsync($"[CommunicationService.Connect] - Create new connection!", false);

            var connection = new PingConnectionHandler(
                new WebSocketConnection(),
                TimeSpan.FromSeconds(PingDelay),
                TimeSpan.FromSeconds(PingTimeout),
                PingTries,
                PingReconnect);

            mConnectionHandler = new AsyncConnectionHandler(connection);
            // T must have a constructor taking (IConnection, ConnectionMonitorService, double,
            // int), or this throws at runtime.
            Api = (T)Activator.CreateInstance(typeof(T), mConnectionHandler, ConnectionMonitor, BasicTimeout, BasicMsgSize);

            // Pending tasks from earlier attempts stay in the list and complete together on the
            // next open or error.
            lock (mResultSynchro)
            {
                if (result != null)
                {
                    mResults.Add(result);
                }
            }

            mConnectionHandler.OnOpened += OnOpened;
            mConnectionHandler.OnError += OnError;
            mConnectionHandler.OnClosed += OnClosed;
            mConnectionHandler.Open(url);

            // Remembered only after Open is called, so Reconnect has a URL to use.
            mLastUrl = url;

            return result.Task;
        }

		#endregion

		#region Private Methods

		/// <summary>
		/// Every close schedules a reconnect after ReconnectDelay seconds, so the loop continues
		/// until an open succeeds.
		/// </summary>
		private async void OnClosed()
        {
            Core.Framework.Logger.LogAsync($"[CommunicationService.OnClosed] - Reconnect!", false);

            OnDisconnected?.Invoke();

            await Reconnect(ReconnectDelay);
        }

        private void OnOpened()
        {
            // changed from state opening to open -> send onreconnected event 
            if (mReconnectFlag)
            {
                OnReconnected?.Invoke();
            }
            // changed from started to open -> send onconnected event
            else
            {
                OnConnected?.Invoke();
            }

            lock (mResultSynchro)
            {
                foreach (var result in mResults.ToArray())
                {
                    try
                    {
                        // SetResult throws if the task is already completed; that is ignored so
                        // every entry still gets removed.
                        result.SetResult(true);
                    }
                    catch (Exception)
                    {

                    }
                    finally
                    {
                        mResults.Remove(result);
                    }
                }
            }

            mReconnectFlag = false;
        }

        private async void OnError(string error)
        {
            lock (mResultSynchro)
            {
                foreach (var result in mResults.ToArray())
                {
                    try
                    {
                        // A failed attempt completes waiting callers with false instead of
                        // faulting them.
                        result.SetResult(false);
                    }
                    catch (Exception)
                    {

                    }
                    finally
                    {
                        mResults.Remove(result);
                    }
                }
            }

            OnDisconnected?.Invoke();

            await Reconnect(ReconnectDelay);
        }

        private async Task Reconnect(double delay = 0)
        {
            // Nothing to retry before the first Connect call.
            if (string.IsNullOrEmpty(mLastUrl))
            {
                Core.Framework.Logger.LogAsync($"[CommunicationService.Reconnect] - Last URL not found!", false);
                return;
            }

            if (delay > 0)
            {
                await Task.Delay(TimeSpan.FromSeconds(delay));
            }

            mReconnectFlag = true;

            await Connect(mLastUrl);
        }
		#endregion
	}
}
