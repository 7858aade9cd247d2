/*
 * Describes a request whose only field is its command text, along with the error and success
 * messages that answer it; the success message carries an array of GiftStack. Validate hands the
 * instance to one shared validator that checks the command text.
 */
using System;
using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Payload.Gift;
using FluentValidation;
using FluentValidation.Internal;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Player {
    public class GetAvailableGifts : ClientRequest {

        /// <summary>
        /// Created once for the type and reused by every call to Validate.
        /// </summary>
        private static readonly Validator SelfValidator = new Validator();

        public override ValidationResult Validate() {
            return SelfValidator.Validate(this);
        }

        public String cmd = "Player.getAvailableGifts";
        #region Responses

        public sealed class OnError : ServerErrorResponse {
            public String cmd = "Player.getAvailableGiftsError";

            public enum Errors {
                ErrorProfileNotFound = 1,
                GuestAuth = 2
            }
        }

        public sealed class OnSuccess : ServerResponse {
            public String cmd = "Player.getAvailableGiftsOk";
            public GiftStack[] gifts;
        }

        #endregion

        #region Nested type: Validator

        sealed class Validator : AbstractRequestValidator<GetAvailableGifts> {
            public Validator() : base() {
                // Any value other than this exact text fails, null included.
                RuleFor(_ => _.cmd).Equal("Player.getAvailableGifts");
            }
        }
        #endregion
    }
}
