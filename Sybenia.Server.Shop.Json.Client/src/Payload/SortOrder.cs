/*
 * Names the two sort directions; Asc is 0, so it is the default.
 */
namespace Sybenia.Server.Shop.Json.Client.Payload
{
    public enum SortOrder
    {
        Asc = 0,

        Desc = 1
    }
}
