/*
 * Request with no fields for every category. GetResponse wraps the supplied list in the nested
 * Response.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Shop.Json.Client.Messages.Category
{
    public sealed class ListAll : ClientRequest
    {
        public Response GetResponse(List<Payload.Category> items)
        {
            return new Response(items);
        }

        public sealed class Response
        {
            /// <summary>
            /// A null list fails Required, while an empty one passes.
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
