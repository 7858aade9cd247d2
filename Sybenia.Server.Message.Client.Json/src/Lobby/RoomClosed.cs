/*
 * Server event naming the closed room by its id.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Lobby
{
    public class RoomClosed : ServerEvent
    {
        public string cmd = "Lobby.roomClosed";

        public string roomId;
    }
}
