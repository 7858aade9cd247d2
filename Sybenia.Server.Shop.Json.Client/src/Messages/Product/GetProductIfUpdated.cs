/*
 * Conditional fetch of one general product. The client sends the product id and the version it
 * holds, and the caller chooses one of three replies. GetResponse carries the product, its
 * ConcreteProduct list and SEO data. GetNotChangedResponse and GetDeletedResponse send only
 * ModelVersions, leaving the content fields null, and IsDeleted tells those two apart.
 */
using Sybenia.Server.Shop.Json.Client.Payload;
using Sybenia.Server.Shop.Json.Client.Payload.Product;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Shop.Json.Client.Messages.Product
{
    public sealed class GetProductIfUpdated : ClientRequest
    {
        [Required]
        public int GeneralProductId { get; set; }

        [Required]
        public int Version { get; set; }

        public Response GetResponse(GeneralProduct generalProduct, List<ConcreteProduct> concreteProducts, SeoInformation seoInformation, ModelVersions modelVersions)
        {
            return new Response(false, generalProduct, concreteProducts, seoInformation, modelVersions);
        }

        public Response GetNotChangedResponse(ModelVersions modelVersions)
        {
            // Sets IsDeleted false and all content to null. A reader seeing IsDeleted false with a
            // null GeneralProduct keeps its cached copy.
            return new Response(false, null, null, null, modelVersions);
        }

        public Response GetDeletedResponse(ModelVersions modelVersions)
        {
            // The only helper that sets IsDeleted true. Content stays null, so the reply signals
            // removal rather than unchanged data.
            return new Response(true, null, null, null, modelVersions);
        }

        public sealed class Response : IClientResponse
        {
            /// <summary>
            /// Check this first. Both the full reply and the not-changed reply set it false, so
            /// GeneralProduct being null then separates the two.
            /// </summary>
            [Required]
            public readonly bool IsDeleted;
            public readonly GeneralProduct GeneralProduct;
            public readonly List<ConcreteProduct> ConcreteProducts;
            public readonly SeoInformation SeoInformation;
            /// <summary>
            /// Required on every reply, since each of the three helpers passes modelVersions
            /// through.
            /// </summary>
            [Required]
            public readonly ModelVersions ModelVersions;

            public Response(bool isDeleted,
                            GeneralProduct generalProduct,
                            List<ConcreteProduct> concreteProducts,
                            SeoInformation seoInformation,
                            ModelVersions modelVersions)
            {
                IsDeleted = isDeleted;
                GeneralProduct = generalProduct;
                ConcreteProducts = concreteProducts;
                SeoInformation = seoInformation;
                ModelVersions = modelVersions;
            }
        }
    }
}
