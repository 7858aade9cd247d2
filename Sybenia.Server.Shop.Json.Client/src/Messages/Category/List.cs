/*
 * Request for categories, optionally narrowed by a parent category id. GetResponse wraps the
 * caller's list in the nested Response.
 */
using Sybenia.Server.Shop.Json.Client.Payload;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Shop.Json.Client.Messages.Category
{
    public sealed class List: ClientRequest
    {
        /// <summary>
        /// Nullable, so a request can leave this unset. Nothing here validates its value.
        /// </summary>
        public int? ParentCategoryId { get; set; }

        public Response GetResponse(List<Payload.Category> items)
        {
            return new Response(items);
        }

        public sealed class Response
        {
            /// <summary>
            /// Required rejects only a null list. An empty list passes validation.
            /// </summary>
            [Required]
            public readonly List<Payload.Category> Items;

            public Response(List<Payload.Category> items)
            {
                Items = items;
            }
        }
    }
}
