/*
 * Defines a paged, sorted request over all videos, with no owner or category filter, and its
 * replies. The validator checks the cmd tag, a non-negative offset and a positive count, and that
 * neither sort field is at its default enum value. OnSuccess echoes the paging, sort and profile
 * fields beside arrays of videos and profiles. OnError carries only its cmd tag.
 */
using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;

namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideo
{//«Request»
	public sealed partial class GetVideoList : ClientRequest
	{
		public string cmd = "PlayerVideo.getVideoList";
		public int startFrom;
		public int count;
		public SortBy sortBy;
		public SortOrder sortOrder;
		public bool withProfiles;
		public bool withTotalCount;
		public override FluentValidation.Results.ValidationResult Validate() => SelfValidator.Validate(this);
		private static readonly Validator SelfValidator = new Validator();
		private sealed class Validator : AbstractRequestValidator<GetVideoList>
		{
			public Validator()
			{
				RuleFor(_ => _.cmd).Equal("PlayerVideo.getVideoList");
				RuleFor(_ => _.startFrom).GreaterThanOrEqualTo(0);
				// startFrom 40 with count 20 passes, but count 0 fails even when startFrom is
				// valid.
				RuleFor(_ => _.count).GreaterThan(0);
				RuleFor(_ => _.sortBy).NotEmpty();
				RuleFor(_ => _.sortOrder).NotEmpty();
			}
		}
	}

	public sealed partial class GetVideoList
	{//«Response-OnSuccess»
		public sealed class OnSuccess : ServerResponse
		{
			public string cmd = "PlayerVideo.getVideoListOk";
			public int startFrom;
			public int count;
			public SortBy sortBy;
			public SortOrder sortOrder;
			public bool withProfiles;
			public Video[] videos;
			public Profile[] profiles;
			public int? totalCount;
		}
	}

	public sealed partial class GetVideoList
	{//«Response-OnError»
		public sealed class OnError : ServerErrorResponse
		{
			public string cmd = "PlayerVideo.getVideoListError";
		}
	}
}
