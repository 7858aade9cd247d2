/*
 * Describes a request holding only its command text. It is answered by an error message whose
 * Errors enum lists three codes, or by a success message carrying FacebookId and Name strings.
 * Validate runs one shared validator that checks only cmd.
 */
using System;
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Player {
    public class GetFacebookDetails : ClientRequest {

        private static readonly Validator SelfValidator = new Validator();

        public override ValidationResult Validate() {
            return SelfValidator.Validate(this);
        }

        public String cmd = "Player.getFacebookDetails";
        #region Responses

        public sealed class OnError : ServerErrorResponse {
            public String cmd = "Player.getFacebookDetailsError";

            /// <summary>
            /// Codes are set explicitly, so reordering or adding members keeps the existing values.
            /// </summary>
            public enum Errors {
                PlayerNotFound = 1,
                FacebookNotLinked = 2,
                GuestError = 3
            }
        }

        public sealed class OnSuccess : ServerResponse {
            public String cmd = "Player.getFacebookDetailsOk";
            public String FacebookId;
            public String Name;
        }

        #endregion

        #region Nested type: Validator

        sealed class Validator : AbstractRequestValidator<GetFacebookDetails> {
            public Validator() : base() {
                // Fails for any cmd other than this exact text.
                RuleFor(_ => _.cmd).Equal("Player.getFacebookDetails");
            }
        }
        #endregion
    }
}
