/*
 * Describes the request that deletes a replay by id, together with an empty success reply and an
 * error reply. Validate runs one static Validator that checks cmd and requires a non-empty id.
 */
using FluentValidation;

namespace Sybenia.Server.Message.Client.Json.Current.Replay
{
    public sealed class Delete : ClientRequest
    {
        private static readonly Validator SelfValidator = new Validator();

        /// <summary>
        /// Starts at the expected command, so a request built locally passes the Equal rule below.
        /// </summary>
        public string cmd = "Replay.delete";

        public string id;

        public override FluentValidation.Results.ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        private sealed class Validator : AbstractRequestValidator<Delete>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("Replay.delete");

                // NotEmpty fails for null, for "" and for whitespace such as " ".
                RuleFor(_ => _.id).NotEmpty();
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Replay.deleteOk";
        }

        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                GuestAuth = 1,
                ReplayNotFound = 2
            }

            public string cmd = "Replay.deleteError"; 
        }
    }
}
