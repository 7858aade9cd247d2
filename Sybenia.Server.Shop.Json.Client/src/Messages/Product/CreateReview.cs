/*
 * A review submission: the client sends a product id, session token, rating, title and comment,
 * and the nested response returns the stored Review.
 */
using Sybenia.Server.Shop.Json.Client.Payload.Product;
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Shop.Json.Client.Messages.Product
{
    public class CreateReview
    {
        [Required()]
        public int GeneralProductId { get; set; }
        [Required()]
        public string SessionToken { get; set; }
        /// <summary>
        /// Range is inclusive, so ratings 0 through 5 pass and 6 fails validation.
        /// </summary>
        [Required()]
        [Range(0, 5)]
        public int Rating { get; set; }
        /// <summary>
        /// StringLength caps Title at 255 characters; Comment below allows up to 1000.
        /// </summary>
        [Required()]
        [StringLength(255)]
        public string Title { get; set; }
        [Required()]
        [StringLength(1000)]
        public string Comment { get; set; }

        public sealed class Response
        {
            public Review Review { get; }

            public Response(Review review)
            {
                Review = review;
            }
        }
    }
}
