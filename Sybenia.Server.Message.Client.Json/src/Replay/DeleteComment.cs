/*
 * Describes the JSON request for removing one comment from a replay, with nested success and error
 * reply shapes and a validator that checks the command name and both ids before the request is
 * handled.
 */
using FluentValidation;

namespace Sybenia.Server.Message.Client.Json.Current.Replay
{
    public sealed class DeleteComment : ClientRequest
    {
        public string cmd = "Replay.deleteComment";

        public string replayId; // UUID (36)
        public string commentId; // UUID (36)

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Replay.deleteCommentOk";
        }

        public sealed class OnError : ServerErrorResponse
        {
            public string cmd = "Replay.deleteCommentError";

            /// <summary>
            /// Codes are set explicitly, so reordering members keeps their numbers; the numbering
            /// belongs to this request alone.
            /// </summary>
            public enum Errors
            {
                ReplayNotFound = 1,
                CommentNotFound = 2,
                UserNotFound = 3,
                GuestAuth = 4,
                EntityMismatch = 5,
                NoRights = 6,
            }
        }

        private sealed class Validator : AbstractRequestValidator<DeleteComment>
        {
            public Validator()
            {
                // Rejects any instance whose cmd was overwritten with another value, for example
                // by deserialization.
                RuleFor(_ => _.cmd).Equal("Replay.deleteComment");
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
