/*
 * A minimum and maximum price pair, stored as the constructor receives it and settable afterwards.
 */
namespace Sybenia.Server.Shop.Json.Client.Payload.Product
{
    public class GeneralProductPrice
    {
        public int Min { get; set; }

        public int Max { get; set; }

        public GeneralProductPrice(int min, int max)
        {
            Min = min;
            Max = max;
        }
    }
}
