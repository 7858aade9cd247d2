/*
 * Requests a product by general product id; the nested response bundles the general product, its
 * concrete products and SEO data, all get-only and set once by the constructor.
 */
using Sybenia.Server.Shop.Json.Client.Payload;
using Sybenia.Server.Shop.Json.Client.Payload.Product;
using System.Collections.Generic;

namespace Sybenia.Server.Shop.Json.Client.Messages.Product
{
    public sealed class GetProduct : ClientRequest
    {
        /// <summary>
        /// This is a public field with no Required attribute, so validation does not check it.
        /// </summary>
        public int GeneralProductId;

        public sealed class Response
        {
            public GeneralProduct GeneralProduct { get; }
            public List<ConcreteProduct> ConcreteProducts { get; }
            public SeoInformation SeoInformation { get; }

            public Response(
                GeneralProduct generalProduct,
                List<ConcreteProduct> concreteProducts,
                SeoInformation seoInformation
            ) {
                GeneralProduct = generalProduct;
                ConcreteProducts = concreteProducts;
                SeoInformation = seoInformation;
            }
        }
    }
}
