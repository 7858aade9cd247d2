namespace Sybenia.Server.Shop.Json.Client.Messages
{
    /// <summary>
    /// Marks a response message sent back to the client; it carries no members of its own.
    /// </summary>
    public interface IClientResponse
    {
    }
}
