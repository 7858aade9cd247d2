/*
 * Describes a request for one brand by id and its reply: the handler reads Id, then calls
 * GetResponse to wrap the found brand in the Response it sends back.
 */
using System.ComponentModel.DataAnnotations;
using Sybenia.Server.Shop.Json.Client.Payload;

namespace Sybenia.Server.Shop.Json.Client.Messages.Brand
{
    public sealed class Get
    {
        /// <summary>
        /// The range starts at 1, so an id of 0, which an omitted value also gives, fails
        /// validation.
        /// </summary>
        [Required]
        [Range(1, int.MaxValue)]
        public int Id { get; set; }

        public Response GetResponse(Payload.Brand brand)
        {
            return new Response(brand);
        }

        public sealed class Response
        {
            [Required]
            public readonly Payload.Brand Brand;

            public Response(Payload.Brand brand)
            {
                this.Brand = brand;
            }
        }
    }
}
