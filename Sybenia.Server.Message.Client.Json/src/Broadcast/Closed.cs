/*
 * Server event, marked IRoomOnly, telling a room that its broadcast was closed. It carries basic
 * and gift statistics, a close reason, and the newFollowers, income and currentIncome figures that
 * the Close success result also carries.
 */
using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Payload.Gift;
using Sybenia.Server.Message.Client.Json.Current.Payload.Broadcast;

namespace Sybenia.Server.Message.Client.Json.Current.Broadcast
{
    /// <summary>
    /// Отправляется всем слушателям стриму когда owner закрывает стрим
    /// </summary>
    public sealed class Closed: ServerEvent, IRoomOnly
    {	
        public string cmd = "Broadcast.closed";
        
        public BasicStat stat;

        public GiftStat giftStat;
        
        public CloseReason closeReason;
        
        public int newFollowers;
        
        public int income;
        
        public int currentIncome;
    }
}
