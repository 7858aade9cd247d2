/*
 * Server event naming the player who entered a room, along with the room's currentPlayers count
 * and a BasicStat. It defines no validator.
 */
using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload.Broadcast;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;

namespace Sybenia.Server.Message.Client.Json.Current.Room
{
    public sealed class Entered : ServerEvent, IRoomOnly
    {
        public string cmd = "Room.entered";

        public Profile player;
        public int currentPlayers;
        public BasicStat stat;
    }
}
