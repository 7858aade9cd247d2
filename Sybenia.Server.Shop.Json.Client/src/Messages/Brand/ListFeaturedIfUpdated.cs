/*
 * Describes a conditional featured-brands listing keyed by the client's Version. The handler
 * returns either a fresh version with brands via GetResponse, or via GetNotChangedResponse the
 * request's Version with Brands null.
 */
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using Sybenia.Server.Shop.Json.Client.Payload;

namespace Sybenia.Server.Shop.Json.Client.Messages.Brand
{
    public sealed class ListFeaturedIfUpdated : ClientRequest
    {
        public int Version { get; set; }

        public Response GetResponse(int version, List<Payload.Brand> brands)
        {
            return new Response(version, brands);
        }

        public Response GetNotChangedResponse()
        {
            return new Response(Version, null);
        }

        public sealed class Response : IClientResponse
        {
            [Required]
            public readonly int Version;
            /// <summary>
            /// Brands is not marked Required, and the not-changed reply leaves it null.
            /// </summary>
            public readonly List<Payload.Brand> Brands;
            
            public Response(int version, List<Payload.Brand> brands)
            {
                Brands = brands;
                Version = version;
            }
        }
    }
}
