/*
 * Carries the reply to a featured-brands listing. The request has no inputs of its own, and
 * GetResponse simply wraps the given brand list in a Response.
 */
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using Sybenia.Server.Shop.Json.Client.Payload;

namespace Sybenia.Server.Shop.Json.Client.Messages.Brand
{
    public sealed class ListFeatured
    {

        public Response GetResponse(List<Payload.Brand> items)
        {
            return new Response(items);
        }

        public sealed class Response
        {
            [Required]
            public readonly List<Payload.Brand> Items;

            public Response(List<Payload.Brand> items)
            {
                Items = items;
            }
        }
    }
}
