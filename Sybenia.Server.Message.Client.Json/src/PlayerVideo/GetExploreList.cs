/*
 * Defines the explore-list request and its success and error replies. It pages by the id of the
 * previous item rather than by a numeric offset. The validator checks only the cmd tag and that
 * count is positive, so previousItemId may be null or empty.
 */
using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;

namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideo
{//«Request»
	public sealed partial class GetExploreList : ClientRequest
	{
		public string cmd = "PlayerVideo.getExploreList";
		public string previousItemId;
		public int count;
		public bool withProfiles;
		public bool withTotalCount;
		public override FluentValidation.Results.ValidationResult Validate() => SelfValidator.Validate(this);
		private static readonly Validator SelfValidator = new Validator();
		private sealed class Validator : AbstractRequestValidator<GetExploreList>
		{
			public Validator()
			{
				RuleFor(_ => _.cmd).Equal("PlayerVideo.getExploreList");
				// A count of 0 or below fails, so 1 is the smallest page accepted.
				RuleFor(_ => _.count).GreaterThan(0);
			}
		}
	}

	public sealed partial class GetExploreList
	{//«Response-OnSuccess»
		public sealed class OnSuccess : ServerResponse
		{
			public string cmd = "PlayerVideo.getExploreListOk";
			public string previousItemId;
			public int count;
			public bool withProfiles;
			public Video[] videos;
			public Profile[] profiles;
			/// <summary>
			/// Nullable, so the reply can leave the total unset.
			/// </summary>
			public int? totalCount;
		}
	}

	public sealed partial class GetExploreList
	{//«Response-OnError»
		public sealed class OnError : ServerErrorResponse
		{
			public string cmd = "PlayerVideo.getExploreListError";
		}
	}
}
