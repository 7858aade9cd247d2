using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Sybenia.Server.Shop.Json.Client.Payload.Product;

namespace Sybenia.Server.Shop.Json.Client.Messages.Product
{
    public sealed class GetReviews
    {
        /// <summary>
        /// Unique id of product. If product have concrete version it has to be id of that version.
        /// </summary>
        [Required]
        public int ProductId { get; set; }

        /// <summary>
        /// Skip first N. Use together with <see cref="Limit"/>.
        /// Default 0.
        /// </summary>
        public int Skip { get; set; }

        /// <summary>
        /// Limit products in one response.
        /// Use together with <see cref="Skip"/> for implementing paging in UI. 
        /// Default 10.
        /// </summary>
        public int Limit { get; set; } = 10;

        public sealed class Response
        {
            /// <summary>
            /// Reviews holds one page; Count is passed separately so paging UI can show the total
            /// beyond this page.
            /// </summary>
            public List<Review> Reviews { get; }

            public int Count { get; }

            public Response(
                List<Review> collection,
                int count)
            {
                Reviews = collection;
                Count = count;
            }
        }
    }
}
