/*
 * Describes the request to like one comment on a replay, named by replayId and commentId,
 * returning the updated comment view; validation requires the command name and both ids.
 */
using FluentValidation;
using us=Sybenia.Server.Message.Client.Json;
using pco = Sybenia.Server.Message.Client.Json.Current.Payload.Comment;

namespace Sybenia.Server.Message.Client.Json.Current.Replay
{
    public sealed class LikeComment : us.ClientRequest
    {
        public string cmd = "Replay.likeComment";

        public string replayId; // UUID (36)
        public string commentId; // UUID (36)

        public sealed class OnSuccess : us.ServerResponse
        {
            public string cmd = "Replay.likeCommentOk";
            /// <summary>
            /// Comes from the Payload.Comment namespace through the pco alias, the same
            /// CommentViewInfo that EditComment uses.
            /// </summary>
            public pco.CommentViewInfo commentViewInfo;
        }

        public sealed class OnError : us.ServerErrorResponse
        {
            public string cmd = "Replay.likeCommentError";

            /// <summary>
            /// Shares names and numbers 1 to 6 with the DeleteComment codes.
            /// </summary>
            public enum Errors
            {
                ReplayNotFound = 1,
                CommentNotFound = 2,
                UserNotFound = 3,
                GuestAuth = 4,
                EntityMismatch = 5,
                NoRights = 6
            }
        }

        private sealed class Validator : us.AbstractRequestValidator<LikeComment>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("Replay.likeComment");
                RuleFor(_ => _.commentId).NotEmpty();
                RuleFor(_ => _.replayId).NotEmpty();
            }
        }

        private static readonly Validator SelfValidator = new Validator();

        public override FluentValidation.Results.ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }
    }
}
