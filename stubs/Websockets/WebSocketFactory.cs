// Stand-in for Websockets.Pcl's WebSocketFactory: creates connections of the platform that linked itself.
using System;

namespace Websockets
{
    public static class WebSocketFactory
    {
        static Func<IWebSocketConnection> create;

        /// <summary>
        /// Called by a platform's Link(); the last one wins.
        /// </summary>
        public static void Init(Func<IWebSocketConnection> factory)
        {
            create = factory;
        }

        /// <summary>
        /// Throws until a platform has linked itself (Websockets.Droid.WebsocketConnection.Link()).
        /// </summary>
        public static IWebSocketConnection Create()
        {
            if (create == null)
            {
                throw new InvalidOperationException("No websocket platform linked: call WebsocketConnection.Link() first.");
            }

            return create();
        }
    }
}
