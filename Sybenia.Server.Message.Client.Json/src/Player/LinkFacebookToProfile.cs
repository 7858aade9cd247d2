/*
 * Describes a request carrying a facebookToken string. It is answered by an error message with
 * coded reasons, or by a success message that declares only cmd. Validate runs one shared
 * validator that requires the matching cmd and a non-blank token.
 */
using System;
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Player {
    public class LinkFacebookToProfile : ClientRequest {
        public string facebookToken;

        private static readonly Validator SelfValidator = new Validator();

        public override ValidationResult Validate() {
            return SelfValidator.Validate(this);
        }

        public String cmd = "Player.linkFacebookToProfile";
        #region Responses

        public sealed class OnError : ServerErrorResponse {
            public String cmd = "Player.linkFacebookToProfileError";

            public enum Errors {
                PlayerNotFound = 1,
                FacebookTokenNotValid = 2,

                /// <summary>
                /// The value 3 is not assigned in this enum, so the codes jump from 2 to 4.
                /// </summary>
                GuestAuth = 4
            }
        }

        public sealed class OnSuccess : ServerResponse {
            public String cmd = "Player.linkFacebookToProfileOk";
        }

        #endregion

        #region Nested type: Validator

        sealed class Validator : AbstractRequestValidator<LinkFacebookToProfile> {
            public Validator() : base() {
                RuleFor(_ => _.cmd).Equal("Player.linkFacebookToProfile");
                // Null, empty and whitespace-only tokens fail; the token's content is not checked
                // here.
                RuleFor(_ => _.facebookToken).NotEmpty();
            }
        }
        #endregion
    }
}
