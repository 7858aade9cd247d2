using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload.Broadcast;

namespace Sybenia.Server.Message.Client.Json.Current.Broadcast
{
    /// <summary>
    /// Новый лайк в трансляции
    /// </summary>
    public sealed class Liked: ServerEvent, IRoomOnly
    {
        #region Event
        
        /// <summary>
        /// Each like is sent to the room together with the updated statistics.
        /// </summary>
        public string cmd =  "Broadcast.liked";

        /// <summary>
        /// Статистика трансляции
        /// </summary>
        public BasicStat stat;

        /// <summary>
        /// ID игрока, поставившего лайк
        /// </summary>
        public string playerId;
        
        #endregion
    }
}
