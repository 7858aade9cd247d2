using FluentValidation;

namespace Sybenia.Server.Message.Client.Json.Current.Broadcast
{
    /// <summary>
    /// Обновилась статистика владельца трансляции за эфир
    /// </summary>
    public sealed class OwnerStatUpdated: ServerEvent, IRoomOnly
    {
        /// <summary>
        /// Live values during the broadcast; Closed and Close.OnSuccess send the same fields when
        /// it ends.
        /// </summary>
        public string cmd =  "Broadcast.ownerStatUpdated";

        /// <summary>
        /// Новое количество подписчиков
        /// </summary>
        public int newFollowers;
        
        /// <summary>
        /// Новое количество заработанных монет
        /// </summary>
        public int income;
        
        /// <summary>
        /// Текущая сумма монет, которую набрал стрим
        /// </summary>
        public int currentIncome;
    }
}
