// Stand-in for Websockets.Pcl's IWebSocketConnection: the members X.Forms' WebSocketConnection calls.
using System;

namespace Websockets
{
    /// <summary>
    /// One websocket. Its events are raised on background threads: OnOpened once the handshake is done,
    /// OnMessage for each text message, OnClosed once when an opened (or closing) socket ends, OnError
    /// when an attempt to connect fails, OnLog for what happened along the way.
    /// </summary>
    public interface IWebSocketConnection : IDisposable
    {
        bool IsOpen { get; }

        void Open(string url, string protocol = null);

        void Close();

        void Send(string message);

        event Action OnOpened;

        event Action OnClosed;

        event Action<string> OnMessage;

        event Action<string> OnError;

        event Action<string> OnLog;

        event Action<IWebSocketConnection> OnDispose;
    }
}
