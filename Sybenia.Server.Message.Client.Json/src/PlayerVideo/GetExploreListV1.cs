/*
 * Defines an explore-list request that takes a pattern, a promoted flag and an offset. Its reply
 * returns videos paired with profiles, plus a filter string. Only the cmd tag and a positive count
 * are validated. startFrom has no rule here, so a negative offset passes validation.
 */
using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;

namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideo
{//«Request»
	public sealed partial class GetExploreListV1 : ClientRequest
	{
		public string cmd = "PlayerVideo.getExploreListV1";
		public string pattern;
		public bool isPromoted;
		public int startFrom;
		public int count;
		public override FluentValidation.Results.ValidationResult Validate() => SelfValidator.Validate(this);
		private static readonly Validator SelfValidator = new Validator();
		private sealed class Validator : AbstractRequestValidator<GetExploreListV1>
		{
			public Validator()
			{
				RuleFor(_ => _.cmd).Equal("PlayerVideo.getExploreListV1");
				// There is no rule on pattern, so a null pattern passes validation.
				RuleFor(_ => _.count).GreaterThan(0);
			}
		}
	}

	public sealed partial class GetExploreListV1
	{//«Response-OnSuccess»
		public sealed class OnSuccess : ServerResponse
		{
			public string cmd = "PlayerVideo.getExploreListV1Ok";
			public VideoWithProfile[] videosInfo;
			public string filter;
		}
	}

	public sealed partial class GetExploreListV1
	{//«Response-OnError»
		public sealed class OnError : ServerErrorResponse
		{
			public string cmd = "PlayerVideo.getExploreListError";
		}
	}
}
