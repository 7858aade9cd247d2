using FluentValidation;

namespace Sybenia.Server.Message.Client.Json.Current.Broadcast
{
    /// <summary>
    /// Владелец подключился к трансляции
    /// </summary>
    public sealed class OwnerConnected: ServerEvent, IRoomOnly
    {
        /// <summary>
        /// When updateStreamEndpoint is false, streamEndpoint does not need to be applied.
        /// </summary>
        public string cmd =  "Broadcast.ownerConnected";

        /// <summary>
        /// Были ли изменены данные для подключения к серверу, что бы начать трансляцию
        /// </summary>
        public bool updateStreamEndpoint;

        /// <summary>
        /// Эндпоинт для подключения к стриму
        /// </summary>
        public string streamEndpoint;
    }
}
