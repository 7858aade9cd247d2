/*
 * Defines the request that files a report against a replay, with its replies. Validate runs a
 * shared static validator that checks the command string and a non-blank replayId. The report text
 * has no rule, so null passes validation, and the success reply carries only its command string.
 */
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Replay
{
    public class SendReport : ClientRequest
    {
        private static readonly Validator SelfValidator = new Validator();
        public string cmd = "Replay.sendReport";
        public string replayId;
        public string report;

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        private sealed class Validator : AbstractRequestValidator<SendReport>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("Replay.sendReport");
                RuleFor(_ => _.replayId).NotEmpty();
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Replay.sendReportOk";
        }

        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                /// <summary>
                /// Values run from 1 to 4, with GuestAuth as 4.
                /// </summary>
                ReplayNotFound = 1,
                PlayerNotFound,
                CreateReportToYourSelf,
                GuestAuth
            }

            public string cmd = "Replay.sendReportError";
        }
    }
}
