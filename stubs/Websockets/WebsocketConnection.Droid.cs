// Stand-in for Websockets.Pcl's Android connection (Websockets.Droid.WebsocketConnection), on ClientWebSocket.
using System;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Websockets.Droid
{
    public class WebsocketConnection : IWebSocketConnection
    {
        readonly object sync = new object();
        ClientWebSocket socket;
        CancellationTokenSource cancel;
        Task sending = Task.CompletedTask;
        bool opened;
        bool closing;
        int ended;

        public event Action OnOpened;
        public event Action OnClosed;
        public event Action<string> OnMessage;
        public event Action<string> OnError;
        public event Action<string> OnLog;
        public event Action<IWebSocketConnection> OnDispose;

        /// <summary>
        /// Makes WebSocketFactory.Create() hand out connections of this kind.
        /// </summary>
        public static void Link()
        {
            WebSocketFactory.Init(() => new WebsocketConnection());
        }

        public bool IsOpen
        {
            get
            {
                var s = socket;
                return s != null && s.State == WebSocketState.Open;
            }
        }

        /// <summary>
        /// Connects in the background; a second call while a socket exists is ignored.
        /// </summary>
        public void Open(string url, string protocol = null)
        {
            lock (sync)
            {
                if (socket != null)
                {
                    return;
                }

                socket = new ClientWebSocket();
                cancel = new CancellationTokenSource();

                if (!string.IsNullOrEmpty(protocol))
                {
                    socket.Options.AddSubProtocol(protocol);
                }
            }

            Task.Run(() => Run(url, socket, cancel.Token));
        }

        async Task Run(string url, ClientWebSocket s, CancellationToken token)
        {
            try
            {
                await s.ConnectAsync(new Uri(url), token).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                OnLog?.Invoke($"connect {url} failed: {ex.Message}");

                if (closing)
                {
                    End();
                }
                else if (Interlocked.Exchange(ref ended, 1) == 0)
                {
                    OnError?.Invoke(ex.Message);
                }

                return;
            }

            opened = true;
            OnLog?.Invoke($"opened {url}");
            OnOpened?.Invoke();

            var buffer = new byte[8192];
            var text = new StringBuilder();

            try
            {
                while (true)
                {
                    var result = await s.ReceiveAsync(new ArraySegment<byte>(buffer), token).ConfigureAwait(false);

                    if (result.MessageType == WebSocketMessageType.Close)
                    {
                        OnLog?.Invoke($"closed by peer: {result.CloseStatus} {result.CloseStatusDescription}");

                        if (s.State == WebSocketState.CloseReceived)
                        {
                            await s.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, string.Empty, CancellationToken.None).ConfigureAwait(false);
                        }

                        break;
                    }

                    text.Append(Encoding.UTF8.GetString(buffer, 0, result.Count));

                    if (result.EndOfMessage)
                    {
                        var message = text.ToString();
                        text.Clear();

                        if (result.MessageType == WebSocketMessageType.Text)
                        {
                            OnMessage?.Invoke(message);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                OnLog?.Invoke($"link ended: {ex.Message}");
            }

            End();
        }

        void End()
        {
            if (Interlocked.Exchange(ref ended, 1) == 0 && (opened || closing))
            {
                OnClosed?.Invoke();
            }
        }

        /// <summary>
        /// Sends in the background, one message after another; a failed send is only logged.
        /// </summary>
        public void Send(string message)
        {
            var s = socket;

            if (s == null)
            {
                return;
            }

            var bytes = Encoding.UTF8.GetBytes(message ?? string.Empty);

            lock (sync)
            {
                sending = sending.ContinueWith(async _ =>
                {
                    try
                    {
                        await s.SendAsync(new ArraySegment<byte>(bytes), WebSocketMessageType.Text, true, CancellationToken.None).ConfigureAwait(false);
                    }
                    catch (Exception ex)
                    {
                        OnLog?.Invoke($"send failed: {ex.Message}");
                    }
                }, TaskScheduler.Default).Unwrap();
            }
        }

        /// <summary>
        /// Starts the closing handshake (or stops a connect under way); OnClosed follows when the socket
        /// has ended.
        /// </summary>
        public void Close()
        {
            var s = socket;

            if (s == null)
            {
                return;
            }

            closing = true;

            if (s.State == WebSocketState.Open)
            {
                s.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, string.Empty, CancellationToken.None).ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        OnLog?.Invoke($"close failed: {t.Exception.InnerException?.Message}");
                        cancel.Cancel();
                    }
                }, TaskScheduler.Default);
            }
            else
            {
                cancel.Cancel();
            }
        }

        public void Dispose()
        {
            var s = socket;

            if (s != null)
            {
                closing = true;
                cancel.Cancel();
                s.Abort();
                s.Dispose();
            }

            OnDispose?.Invoke(this);
        }
    }
}
