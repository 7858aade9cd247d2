/*
 * Describes a request carrying a type string. It is answered by an error message whose only code
 * is GuestAuth, or by a success message declaring only cmd. Validate runs one shared validator
 * that checks cmd only.
 */
using System;
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Player {
    public class UnLinkSocialNetwork : ClientRequest {
        public String type;

        /// <summary>
        /// Built once for the type and reused by every Validate call.
        /// </summary>
        private static readonly Validator SelfValidator = new Validator();

        public override ValidationResult Validate() {
            return SelfValidator.Validate(this);
        }

        public String cmd = "Player.unLinkSocialNetwork";
        #region Responses

        public sealed class OnError : ServerErrorResponse {
            public String cmd = "Player.unLinkSocialNetworkError";

            public enum Errors {
                GuestAuth = 1
            }
        }

        public sealed class OnSuccess : ServerResponse {
            public String cmd = "Player.unLinkSocialNetworkOk";
        }

        #endregion

        #region Nested type: Validator

        sealed class Validator : AbstractRequestValidator<UnLinkSocialNetwork> {
            public Validator() : base() {
                // Passes only for this exact text.
                RuleFor(_ => _.cmd).Equal("Player.unLinkSocialNetwork");
            }
        }
        #endregion
    }
}
