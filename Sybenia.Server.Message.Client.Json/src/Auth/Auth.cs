/*
 * Defines the Auth client request, its nested success and error replies, and a private
 * FluentValidation validator. Validate runs one static validator instance that every Auth object
 * shares. The validator requires cmd to equal "Auth.auth". It requires appVersion and deviceId to
 * be neither null nor empty, and deviceData to be non-null. The success reply carries authInfo
 * under "Auth.authOk", and the error reply uses "Auth.authError".
 */
using FluentValidation;
using FluentValidation.Results;
using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Payload.Auth;

namespace Sybenia.Server.Message.Client.Json.Current.Auth
{
    public sealed class Auth : ClientRequest
    {
        private sealed class Validator : AbstractRequestValidator<Auth>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd)
                    .Equal("Auth.auth");
                RuleFor(_ => _.appVersion).NotEmpty();
                RuleFor(_ => _.deviceId).NotEmpty();
                // NotNull rather than NotEmpty, so a DeviceData object with no values set still
                // passes.
                RuleFor(_ => _.deviceData).NotNull();
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public AuthInfo authInfo;
            public string cmd = "Auth.authOk";
        }

        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                NeedLogin = 1
            }

            public string cmd = "Auth.authError";
        }

        public string appVersion;
        public string cmd = "Auth.auth";

        public override ValidationResult Validate()
        {
            return validator.Validate(this);
        }

        /// <summary>
        /// platform, sessionId, force and fbToken have no rules, so null, empty or default values
        /// are accepted.
        /// </summary>
        public string platform;

        public string deviceId;
        public string sessionId;
        public bool force;
        public string fbToken;
        public DeviceData deviceData;

        private static readonly Validator validator = new Validator();
    }
}
