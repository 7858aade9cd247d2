/*
 * Describes a conditional fetch of several brands by id. The client sends the version it holds.
 * The handler answers either with a new version and the brands, or through GetNotChangedResponse
 * with the same version and no list.
 */
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using Sybenia.Server.Shop.Json.Client.Payload;

namespace Sybenia.Server.Shop.Json.Client.Messages.Brand
{
    public sealed class GetManyIfUpdated : ClientRequest
    {
        [Required]
        public int Version { get; set; }

        [Required]
        public List<int> Ids { get; set; }

        public Response GetResponse(int version, List<Payload.Brand> brands)
        {
            return new Response(version, brands);
        }

        /// <summary>
        /// Echoes the request's own Version and leaves Brands null, so this reply carries back
        /// exactly the version the client sent.
        /// </summary>
        public Response GetNotChangedResponse()
        {
            return new Response(Version, null);
        }

        public sealed class Response : IClientResponse
        {
            [Required]
            public readonly int Version;
            [Required]
            public readonly List<Payload.Brand> Brands;
            
            public Response(int version, List<Payload.Brand> brands)
            {
                Version = version;
                Brands = brands;
            }
        }
    }
}
