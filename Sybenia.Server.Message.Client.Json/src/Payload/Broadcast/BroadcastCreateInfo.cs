/*
 * Holds a title, image URL, category and skin color. Unlike Info, its fields are capitalized.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.Broadcast
{
    public sealed class BroadcastCreateInfo
    {
        public string Title;
        public string ImageUrl;
        public int Category;
        public SkinColor SkinColor;
    }
}
