/*
 * Takes the same query fields as ListFiltered, but its reply holds a list of IdWithVersion instead
 * of full products. The reply also carries a nullable total count, filter stats and the required
 * ModelVersions. Unlike ListFiltered, it derives from ClientRequest and its reply implements
 * IClientResponse.
 */
using System.ComponentModel.DataAnnotations;
using Sybenia.Server.Shop.Json.Client.Payload;
using Sybenia.Server.Shop.Json.Client.Payload.Product;
using System.Collections.Generic;

namespace Sybenia.Server.Shop.Json.Client.Messages.Product
{
    public sealed class ListFilteredVersionOnly: ClientRequest
    {
        public string Search { get; set; }

        [Required]
        public ProductFilter Filter { get; set; }

        public bool? WithTotalCount { get; set; }

        public StatFilters IncludeStat { get; set; }

        public ProductSortOrder OrderBy { get; set; }

        [Required]
        public PagingOptions Paging { get; set; }

        /// <summary>
        /// Passes all four arguments through unchanged. Nulls for items, totalCount or filterStats
        /// reach the reply as they are.
        /// </summary>
        public Response GetResponse(List<IdWithVersion> items,
                                    int? totalCount,
                                    FilterStats filterStats,
                                    ModelVersions modelVersions)
        {
            return new Response(items, totalCount, filterStats, modelVersions);
        }

        public sealed class Response: IClientResponse
        {
            public readonly List<IdWithVersion> Items;

            /// <summary>
            /// Nullable here, unlike ListFiltered's int TotalCount, so GetResponse can pass null to
            /// leave the count out.
            /// </summary>
            public readonly int? TotalCount;

            public readonly FilterStats FilterStats;

            /// <summary>
            /// The only required member of the reply. Validation fails if ModelVersions is null,
            /// even when Items is present.
            /// </summary>
            [Required]
            public readonly ModelVersions ModelVersions;

            public Response(
                List<IdWithVersion> items,
                int? totalCount,
                FilterStats filterStats,
                ModelVersions modelVersions)
            {
                Items = items;
                TotalCount = totalCount;
                FilterStats = filterStats;
                ModelVersions = modelVersions;
            }
        }
    }
}
