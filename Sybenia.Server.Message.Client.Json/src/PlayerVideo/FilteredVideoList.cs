/*
 * Describes a paged, filtered video query and its replies. The request names a filter string, an
 * offset and a page size, plus flags asking for a total count and category statistics. Its
 * validator checks the cmd tag and the paging bounds. OnSuccess echoes the filter and paging
 * fields beside the videos and the optional statistics.
 */
using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;

namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideo
{//«Request»
	public sealed partial class FilteredVideoList : ClientRequest
	{
		public string cmd = "PlayerVideo.filteredVideoList";
		public string filter;
		public int startFrom;
		public int count;
		public bool withTotalCount;
		public bool withCategoryStats;
		public override FluentValidation.Results.ValidationResult Validate() => SelfValidator.Validate(this);
		private static readonly Validator SelfValidator = new Validator();
		private sealed class Validator : AbstractRequestValidator<FilteredVideoList>
		{
			public Validator()
			{
				RuleFor(_ => _.cmd).Equal("PlayerVideo.filteredVideoList");
				// The offset starts at zero: startFrom -1 fails and 0 passes. The filter has no
				// rule, so a null filter passes validation.
				RuleFor(_ => _.startFrom).GreaterThanOrEqualTo(0);
				RuleFor(_ => _.count).GreaterThan(0);
			}
		}
	}

	public sealed partial class FilteredVideoList
	{//«Response-OnSuccess»
		public sealed class OnSuccess : ServerResponse
		{
			public string cmd = "PlayerVideo.filteredVideoListOk";
			public string filter;
			public int startFrom;
			public int count;
			public VideoWithProfile[] videosInfo;
			public FilterCategoryStat[] categoryStats;
			public int? totalCount;
		}
	}

	public sealed partial class FilteredVideoList
	{//«Response-OnError»
		public sealed class OnError : ServerErrorResponse
		{
			public string cmd = "PlayerVideo.filteredVideoListError";
		}
	}
}
