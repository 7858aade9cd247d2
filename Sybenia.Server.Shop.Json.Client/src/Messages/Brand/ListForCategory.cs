/*
 * Describes a paged listing of the brands in one category: CategoryId selects the category, Paging
 * is optional, and GetResponse packs the page together with the total count.
 */
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using Sybenia.Server.Shop.Json.Client.Payload;

namespace Sybenia.Server.Shop.Json.Client.Messages.Brand
{
    public sealed class ListForCategory
    {
        /// <summary>
        /// CategoryId must be at least 1, so the default of 0 from a missing value fails this range
        /// check.
        /// </summary>
        [Required]
        [Range(1, int.MaxValue)]
        public int CategoryId { get; set; }
        public PagingOptions Paging { get; set; }

        public Response GetResponse(List<Payload.Brand> list, int totalCount)
        {
            return new Response(list, totalCount);
        }

        public sealed class Response
        {
            [Required]
            public readonly List<Payload.Brand> List;
            [Required]
            public readonly int TotalCount;

            public Response(List<Payload.Brand> list, int totalCount)
            {
                this.List = list;
                TotalCount = totalCount;
            }
        }
    }
}
