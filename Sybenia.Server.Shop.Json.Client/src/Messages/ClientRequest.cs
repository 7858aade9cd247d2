/*
 * Abstract base type that request message classes derive from; its protected constructor means it
 * is only built through a subclass.
 */
namespace Sybenia.Server.Shop.Json.Client.Messages
{
    public abstract class ClientRequest
    {
        protected ClientRequest() {}
    }
}
