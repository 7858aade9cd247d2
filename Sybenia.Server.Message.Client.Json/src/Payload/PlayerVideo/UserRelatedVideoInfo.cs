/*
 * Describes player videos at several levels: VideoV1 and Video hold a video's fields with nested
 * VideoStat and ReviewsStat counters, UserRelatedVideoInfo wraps a VideoV1 with the viewer's
 * purchased and liked flags, and VideoWithProfile adds the owner's Profile on top. Promoted
 * products attach to a VideoV1 as PromotedProductInfo entries, each pairing a product with an int
 * array of timings.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo {
	/// <summary>
	/// Shares its simple name with Gift.Description, so code importing both namespaces must qualify
	/// it.
	/// </summary>
	public sealed class Description {
		public string name;
		public string description;
		public int category;
	}
	
	public class FilterCategoryStat
	{
		public int Id;
		public int Count;
	}

	public sealed class Metadata {
		public string videoSrc;
		public string posterSrc;
		public double duration;
	}
	
	public class PromotedProductInfo {
		public PromotedProduct product;
		public int[] timings;
	}
	
	public class PromotedProductData {
		public int productId;
		public int[] timings;
	}
	
	public sealed class Review {
		public string id;
		public string playerVideoId;
		public string authorId;
		public int createdAt;
		public int rate;
		public string text;
		public int likesCount;
		public int commentsCount;
		public bool hasViewerLiked;
	}
	
	/// <summary>
	/// PlayerVideosWithCategory and VideoWithProfile both hold this wrapper rather than a bare
	/// VideoV1.
	/// </summary>
	public class UserRelatedVideoInfo {
		public VideoV1 video;
		public bool purchased;
		public bool liked;
	}

	public sealed class Video {
		public string id;
		public string name;
		public string ownerId;
		public string description;
		public int category;
		public string videoSrc;
		public string adaptiveSrc;
		public string posterSrc;
		public double duration;
		public bool liked;
		public int createdAt;
		public bool commentingDisabled;
		public VideoStat videoStat;
		public ReviewsStat reviewsStat;
	}
	
	public class VideoStat {
		public int likes;
		public int comments;
		public int giftComments;
		public int gifts;
		public int views;
		public int purchases;
	}
	
	/// <summary>
	/// Differs from Video by adding status, price, promoted products and version, and by leaving
	/// out liked, which UserRelatedVideoInfo holds instead.
	/// </summary>
	public sealed class VideoV1 {
		public string id;
		public string name;
		public string ownerId;
		public string description;
		public int category;
		public string videoSrc;
		public string adaptiveSrc;
		public string posterSrc;
		public double duration;
		public int createdAt;
		public bool commentingDisabled;
		public VideoStat videoStat;
		public Status status;
		public int price;
		public PromotedProductInfo[] PromotedProducts;
		public ReviewsStat reviewsStat;
		public int version;
	}
	
	public sealed class VideoWithProfile {
		public Payload.Player.Profile ownerProfile;
		public UserRelatedVideoInfo video;
	}
}
