/*
 * Conditional fetch of the featured categories. The client sends the Version it holds. The caller
 * replies with GetResponse, which carries a new version and list, or with GetNotChangedResponse.
 */
using Sybenia.Server.Shop.Json.Client.Payload;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Shop.Json.Client.Messages.Category
{
    public sealed class ListAllFeaturedIfUpdated: ClientRequest
    {
        /// <summary>
        /// Not marked Required. As an int it stays 0 when unset, and GetNotChangedResponse echoes
        /// whatever value it holds.
        /// </summary>
        public int Version { get; set; }

        public Response GetResponse(int version, List<Payload.Category> categories)
        {
            return new Response(version, categories);
        }

        /// <summary>
        /// Sends the client's Version back with a null Categories list. A null list marks "not
        /// changed", while an empty list from GetResponse means a change that left no categories.
        /// </summary>
        public Response GetNotChangedResponse()
        {
            return new Response(Version, null);
        }

        public sealed class Response : IClientResponse
        {
            [Required]
            public readonly int Version;

            public readonly List<Payload.Category> Categories;

            public Response(int version, List<Payload.Category> categories)
            {
                Version = version;
                Categories = categories;
            }
        }
    }
}
