/*
 * Defines a second per-owner video list request with the same fields and validation rules as
 * GetPlayerVideoList. Its success reply holds user-related video info entries instead of plain
 * videos and has no loadProfiles flag. Its three cmd tags differ from the other request's. In the
 * reply tags, the V1 suffix comes after Ok and Error.
 */
using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;

namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideo
{//«Request»
	public sealed partial class GetPlayerVideoListV1 : ClientRequest
	{
		public string cmd = "PlayerVideo.getPlayerVideoListV1";
		public string ownerId;
		public int startFrom;
		public int count;
		public SortBy sortBy;
		public SortOrder sortOrder;
		public bool withTotalCount;
		public override FluentValidation.Results.ValidationResult Validate() => SelfValidator.Validate(this);
		private static readonly Validator SelfValidator = new Validator();
		private sealed class Validator : AbstractRequestValidator<GetPlayerVideoListV1>
		{
			public Validator()
			{
				RuleFor(_ => _.cmd).Equal("PlayerVideo.getPlayerVideoListV1");
				RuleFor(_ => _.startFrom).GreaterThanOrEqualTo(0);
				// Paging example: startFrom 0 with count 20 passes. startFrom -1 fails, and count
				// 0 fails, each under its own rule.
				RuleFor(_ => _.count).GreaterThan(0);
				RuleFor(_ => _.sortBy).NotEmpty();
				RuleFor(_ => _.sortOrder).NotEmpty();
			}
		}
	}

	public sealed partial class GetPlayerVideoListV1
	{//«Response-OnSuccess»
		public sealed class OnSuccess : ServerResponse
		{
			public string cmd = "PlayerVideo.getPlayerVideoListOkV1";
			public string ownerId;
			public int startFrom;
			public int count;
			public SortBy sortBy;
			public SortOrder sortOrder;
			public UserRelatedVideoInfo[] videosInfo;
			public Profile profile;
			/// <summary>
			/// Nullable, so the reply can omit the total.
			/// </summary>
			public int? totalCount;
		}
	}

	public sealed partial class GetPlayerVideoListV1
	{//«Response-OnError»
		public sealed class OnError : ServerErrorResponse
		{
			public enum Errors
			{
				ErrorProfileNotFound = 1,
				EmptyFieldPlayerId = 2,
				PlayerNotFound = 3,
			}
			public string cmd = "PlayerVideo.getPlayerVideoListErrorV1";
			public string ownerId;
		}
	}
}
