/*
 * Defines the request for reporting a comment, together with its reply types. Validate checks only
 * the command string and that a comment id is given.
 */
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideo
{
    public class CommentReport : ClientRequest
    {
        public string cmd = "PlayerVideo.sendCommentReport";

        /// <summary>
        /// No rule covers reason, so it may be null or empty.
        /// </summary>
        public string reason;
        public string commentId;

        private class Validator : AbstractRequestValidator<CommentReport>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd         ).Equal("PlayerVideo.sendCommentReport");
                // NotEmpty rejects null, empty and whitespace-only ids, which is stricter than the
                // NotNull used elsewhere.
                RuleFor(_ => _.commentId    ).NotEmpty();

            }
        }

        private static readonly Validator SelfValidator = new Validator();

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }


        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "PlayerVideo.sendCommentReportOk";
        }

        public sealed class OnError : ServerErrorResponse
        {
            public string cmd = "PlayerVideo.sendCommentReportError";

            public enum Errors
            {
                /// <summary>
                /// These codes start at 1 and belong to this command only. GuestAuth is 3 here but
                /// 2 in Create.
                /// </summary>
                PlayerNotFound        = 1,
                CreateReportToYourself    = 2,
                GuestAuth               = 3,
                CommentNotFound         = 4,
            }
        }
    }
}
