/*
 * Builds a request that names one player and an array of other player ids. It is answered by an
 * error message or by a success message with an array of FollowStatus. Validate runs a shared
 * validator that requires cmd to match and both the id and the array to be present.
 */
using System;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Player {
    public class GetFollowStatuses : ClientRequest {
        public String playerId;
        public String[] playersIdArrayStatusNeededFor;

        private static readonly Validator SelfValidator = new Validator();

        public override ValidationResult Validate() {
            return SelfValidator.Validate(this);
        }

        public String cmd = "Player.getFollowStatuses";
        #region Responses

        public sealed class OnError : ServerErrorResponse {
            public String cmd = "Player.getFollowStatusesError";

            public enum Errors {
                ProfileNotFound = 1
            }
        }

        public sealed class OnSuccess : ServerResponse {
            public String cmd = "Player.getFollowStatusesOk";
            public FollowStatus[] statuses;
        }

        #endregion

        #region Nested type: Validator

        sealed class Validator : AbstractRequestValidator<GetFollowStatuses> {
            public Validator() : base() {
                RuleFor(_ => _.cmd).Equal("Player.getFollowStatuses");
                // NotEmpty rejects null, an empty string and a string of only whitespace.
                RuleFor(_ => _.playerId).NotEmpty();
                // A null array or new String[0] fails; the entries inside the array are not
                // checked.
                RuleFor(_ => _.playersIdArrayStatusNeededFor).NotNull().NotEmpty();

            }
        }
        #endregion
    }
}
