/*
 * One product review with author, purchase flag, creation time, rating, text, like and comment
 * counts, and viewer-liked flag; shares its name with PlayerVideo.Review.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.Shop.Product {
	public sealed class Review {
		public string id;
		public int productId;
		public string authorId;
		public bool hasAuthorPurchased;
		public int createdAt;
		public int rate;
		public string text;
		public int likesCount;
		public int commentsCount;
		public bool hasViewerLiked;
	}
}
