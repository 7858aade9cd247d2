/*
 * Success reply carrying one readonly int Timestamp, set only by the constructor.
 */
namespace Sybenia.Server.Bi.Message.Client.Messages
{
    public sealed class OkResponse
    {
        public readonly int Timestamp;

        public OkResponse(int timestamp)
        {
            Timestamp = timestamp;
        }
    }
}
