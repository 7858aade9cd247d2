/*
 * Describes a request naming followedPlayerId. It is answered by an error message with two codes,
 * or by a success message declaring only cmd. Validate runs one shared validator requiring the
 * matching cmd and a non-blank id.
 */
using System;
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Player {
    public class UnFollow : ClientRequest {
        public String followedPlayerId;

        private static readonly Validator SelfValidator = new Validator();

        public override ValidationResult Validate() {
            return SelfValidator.Validate(this);
        }

        public String cmd = "Player.unFollow";
        #region Responses

        public sealed class OnError : ServerErrorResponse {
            public String cmd = "Player.unFollowError";

            public enum Errors {
                PlayerNotFound = 1,
                GuestAuth = 2
            }
        }

        public sealed class OnSuccess : ServerResponse {
            public String cmd = "Player.unFollowOk";
        }

        #endregion

        #region Nested type: Validator

        sealed class Validator : AbstractRequestValidator<UnFollow> {
            public Validator() : base() {
                RuleFor(_ => _.cmd).Equal("Player.unFollow");
                // Null, empty and whitespace-only ids fail; any other text passes, since the id's
                // format is not checked here.
                RuleFor(_ => _.followedPlayerId).NotEmpty();
            }
        }
        #endregion
    }
}
