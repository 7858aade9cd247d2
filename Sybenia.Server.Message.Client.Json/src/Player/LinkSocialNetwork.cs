/*
 * Builds a request carrying an access token and a type string. It is answered by an error message
 * with three codes, or by a success message declaring only cmd. Validate runs one shared validator
 * requiring the matching cmd and both strings to be non-blank.
 */
using System;
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Player {
    public class LinkSocialNetwork : ClientRequest {
        public string accessToken;
        public string type;

        private static readonly Validator SelfValidator = new Validator();

        public override ValidationResult Validate() {
            return SelfValidator.Validate(this);
        }

        public String cmd = "Player.linkSocialNetwork";
        #region Responses

        public sealed class OnError : ServerErrorResponse {
            public String cmd = "Player.linkSocialNetworkError";

            public enum Errors {
                PlayerNotFound = 1,
                AccessTokenNotValid = 2,
                GuestAuth = 3
            }
        }

        public sealed class OnSuccess : ServerResponse {
            public String cmd = "Player.linkSocialNetworkOk";
        }

        #endregion

        #region Nested type: Validator

        sealed class Validator : AbstractRequestValidator<LinkSocialNetwork> {
            public Validator() : base() {
                RuleFor(_ => _.cmd).Equal("Player.linkSocialNetwork");
                RuleFor(_ => _.accessToken).NotEmpty();
                // type only has to be non-blank, so any text such as "x" passes; the allowed
                // values are not checked here.
                RuleFor(_ => _.type).NotEmpty();
            }
        }
        #endregion
    }
}
