/*
 * Describes a conditional category listing, optionally narrowed by ParentCategoryId. The client
 * sends its Version and gets back either a new version with categories, or through
 * GetNotChangedResponse its own Version with Categories null.
 */
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using Sybenia.Server.Shop.Json.Client.Payload;

namespace Sybenia.Server.Shop.Json.Client.Messages.Category
{
    public sealed class ListIfUpdated : ClientRequest
    {
        public int Version { get; set; }
        /// <summary>
        /// ParentCategoryId is nullable, so the request can leave it unset.
        /// </summary>
        public int? ParentCategoryId { get; set; }

        public Response GetResponse(int version, List<Payload.Category> categories)
        {
            return new Response(version, categories);
        }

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
                Categories = categories;
                Version = version;
            }
        }
    }

}
