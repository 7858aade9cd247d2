// Stand-in for the app's back-end server (not available here): a websocket endpoint on 127.0.0.1.
using System;
using System.Linq;
using System.Net;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Sybenia.Server.Message.Client.Json.Current.Error;

namespace Sybenia.ServerStandIn
{
    /// <summary>
    /// Answers "ping &lt;id&gt;" with "pong &lt;id&gt;", a JSON request (it can serve none) with
    /// Sybenia.Server.Message.Client.Json's Error.unknownRequest carrying the request's requestId, and text that is
    /// not JSON with its Error.parse.
    /// </summary>
    public sealed class StandInServer : IAsyncDisposable
    {
        readonly WebApplication app;
        int pongs;

        StandInServer(WebApplication app)
        {
            this.app = app;
        }

        public int Port { get; private set; }

        public string Url => $"ws://127.0.0.1:{Port}/";

        /// <summary>Pongs sent so far.</summary>
        public int Pongs => Volatile.Read(ref pongs);

        /// <summary>
        /// Listens on 127.0.0.1 at the port (0: one the system picks); Port tells which.
        /// </summary>
        public static async Task<StandInServer> StartAsync(int port = 0)
        {
            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            builder.Services.Configure<HostOptions>(o => o.ShutdownTimeout = TimeSpan.FromSeconds(2));
            builder.WebHost.UseKestrel(o => o.Listen(IPAddress.Loopback, port));

            var server = new StandInServer(builder.Build());
            server.app.UseWebSockets();
            server.app.Run(server.Accept);

            await server.app.StartAsync();
            server.Port = new Uri(server.app.Urls.First()).Port;

            return server;
        }

        /// <summary>
        /// Goes away: open links are dropped without a closing handshake.
        /// </summary>
        public async Task StopAsync()
        {
            await app.StopAsync();
        }

        /// <summary>
        /// Runs until the process is told to stop (Ctrl+C or SIGTERM).
        /// </summary>
        public Task WaitForShutdownAsync()
        {
            return app.WaitForShutdownAsync();
        }

        public async ValueTask DisposeAsync()
        {
            await app.DisposeAsync();
        }

        async Task Accept(HttpContext context)
        {
            if (!context.WebSockets.IsWebSocketRequest)
            {
                context.Response.StatusCode = StatusCodes.Status400BadRequest;
                return;
            }

            using (var socket = await context.WebSockets.AcceptWebSocketAsync())
            {
                await Serve(socket, app.Lifetime.ApplicationStopping);
            }
        }

        async Task Serve(WebSocket socket, CancellationToken stopping)
        {
            var buffer = new byte[8192];
            var text = new StringBuilder();

            try
            {
                while (socket.State == WebSocketState.Open)
                {
                    var result = await socket.ReceiveAsync(new ArraySegment<byte>(buffer), stopping);

                    if (result.MessageType == WebSocketMessageType.Close)
                    {
                        await socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, string.Empty, CancellationToken.None);
                        return;
                    }

                    text.Append(Encoding.UTF8.GetString(buffer, 0, result.Count));

                    if (!result.EndOfMessage)
                    {
                        continue;
                    }

                    var reply = Answer(text.ToString());
                    text.Clear();

                    await socket.SendAsync(new ArraySegment<byte>(Encoding.UTF8.GetBytes(reply)), WebSocketMessageType.Text, true, stopping);
                }
            }
            catch (OperationCanceledException)
            {
                socket.Abort();
            }
            catch (WebSocketException)
            {
                // The client went away.
            }
        }

        /// <summary>
        /// What the server says to one message from the app.
        /// </summary>
        public string Answer(string message)
        {
            if (message == "ping" || message.StartsWith("ping ", StringComparison.Ordinal))
            {
                Interlocked.Increment(ref pongs);
                return "pong" + message.Substring(4);
            }

            JObject request;

            try
            {
                request = JObject.Parse(message);
            }
            catch (JsonException ex)
            {
                return JsonConvert.SerializeObject(new ParseError { requestId = string.Empty, text = ex.Message });
            }

            return JsonConvert.SerializeObject(new UnknownRequestError
            {
                requestId = (string)request["requestId"],
                text = $"Unknown request: {(string)request["cmd"]}"
            });
        }
    }
}
