/*
 * Defines the Broadcast.sendReport client request, which implements IRoomOnly and carries a report
 * string. Its success reply is "Broadcast.sendReportOk". Its error reply is
 * "Broadcast.sendReportError", with codes 1 to 4. Validate uses a shared static validator.
 */
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Broadcast
{
    public class SendReport : ClientRequest, IRoomOnly
    {
        private sealed class Validator : AbstractRequestValidator<SendReport>
        {
            public Validator()
            {
                // Only cmd is checked.
                RuleFor(_ => _.cmd)
                    .Equal("Broadcast.sendReport");
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Broadcast.sendReportOk";
        }

        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                BroadcastNotFound = 1,
                PlayerNotFound = 2,
                CreateReportToYourSelf = 3,
                GuestAuth = 4
            }

            public string cmd = "Broadcast.sendReportError";
        }

        public string cmd = "Broadcast.sendReport";

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        /// <summary>
        /// report has no rule, so null or empty text passes validation.
        /// </summary>
        public string report;
        private static readonly Validator SelfValidator = new Validator();
    }
}
