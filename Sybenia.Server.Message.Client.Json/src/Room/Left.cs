/*
 * Server event naming the player who left a room, with the currentPlayers count and a BasicStat,
 * shaped like Entered.
 */
using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload.Broadcast;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;

namespace Sybenia.Server.Message.Client.Json.Current.Room
{
    public sealed class Left : ServerEvent, IRoomOnly
    {
        public string cmd = "Room.left";

        public Profile player;
        public int currentPlayers;
        public BasicStat stat;
    }
}
