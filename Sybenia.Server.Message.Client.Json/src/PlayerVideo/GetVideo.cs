/*
 * Defines the request for one video by id and its replies. OnSuccess holds the video and a
 * profile, and OnError lists a single not-found code. The validator checks the cmd tag and that
 * videoId is not blank. The WithProfile flag has no rule.
 */
using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;

namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideo
{//«Request»
	public sealed partial class GetVideo : ClientRequest
	{
		public string cmd = "PlayerVideo.getVideo";
		public string videoId;
		/// <summary>
		/// Asks for the player's profile with the video; off unless the client turns it on.
		/// </summary>
		public bool WithProfile = false;
		public override FluentValidation.Results.ValidationResult Validate() => SelfValidator.Validate(this);
		private static readonly Validator SelfValidator = new Validator();
		private sealed class Validator : AbstractRequestValidator<GetVideo>
		{
			public Validator()
			{
				RuleFor(_ => _.cmd).Equal("PlayerVideo.getVideo");
				// A whitespace-only id such as " " fails here, as do a null id and an empty
				// string.
				RuleFor(_ => _.videoId).NotEmpty();
			}
		}
	}

	public sealed partial class GetVideo
	{//«Response-OnSuccess»
		public sealed class OnSuccess : ServerResponse
		{
			public string cmd = "PlayerVideo.getVideoOk";
			public Video video;
			public Profile profile;
		}
	}

	public sealed partial class GetVideo
	{//«Response-OnError»
		public sealed class OnError : ServerErrorResponse
		{
			public enum Errors
			{
				PlayerVideoNotFound = 1,
			}
			public string cmd = "PlayerVideo.getVideoError";
		}
	}
}
