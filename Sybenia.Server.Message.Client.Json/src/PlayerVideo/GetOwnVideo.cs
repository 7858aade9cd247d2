/*
 * Defines the request for a single video by id, its success reply and its error reply. The success
 * reply carries the video and an array of related photo strings. Unlike the other requests here,
 * these partial classes are not sealed, so the type can be subclassed.
 */
using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;

namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideo
{//«Request»
	public partial class GetOwnVideo : ClientRequest
	{
		public string cmd = "PlayerVideo.getOwnVideo";
		public string videoId;
		public override FluentValidation.Results.ValidationResult Validate() => SelfValidator.Validate(this);
		private static readonly Validator SelfValidator = new Validator();
		private sealed class Validator : AbstractRequestValidator<GetOwnVideo>
		{
			public Validator()
			{
				RuleFor(_ => _.cmd).Equal("PlayerVideo.getOwnVideo");
				// NotEmpty rejects a null id, an empty string and a whitespace-only id.
				RuleFor(_ => _.videoId).NotEmpty();
			}
		}
	}

	public partial class GetOwnVideo
	{//«Response-OnSuccess»
		public sealed class OnSuccess : ServerResponse
		{
			public string cmd = "PlayerVideo.getOwnVideoOk";
			public VideoV1 video;
			public string[] relatedPhotos;
		}
	}

	public partial class GetOwnVideo
	{//«Response-OnError»
		public sealed class OnError : ServerErrorResponse
		{
			public enum Errors
			{
				PlayerVideoNotFound = 1,
				AuthorMismatch = 2,
			}
			public string cmd = "PlayerVideo.getOwnVideoError";
		}
	}
}
