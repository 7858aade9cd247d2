/*
 * Builds a request carrying only its command text. It is answered by an error message with a
 * single GuestAuth code, or by a success message with a Purse and an integer income. Validate
 * checks cmd through one shared validator.
 */
using System;
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Player {
    public class GetOwnPurse : ClientRequest {

        private static readonly Validator SelfValidator = new Validator();

        public override ValidationResult Validate() {
            return SelfValidator.Validate(this);
        }

        public String cmd = "Player.getOwnPurse";
        #region Responses

        public sealed class OnError : ServerErrorResponse {
            public String cmd = "Player.getOwnPurseError";

            public enum Errors {
                GuestAuth = 1
            }
        }

        public sealed class OnSuccess : ServerResponse {
            public String cmd = "Player.getOwnPurseOk";
            public Payload.Purse purse;
            public int currentIncome;
        }

        #endregion

        #region Nested type: Validator

        sealed class Validator : AbstractRequestValidator<GetOwnPurse> {
            public Validator() : base() {
                // The lambda parameter name is only a label; the rule reads cmd, and any other
                // value fails.
                RuleFor(update => update.cmd).Equal("Player.getOwnPurse");
            }
        }
        #endregion
    }
}
