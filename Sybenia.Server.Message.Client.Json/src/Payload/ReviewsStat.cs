/*
 * Summarizes reviews as a double rating plus an integer review count.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload {
	public sealed class ReviewsStat {
		public double rating;
		public int reviews;
	}
}
