using FluentValidation;

namespace Sybenia.Server.Message.Client.Json.Current.Broadcast
{
    /// <summary>
    /// Отправляется, когда кто-то ставит или удаляет чат бан, данного игрока.
    /// </summary>
    public sealed class ChatBlocked: ServerEvent, IRoomOnly
    {
        #region Event

        /// <summary>
        /// Carries only the new state; true means a chat ban was set, false means it was removed.
        /// </summary>
        public string cmd = "Broadcast.chatBlocked";

        public bool isBlock;

        #endregion
    }
}
