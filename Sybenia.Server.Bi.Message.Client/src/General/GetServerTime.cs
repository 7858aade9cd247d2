/*
 * Wraps the server-time reply: GetServerTime.Ok holds one int Timestamp, fixed by a readonly field
 * at construction.
 */
namespace Sybenia.Server.Bi.Message.Client.Messages.General
{
    public class GetServerTime
    {
        public class Ok
        {
            public readonly int Timestamp;

            public Ok(int timestamp)
            {
                Timestamp = timestamp;
            }
        }
    }
}
