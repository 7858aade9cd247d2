/*
 * Defines the message contract for editing a comment on a video. The request carries the video id,
 * the comment id and the new text parts, and a FluentValidation validator checks them. The nested
 * OnSuccess and OnError types give the reply shapes, each tagged by its own cmd string. Validate
 * runs one static validator instance that every request of this type shares.
 */
using System.Collections.Generic;
using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Payload.Comment;

namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideo
{//«Request»
	public sealed partial class EditComment : ClientRequest
	{
		public string cmd = "PlayerVideo.editComment";
		public string videoId;
		public string commentId;
		public List<TextStructurePart> textParts;
		public override FluentValidation.Results.ValidationResult Validate() => SelfValidator.Validate(this);
		private static readonly Validator SelfValidator = new Validator();
		private sealed class Validator : AbstractRequestValidator<EditComment>
		{
			public Validator()
			{
				RuleFor(_ => _.cmd).Equal("PlayerVideo.editComment");
				RuleFor(_ => _.commentId).NotEmpty();
				RuleFor(_ => _.videoId).NotEmpty();
				// NotNull lets an empty list through; only a missing list fails.
				RuleFor(_ => _.textParts).NotNull();
			}
		}
	}

	public sealed partial class EditComment
	{//«Response-OnSuccess»
		public sealed class OnSuccess : ServerResponse
		{
			public string cmd = "PlayerVideo.editCommentOk";
			public CommentViewInfo commentViewInfo;
		}
	}

	public sealed partial class EditComment
	{//«Response-OnError»
		public sealed class OnError : ServerErrorResponse
		{
			public enum Errors
			{
				VideoNotFound = 1,
				CommentNotFound = 2,
				PlayerNotFound = 3,
				GuestAuth = 4,
				EntityMismatch = 5,
				EditTimePassed = 6,
				AuthorMismatch = 7,
				UserBanned = 8,
			}
			public string cmd = "PlayerVideo.editCommentError";
		}
	}
}
