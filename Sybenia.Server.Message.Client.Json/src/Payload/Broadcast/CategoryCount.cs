/*
 * One category id with its count, held as an unsigned int.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.Broadcast
{
    public class CategoryCount
    {
        public int category;
        public uint count;
    }
}
