/*
 * Two public boolean fields, Category and Brand, which default to false.
 */
namespace Sybenia.Server.Shop.Json.Client.Payload.Product
{
    public sealed class StatFilters
    {
        public bool Category;

        public bool Brand;
    }
}
