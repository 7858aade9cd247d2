using FluentValidation;

namespace Sybenia.Server.Message.Client.Json.Current.Broadcast
{
    /// <summary>
    /// Владелец отключился от трансляции
    /// </summary>
    public sealed class OwnerDisconnected: ServerEvent, IRoomOnly
    {
        /// <summary>
        /// Carries no data beyond the event name.
        /// </summary>
        public string cmd =  "Broadcast.ownerDisconnected";
    }
}
