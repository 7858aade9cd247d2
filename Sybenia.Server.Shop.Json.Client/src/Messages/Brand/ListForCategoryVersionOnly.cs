/*
 * Describes a listing of one category's brands that returns brand ids rather than full brands,
 * alongside ModelVersions. CategoryId must be at least 1, Paging is optional, and WithTotalCount
 * lets the caller ask for a count. GetResponse packs all three into the Response.
 */
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using Sybenia.Server.Shop.Json.Client.Payload;

namespace Sybenia.Server.Shop.Json.Client.Messages.Brand
{
    public sealed class ListForCategoryVersionOnly : ClientRequest
    {
        [Required]
        [Range(1, int.MaxValue)]
        public int CategoryId { get; set; }
        public PagingOptions Paging { get; set; }
        /// <summary>
        /// WithTotalCount is nullable, so a request can leave it unset. The response's TotalCount
        /// is nullable as well, which lets the handler send no count.
        /// </summary>
        public bool? WithTotalCount { get; set; }

        public Response GetResponse(ModelVersions modelVersions, List<int> items, int? totalCount)
        {
            return new Response(modelVersions, items, totalCount);
        }

        public sealed class Response : IClientResponse
        {
            [Required]
            public readonly ModelVersions ModelVersions;
            [Required]
            public readonly List<int> Items;
            [Required]
            public readonly int? TotalCount;

            public Response(ModelVersions modelVersions, List<int> items, int? totalCount)
            {
                ModelVersions = modelVersions;
                Items = items;
                TotalCount = totalCount;
            }
        }
    }
}
