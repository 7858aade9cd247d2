using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;
using Sybenia.Server.Message.Client.Json.Current.Payload.Gift;

namespace Sybenia.Server.Message.Client.Json.Current.Broadcast
{
    /// <summary>
    /// Отправляется в трансляцию когда кто-то отправляет подарок
    /// </summary>
    public class GiftSent: ServerEvent, IRoomOnly
    {
        /// <summary>
        /// Sent to the whole room; broadcastGiftStat carries the updated totals so clients do not
        /// add up the counts themselves.
        /// </summary>
        public string cmd =  "Broadcast.giftSent";
        
        /// <summary>
        /// Данные об отправителе подарка
        /// </summary>
        public Profile sender;

        /// <summary>
        /// ID получателя подарка
        /// </summary>
        public string receiverId;
        
        /// <summary>
        /// Описание отправленного подарка
        /// </summary>
        public Description gift;

        /// <summary>
        /// Количество отправленных подарков
        /// </summary>
        public int giftCount;
        
        /// <summary>
        /// Обновленная статистика по подаркам в эфире
        /// </summary>
        public GiftStat broadcastGiftStat;
    }
}
