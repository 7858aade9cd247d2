/*
 * Defines a parameterless request whose success reply carries a Description array of gifts and
 * whose error reply holds only a command name, and Validate compares cmd only.
 */
using System.Collections.Generic;
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Gift {
    /// <summary>
    /// Список подарков
    /// </summary>
    public class List : ClientRequest {
        public string cmd = "Gift.list";

        public sealed class OnSuccess : ServerResponse {
            public string cmd = "Gift.listOk";

            public Sybenia.Server.Message.Client.Json.Current.Payload.Gift.Description[] gifts;
        }

        public sealed class OnError : ServerErrorResponse {
            public string cmd = "Gift.listError";
        }

        public override ValidationResult Validate() {
            return SelfValidator.Validate(this);
        }

        private static readonly Validator SelfValidator = new Validator();

        /// <summary>
        /// Inside this namespace List resolves to this class, not the generic collection imported
        /// above, so the validator targets the request.
        /// </summary>
        private sealed class Validator : AbstractRequestValidator<List> {
            public Validator() {
                RuleFor(_ => _.cmd).Equal("Gift.list");
            }
        }
    }
}
