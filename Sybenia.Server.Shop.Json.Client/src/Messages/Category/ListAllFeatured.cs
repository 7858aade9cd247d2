/*
 * Request with no fields for the featured categories. GetResponse wraps the supplied list in the
 * nested Response.
 */
using Sybenia.Server.Shop.Json.Client.Payload;
using System.Collections.Generic;

namespace Sybenia.Server.Shop.Json.Client.Messages.Category
{
    public sealed class ListAllFeatured: ClientRequest
    {
        public Response GetResponse(List<Payload.Category> items)
        {
            return new Response(items);
        }

        public sealed class Response
        {
            /// <summary>
            /// Has no Required attribute, unlike ListAll's Response, so a null list passes
            /// validation.
            /// </summary>
            public readonly List<Payload.Category> Items;

            public Response(List<Payload.Category> items)
            {
                Items = items;
            }
        }
    }
}
