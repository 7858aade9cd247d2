/*
 * Builds a request with only its command text. It is answered by an error message with two codes,
 * or by a success message carrying a single withdrawAuthToken string. Validate checks that cmd
 * matches through one shared validator.
 */
using System;
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Player {
    public class GetWithdrawAuthToken : ClientRequest {

        private static readonly Validator SelfValidator = new Validator();

        public override ValidationResult Validate() {
            return SelfValidator.Validate(this);
        }

        public String cmd = "Player.getWithdrawAuthToken";
        #region Responses

        public sealed class OnError : ServerErrorResponse {
            public String cmd = "Player.getWithdrawAuthTokenError";

            public enum Errors {
                /// <summary>
                /// Codes are explicit integers, so they stay the same if members move.
                /// </summary>
                ErrorProfileNotFound = 1,
                GuestAuth = 2
            }
        }

        public sealed class OnSuccess : ServerResponse {
            public String cmd = "Player.getWithdrawAuthTokenOk";
            public String withdrawAuthToken;
        }

        #endregion

        #region Nested type: Validator

        sealed class Validator : AbstractRequestValidator<GetWithdrawAuthToken> {
            public Validator() : base() {
                // Fails whenever cmd differs from this text.
                RuleFor(_ => _.cmd).Equal("Player.getWithdrawAuthToken");
            }
        }
        #endregion
    }
}
