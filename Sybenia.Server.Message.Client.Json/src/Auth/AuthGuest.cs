/*
 * Defines the AuthGuest client request, its success reply "Auth.authGuestOk" and its error reply
 * "Auth.authGuestError". Validate runs a shared static validator that checks only two things: cmd
 * must equal "Auth.authGuest" and appVersion must be neither null nor empty.
 */
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Auth
{
    public sealed class AuthGuest : ClientRequest
    {
        private sealed class Validator : AbstractRequestValidator<AuthGuest>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd)
                    .Equal("Auth.authGuest");
                RuleFor(_ => _.appVersion).NotEmpty();
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Auth.authGuestOk";
        }

        public sealed class OnError : ServerErrorResponse
        {
            public string cmd = "Auth.authGuestError";
        }

        public string appVersion;
        public string cmd = "Auth.authGuest";

        public override ValidationResult Validate()
        {
            return validator.Validate(this);
        }

        /// <summary>
        /// platform has no rule, so a request without it still validates.
        /// </summary>
        public string platform;

        private static readonly Validator validator = new Validator();
    }
}
