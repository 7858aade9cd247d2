/*
 * The batch form of the conditional product fetch: the client lists ids with their versions, and
 * the reply holds the changed products, the ids of deleted ones and the current category and brand
 * model versions.
 */
using Sybenia.Server.Shop.Json.Client.Payload;
using Sybenia.Server.Shop.Json.Client.Payload.Product;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Shop.Json.Client.Messages.Product
{
    public sealed class GetManyGeneralIfUpdated : ClientRequest
    {
        [Required()]
        public List<IdWithVersion> IdsWithVersion { get; set; }

        public Response GetResponse(
            List<GeneralProduct> items,
            List<int> deleted,
            ModelVersions modelVersions
        ) {
            return new Response(items, deleted, modelVersions);
        }

        /// <summary>
        /// When nothing changed, both lists are null rather than empty, but ModelVersions is still
        /// sent so the client can compare category and brand versions.
        /// </summary>
        public Response GetNotChangedResponse(ModelVersions modelVersions)
        {
            return new Response(null, null, modelVersions);
        }

        public sealed class Response : IClientResponse
        {
            public readonly List<GeneralProduct> GeneralProducts;
            public readonly List<int> Deleted;

            /// <summary>
            /// This is the only response member marked Required; the two lists may be null.
            /// </summary>
            [Required()]
            public readonly ModelVersions ModelVersions;

            public Response(
                List<GeneralProduct> generalProducts,
                List<int> deleted,
                ModelVersions modelVersions
            ) {
                GeneralProducts = generalProducts;
                Deleted = deleted;
                ModelVersions = modelVersions;
            }
        }
    }
}
