/*
 * A stored review holding an id, user id, rating, title, comment, CreatedAt value and version, all
 * get-only and set once.
 */
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Shop.Json.Client.Payload.Product
{
    public class Review
    {
        [Required()]
        public int Id { get; }

        [Required()]
        public string UserId { get; }

        /// <summary>
        /// The same limits as in CreateReview apply: a rating from 0 to 5 inclusive, a title of at
        /// most 255 characters and a comment of at most 1000.
        /// </summary>
        [Required()]
        [Range(0, 5)]
        public int Rating { get; }

        [Required()]
        [StringLength(255)]
        public string Title { get; }

        [Required()]
        [StringLength(1000)]
        public string Comment { get; }

        [Required()]
        public int CreatedAt { get; }

        [Required()]
        public int Version { get; }

        public Review(
            int id,
            string userId,
            int rating,
            string title,
            string comment,
            int createdAt,
            int version
        ) {
            Id = id;
            UserId = userId;
            Rating = rating;
            Title = title;
            Comment = comment;
            CreatedAt = createdAt;
            Version = version;
        }
    }
}
