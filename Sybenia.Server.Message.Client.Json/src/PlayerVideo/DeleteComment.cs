/*
 * Defines the request for deleting a comment from a player video, with its replies. Validate
 * requires the command string to match and both the comment id and the video id to be non-empty.
 */
using FluentValidation;
using FluentValidation.Results;

using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;


namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideo
{
    public sealed class DeleteComment : ClientRequest
    {
        public string cmd = "PlayerVideo.deleteComment";

        public string videoId;
        public string commentId;

        private class Validator : AbstractRequestValidator<DeleteComment>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd      ).Equal("PlayerVideo.deleteComment");
                // NotEmpty rejects null, empty and whitespace-only ids. Both ids are checked the
                // same way, so the order of these two rules only changes the order of reported
                // failures.
                RuleFor(_ => _.commentId).NotEmpty();
                RuleFor(_ => _.videoId  ).NotEmpty();

            }
        }

        private static readonly Validator SelfValidator = new Validator();

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }


        /// <summary>
        /// Carries no data beyond the command string.
        /// </summary>
        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "PlayerVideo.deleteCommentOk";
        }

        public sealed class OnError : ServerErrorResponse
        {
            public string cmd = "PlayerVideo.deleteCommentError";

            public enum Errors
            {
                VideoNotFound         = 1,
                CommentNotFound       = 2,
                PlayerNotFound        = 3,
                GuestAuth             = 4,
                /// <summary>
                /// EntityMismatch is 5 both here and in AddComment, but most codes have different
                /// numbers from one command to another.
                /// </summary>
                EntityMismatch        = 5,
                NoRights              = 6,
            }
        }
    }
}
