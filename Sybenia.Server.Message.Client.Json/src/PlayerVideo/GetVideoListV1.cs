/*
 * Defines a second all-videos list request that adds a category filter and a flag asking for
 * category statistics. Its validator has the same rules as GetVideoList: the cmd tag, a
 * non-negative offset, a positive count and both sort fields set. The success reply returns
 * user-related video info, profiles, optional category statistics and an optional total.
 */
using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;

namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideo
{//«Request»
	public sealed partial class GetVideoListV1 : ClientRequest
	{
		public string cmd = "PlayerVideo.getVideoListV1";
		/// <summary>
		/// categories has no rule, so a null or empty array passes validation.
		/// </summary>
		public string[] categories;
		public int startFrom;
		public int count;
		public SortBy sortBy;
		public SortOrder sortOrder;
		public bool withProfiles;
		public bool withTotalCount;
		public bool withCategoryStats;
		public override FluentValidation.Results.ValidationResult Validate() => SelfValidator.Validate(this);
		private static readonly Validator SelfValidator = new Validator();
		private sealed class Validator : AbstractRequestValidator<GetVideoListV1>
		{
			public Validator()
			{
				RuleFor(_ => _.cmd).Equal("PlayerVideo.getVideoListV1");
				RuleFor(_ => _.startFrom).GreaterThanOrEqualTo(0);
				RuleFor(_ => _.count).GreaterThan(0);
				RuleFor(_ => _.sortBy).NotEmpty();
				RuleFor(_ => _.sortOrder).NotEmpty();
			}
		}
	}

	public sealed partial class GetVideoListV1
	{//«Response-OnSuccess»
		public sealed class OnSuccess : ServerResponse
		{
			public string cmd = "PlayerVideo.getVideoListOkV1";
			public int startFrom;
			public int count;
			public SortBy sortBy;
			public SortOrder sortOrder;
			public bool withProfiles;
			public UserRelatedVideoInfo[] videosInfo;
			public Profile[] profiles;
			public FilterCategoryStat[] categoryStats;
			/// <summary>
			/// Nullable, so the total can be left unset.
			/// </summary>
			public int? totalCount;
		}
	}

	public sealed partial class GetVideoListV1
	{//«Response-OnError»
		public sealed class OnError : ServerErrorResponse
		{
			public string cmd = "PlayerVideo.getVideoListErrorV1";
		}
	}
}
