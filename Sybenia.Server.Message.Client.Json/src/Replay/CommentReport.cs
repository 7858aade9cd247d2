/*
 * Describes the request that reports a comment, together with an empty success reply and an error
 * reply that lists its failure codes. Validate runs the shared static Validator, which checks cmd
 * and commentId.
 */
using FluentValidation;

namespace Sybenia.Server.Message.Client.Json.Current.Replay
{
    public class CommentReport : ClientRequest
    {
        /// <summary>
        /// Created once for the class and reused across calls.
        /// </summary>
        private static readonly Validator SelfValidator = new Validator();

        public string cmd = "Replay.sendCommentReport";
        public string reason;
        public string commentId;

        public override FluentValidation.Results.ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        private sealed class Validator : AbstractRequestValidator<CommentReport>
        {
            public Validator()
            {
                RuleFor(@_ => @_.cmd).Equal("Replay.sendCommentReport");

                // NotEmpty rejects null, empty and whitespace-only ids. No rule is added for
                // reason, so it may be null.
                RuleFor(@_ => @_.commentId).NotEmpty();
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Replay.sendCommentReportOk";
        }

        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                PlayerNotFound = 1,
                CreateReportToYourself = 2,
                GuestAuth = 3,
                CommentNotFound = 4
            }

            public string cmd = "Replay.sendCommentReportError";
        }
    }
}
