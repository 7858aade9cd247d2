/*
 * Describes a listing of the categories tied to one brand. BrandId must be at least 1, so 0 fails
 * validation. GetResponse wraps the found categories in a Response that carries no count.
 */
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using Sybenia.Server.Shop.Json.Client.Payload;

namespace Sybenia.Server.Shop.Json.Client.Messages.Category
{
    public sealed class ListForBrand
    {
        [Required]
        [Range(1, int.MaxValue)]
        public int BrandId { get; set; }

        public Response GetResponse(List<Payload.Category> items)
        {
            return new Response(items);
        }

        public sealed class Response
        {
            public readonly List<Payload.Category> Items;
            
            public Response(List<Payload.Category> items)
            {
                Items = items;
            }
        }
    }
}
