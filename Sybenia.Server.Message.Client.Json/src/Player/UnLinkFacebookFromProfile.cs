/*
 * Builds a request with no data beyond its command text. It is answered by an error message whose
 * only code is GuestAuth, or by a success message declaring only cmd. Validate checks cmd through
 * one shared validator.
 */
using System;
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Player {
    public class UnLinkFacebookFromProfile : ClientRequest {

        /// <summary>
        /// Static readonly, so one validator instance serves every request of this type.
        /// </summary>
        private static readonly Validator SelfValidator = new Validator();

        public override ValidationResult Validate() {
            return SelfValidator.Validate(this);
        }

        public String cmd = "Player.unLinkFacebookFromProfile";
        #region Responses

        public sealed class OnError : ServerErrorResponse {
            public String cmd = "Player.unLinkFacebookFromProfileError";

            public enum Errors {
                GuestAuth = 1
            }
        }

        public sealed class OnSuccess : ServerResponse {
            public String cmd = "Player.unLinkFacebookFromProfileOk";
        }

        #endregion

        #region Nested type: Validator

        sealed class Validator : AbstractRequestValidator<UnLinkFacebookFromProfile> {
            public Validator() : base() {
                // Any other cmd fails, null included.
                RuleFor(_ => _.cmd).Equal("Player.unLinkFacebookFromProfile");
            }
        }
        #endregion
    }
}
