/*
 * Server event sent under cmd "Broadcast.updatedStat" that carries a BasicStat and implements
 * IRoomOnly.
 */
using Sybenia.Server.Message.Client.Json.Current.Payload.Broadcast;

namespace Sybenia.Server.Message.Client.Json.Current.Broadcast
{
    public sealed class UpdatedStat : ServerEvent, IRoomOnly
    {
        public string cmd = "Broadcast.updatedStat";
        public BasicStat stat;
    }
}
