/*
 * Defines a paged request for the videos a purchaser has bought, optionally tied to a list id, and
 * its replies. The request has flags asking for a total count and for profiles. The validator
 * checks the cmd tag, a non-negative offset, a positive count and a set sort order. The request
 * has no sortBy field, and purchaserId and listId have no rules.
 */
using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;

namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideo
{//«Request»
	public sealed partial class GetPurchased : ClientRequest
	{
		public string cmd = "PlayerVideo.getPurchased";
		public string purchaserId;
		public int startFrom;
		public int count;
		public SortOrder sortOrder;
		public bool withTotalCount;
		public bool withProfiles;
		public string listId;
		public override FluentValidation.Results.ValidationResult Validate() => SelfValidator.Validate(this);
		private static readonly Validator SelfValidator = new Validator();
		private sealed class Validator : AbstractRequestValidator<GetPurchased>
		{
			public Validator()
			{
				RuleFor(_ => _.cmd).Equal("PlayerVideo.getPurchased");
				RuleFor(_ => _.startFrom).GreaterThanOrEqualTo(0);
				RuleFor(_ => _.count).GreaterThan(0);
				// A sortOrder left at the enum's default (zero) value fails NotEmpty.
				RuleFor(_ => _.sortOrder).NotEmpty();
			}
		}
	}

	public sealed partial class GetPurchased
	{//«Response-OnSuccess»
		public sealed class OnSuccess : ServerResponse
		{
			public string cmd = "PlayerVideo.getPurchasedOk";
			public int startFrom;
			public int count;
			public SortOrder sortOrder;
			public UserRelatedVideoInfo[] videosInfo;
			public Profile purchaserProfile;
			public int? totalCount;
			public Profile[] profiles;
			public string listId;
		}
	}

	public sealed partial class GetPurchased
	{//«Response-OnError»
		public sealed class OnError : ServerErrorResponse
		{
			public enum Errors
			{
				/// <summary>
				/// This is the enum's zero value, so it equals the default of an unset Errors
				/// field.
				/// </summary>
				PurchasedVideoListNotFound = 0,
			}
			public string cmd = "PlayerVideo.getPurchasedError";
		}
	}
}
