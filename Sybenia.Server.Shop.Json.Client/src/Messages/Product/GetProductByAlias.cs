/*
 * Looks up a product by its alias string instead of its id; the response matches GetProduct's and
 * adds ModelVersions with the current category and brand versions.
 */
using Sybenia.Server.Shop.Json.Client.Payload;
using Sybenia.Server.Shop.Json.Client.Payload.Product;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Shop.Json.Client.Messages.Product
{
    public sealed class GetProductByAlias : ClientRequest
    {
        /// <summary>
        /// With DataAnnotations defaults, Required rejects null, empty and whitespace-only strings.
        /// </summary>
        [Required()]
        public string Alias;

        public sealed class Response
        {
            public GeneralProduct GeneralProduct { get; }
            public List<ConcreteProduct> ConcreteProducts { get; }
            public SeoInformation SeoInformation { get; }
            public ModelVersions ModelVersions { get; }

            public Response(
                GeneralProduct generalProduct,
                List<ConcreteProduct> concreteProducts,
                SeoInformation seoInformation,
                ModelVersions modelVersions
            ) {
                GeneralProduct = generalProduct;
                ConcreteProducts = concreteProducts;
                SeoInformation = seoInformation;
                ModelVersions = modelVersions;
            }
        }
    }
}
