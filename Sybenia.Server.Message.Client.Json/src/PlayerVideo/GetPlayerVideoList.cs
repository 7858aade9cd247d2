/*
 * Defines a paged, sorted request for one owner's videos and its replies. The validator checks the
 * cmd tag, a non-negative offset and a positive count, and that both sort fields are set. ownerId
 * itself has no rule. OnSuccess echoes the paging and sort fields with the videos and a single
 * owner profile, and OnError echoes the owner id.
 */
using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;

namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideo
{//«Request»
	public sealed partial class GetPlayerVideoList : ClientRequest
	{
		public string cmd = "PlayerVideo.getPlayerVideoList";
		public string ownerId;
		public int startFrom;
		public int count;
		public SortBy sortBy;
		public SortOrder sortOrder;
		public bool withTotalCount;
		public override FluentValidation.Results.ValidationResult Validate() => SelfValidator.Validate(this);
		private static readonly Validator SelfValidator = new Validator();
		private sealed class Validator : AbstractRequestValidator<GetPlayerVideoList>
		{
			public Validator()
			{
				RuleFor(_ => _.cmd).Equal("PlayerVideo.getPlayerVideoList");
				RuleFor(_ => _.startFrom).GreaterThanOrEqualTo(0);
				RuleFor(_ => _.count).GreaterThan(0);
				// For enum fields, NotEmpty fails on the default value. A sortBy or sortOrder left
				// at its default (zero) value is therefore rejected.
				RuleFor(_ => _.sortBy).NotEmpty();
				RuleFor(_ => _.sortOrder).NotEmpty();
			}
		}
	}

	public sealed partial class GetPlayerVideoList
	{//«Response-OnSuccess»
		public sealed class OnSuccess : ServerResponse
		{
			public string cmd = "PlayerVideo.getPlayerVideoListOk";
			public string ownerId;
			public int startFrom;
			public int count;
			public SortBy sortBy;
			public SortOrder sortOrder;
			public bool loadProfiles;
			public Video[] videos;
			public Profile profile;
			public int? totalCount;
		}
	}

	public sealed partial class GetPlayerVideoList
	{//«Response-OnError»
		public sealed class OnError : ServerErrorResponse
		{
			/// <summary>
			/// The values are explicit, so each code stays fixed if the members are reordered.
			/// </summary>
			public enum Errors
			{
				ErrorProfileNotFound = 1,
				EmptyFieldPlayerId = 2,
				PlayerNotFound = 3,
			}
			public string cmd = "PlayerVideo.getPlayerVideoListError";
			public string ownerId;
		}
	}
}
