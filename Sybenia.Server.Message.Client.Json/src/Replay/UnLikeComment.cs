/*
 * Defines the request that removes a like from one comment on a replay, with its replies. Validate
 * passes the object to a shared static validator that checks the command string and a non-blank
 * commentId and replayId, and OnSuccess returns a CommentViewInfo.
 */
using FluentValidation;
using FluentValidation.Results;
using Sybenia.Server.Message.Client.Json.Current.Payload.Comment;

namespace Sybenia.Server.Message.Client.Json.Current.Replay
{
    public sealed class UnLikeComment : ClientRequest
    {
        private static readonly Validator SelfValidator = new Validator();
        public string cmd = "Replay.unLikeComment";
        public string replayId;
        public string commentId;

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        private sealed class Validator : AbstractRequestValidator<UnLikeComment>
        {
            public Validator()
            {
                // A cmd that differs from this literal fails validation, so the literal must stay
                // equal to the field default above.
                RuleFor(_ => _.cmd).Equal("Replay.unLikeComment");
                RuleFor(_ => _.commentId).NotEmpty();
                RuleFor(_ => _.replayId).NotEmpty();
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Replay.unLikeCommentOk";
            public CommentViewInfo commentViewInfo;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                /// <summary>
                /// Members are numbered 1 to 5, with EntityMismatch last.
                /// </summary>
                ReplayNotFound = 1,
                CommentNotFound,
                UserNotFound,
                GuestAuth,
                EntityMismatch
            }

            public string cmd = "Replay.unLikeCommentError";
        }
    }
}
