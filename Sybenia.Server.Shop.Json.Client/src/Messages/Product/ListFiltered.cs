/*
 * Product search request with optional text, a required filter, optional stats and sort settings,
 * and required paging. Its reply holds matching GeneralProduct items, a total count and filter
 * stats. It does not derive from ClientRequest.
 */
using System.ComponentModel.DataAnnotations;
using Sybenia.Server.Shop.Json.Client.Payload;
using Sybenia.Server.Shop.Json.Client.Payload.Product;
using System.Collections.Generic;

namespace Sybenia.Server.Shop.Json.Client.Messages.Product
{
    public sealed class ListFiltered 
    {
        public string Search { get; set; }

        /// <summary>
        /// Required rejects only a null filter. Standard DataAnnotations object validation doesn't
        /// descend into the filter's own members.
        /// </summary>
        [Required]
        public ProductFilter Filter { get; set; }

        public bool? WithTotalCount { get; set; }

        public StatFilters IncludeStat { get; set; }

        public ProductSortOrder OrderBy { get; set; }

        /// <summary>
        /// As with Filter, only a null Paging fails here. The paging values inside aren't checked
        /// by this attribute.
        /// </summary>
        [Required]
        public PagingOptions Paging { get; set; }

        public Response GetResponse(List<GeneralProduct> items,
                                    List<IdWithCount> categories,
                                    List<IdWithCount> brands,
                                    int totalCount,
                                    FilterStats filterStats)
        {
            return new Response(items, totalCount, filterStats);
        }

        public sealed class Response
        {
            public List<GeneralProduct> Items { get; }

            /// <summary>
            /// A plain int, so the reply always carries a number, whatever WithTotalCount was set
            /// to.
            /// </summary>
            public int TotalCount { get; }

            public FilterStats FilterStats { get; }

            /// <summary>
            /// Items and FilterStats are stored as passed and have no Required attribute, so either
            /// may be null.
            /// </summary>
            public Response(
                List<GeneralProduct> items,
                int totalCount,
                FilterStats filterStats)
            {
                Items = items;
                TotalCount = totalCount;
                FilterStats = filterStats;
            }
        }
    }
}
