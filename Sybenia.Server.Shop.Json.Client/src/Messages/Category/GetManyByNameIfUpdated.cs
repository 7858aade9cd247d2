/*
 * Conditional bulk fetch of categories by name. The client sends the Version it holds with the
 * Names. The caller answers with GetResponse, which carries a newer version and the categories, or
 * with GetNotChangedResponse.
 */
using Sybenia.Server.Shop.Json.Client.Payload;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Shop.Json.Client.Messages.Category
{
    public sealed class GetManyByNameIfUpdated : ClientRequest
    {
        [Required]
        public int Version { get; set; }

        [Required]
        public List<string> Names { get; set; }

        public Response GetResponse(int version, List<Payload.Category> items)
        {
            return new Response(version, items);
        }

        /// <summary>
        /// Echoes the client's own Version and sets Categories to null. A null list marks "no
        /// change", while GetResponse with an empty list means a change that left zero categories.
        /// </summary>
        public Response GetNotChangedResponse()
        {
            return new Response(Version, null);
        }

        public class Response : IClientResponse
        {
            [Required]
            public readonly int Version;
            /// <summary>
            /// Has no Required attribute, so the null set by GetNotChangedResponse passes
            /// validation.
            /// </summary>
            public readonly List<Payload.Category> Categories;

            public Response(int version, List<Payload.Category> categories)
            {
                Version = version;
                Categories = categories;
            }
        }
    }
}
