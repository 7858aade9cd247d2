/*
 * Describes a sorted, optionally paged listing of brands; the handler reads Paging and SortOrder
 * and hands the page and the overall count to GetResponse.
 */
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using Sybenia.Server.Shop.Json.Client.Payload;

namespace Sybenia.Server.Shop.Json.Client.Messages.Brand
{
    public sealed class List : ClientRequest
    {
        /// <summary>
        /// Paging has no Required attribute, so a request may leave it out.
        /// </summary>
        public PagingOptions Paging { get; set; }

        [Required]
        public SortOrder SortOrder { get; set; }

        public Response GetResponse(List<Payload.Brand> items, int totalCount)
        {
            return new Response(items, totalCount);
        }

        public sealed class Response
        {
            [Required]
            public readonly List<Payload.Brand> Items;
            /// <summary>
            /// TotalCount is passed in separately from Items, so it can differ from Items.Count
            /// when only one page is returned.
            /// </summary>
            [Required]
            public readonly int TotalCount;

            public Response(List<Payload.Brand> items, int totalCount)
            {
                Items = items;
                TotalCount = totalCount;
            }
        }
    }
}
