/*
 * Describes a conditional, sorted and optionally paged brand listing. The client sends its Version
 * and may ask for a total count. The handler answers with ModelVersions plus either the brands, or
 * through GetNotChangedResponse a null Brands list.
 */
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using Sybenia.Server.Shop.Json.Client.Payload;

namespace Sybenia.Server.Shop.Json.Client.Messages.Brand
{
    public sealed class ListIfUpdated : ClientRequest
    {
        /// <summary>
        /// Version has no Required attribute, so it stays 0 when the request omits it.
        /// </summary>
        public int Version;
        public PagingOptions Paging { get; set; }
        [Required]
        public SortOrder SortOrder { get; set; }
        public bool? WithTotalCount { get; set; }

        public Response GetResponse(ModelVersions modelVersions, List<Payload.Brand> brands, int? totalCount)
        {
            return new Response(modelVersions, brands, totalCount);
        }

        /// <summary>
        /// Keeps ModelVersions and TotalCount in the reply even though Brands is null, so the
        /// client still receives current versions and the count.
        /// </summary>
        public Response GetNotChangedResponse(ModelVersions modelVersions, int? totalCount)
        {
            return new Response(modelVersions, null, totalCount);
        }

        public sealed class Response : IClientResponse
        {
            [Required]
            public readonly ModelVersions ModelVersions;
            public readonly List<Payload.Brand> Brands;
            public readonly int? TotalCount;

            public Response(ModelVersions modelVersions, List<Payload.Brand> brands, int? totalCount)
            {
                ModelVersions = modelVersions;
                Brands = brands;
                TotalCount = totalCount;
            }
        }
    }
}
