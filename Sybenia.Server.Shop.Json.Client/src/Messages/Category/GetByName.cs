/*
 * Request for one category by its name. GetResponse wraps the category the caller found in the
 * nested Response.
 */
using Sybenia.Server.Shop.Json.Client.Payload;
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Shop.Json.Client.Messages.Category
{
    public sealed class GetByName : ClientRequest
    {
        /// <summary>
        /// Required with default settings rejects null and empty or whitespace-only strings, and
        /// MinLength(1) also checks the length. For example, "" fails both, while "a" passes.
        /// </summary>
        [MinLength(1)]
        [Required]
        public string Name { get; set; }

        public Response GetResponse(Payload.Category category)
        {
            return new Response(category);
        }

        public sealed class Response
        {
            [Required]
            public readonly Payload.Category Category;

            public Response(Payload.Category category)
            {
                this.Category = category;
            }
        }
    }
}
