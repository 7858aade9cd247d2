/*
 * Descriptive and stream fields of a broadcast. The category is a plain int, and the info has its
 * own version number.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.Broadcast
{
    public sealed class Info
    {
        public string title;
        public int category;
        public SkinColor skinColor;
        public string imageUrl;
        public string streamEndpoint;
        public string streamTag;
        public int version;
    }
}
