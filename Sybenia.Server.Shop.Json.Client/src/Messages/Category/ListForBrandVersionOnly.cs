/*
 * Describes a listing of one brand's categories that returns category ids instead of full
 * categories, together with ModelVersions. BrandId must be at least 1, and GetResponse packs the
 * versions and the id list into the Response.
 */
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using Sybenia.Server.Shop.Json.Client.Payload;

namespace Sybenia.Server.Shop.Json.Client.Messages.Category
{
    public sealed class ListForBrandVersionOnly : ClientRequest
    {
        [Required]
        [Range(1, int.MaxValue)]
        public int BrandId { get; set; }

        public Response GetResponse(ModelVersions modelVersions, List<int> items)
        {
            return new Response(modelVersions, items);
        }

        public sealed class Response : IClientResponse
        {
            [Required]
            public readonly ModelVersions ModelVersions;
            [Required]
            public readonly List<int> Items;

            public Response(ModelVersions modelVersions, List<int> items)
            {
                ModelVersions = modelVersions;
                Items = items;
            }
        }
    }
}
