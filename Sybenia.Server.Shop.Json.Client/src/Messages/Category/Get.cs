/*
 * Request for one category by its numeric id. The caller passes the category it found to
 * GetResponse, which wraps it in the nested Response.
 */
using System.ComponentModel.DataAnnotations;
using Sybenia.Server.Shop.Json.Client.Payload;

namespace Sybenia.Server.Shop.Json.Client.Messages.Category
{
    public sealed class Get : ClientRequest
    {
        /// <summary>
        /// Range rejects zero and negative values. An Id left at its default of 0 falls outside
        /// 1..int.MaxValue and fails validation.
        /// </summary>
        [Required]
        [Range(1, int.MaxValue)]
        public int Id { get; set; }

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
