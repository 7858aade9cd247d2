/*
 * A chat message with its text and creation time. The sender is a Person holding only an id, a
 * nickname and an avatar URL.
 */
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;

namespace Sybenia.Server.Message.Client.Json.Current.Payload.Chat
{
    public class Message
    {
        public Person from;
        public string text;
        public int createdAt;
    }
    public class Person
    {
        public string id;
        public string nickname;
        public string avatarUrl;
    }
}
