using System;
using System.Linq;

namespace Sybenia.Mobile.Core.Services.Shop
{
    /// <summary>
    /// The shop's web checkout sends the user back by a link of the shop's scheme (fab-shop, stg-fab-shop). Other
    /// links are not its own.
    /// </summary>
    public class ShopService
    {
        private static readonly string[] Schemes = { "fab-shop", "stg-fab-shop" };

        /// <summary>
        /// Raised with a return link of the shop.
        /// </summary>
        public event Action<Uri> ShopReturned;

        public void ProcessCustomScheme(string link)
        {
            if (Uri.TryCreate(link, UriKind.Absolute, out var uri) && Schemes.Contains(uri.Scheme))
            {
                ShopReturned?.Invoke(uri);
            }
        }
    }
}
