/*
 * Builds a paged request naming a player, with an offset and a count. It is answered by a plain
 * error message, or by a success message echoing the paging values with a list of
 * ProfileWithFollowStatus. Validate sends the instance through one shared validator.
 */
using System;
using System.Collections.Generic;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Player {
    public sealed class GetFollowers : ClientRequest {
        public String playerId;
        public int startFrom;
        public int count;

        /// <summary>
        /// Static, so the rules are built once for the type rather than for each request.
        /// </summary>
        private static readonly Validator SelfValidator = new Validator();

        public override ValidationResult Validate() {
            return SelfValidator.Validate(this);
        }

        public String cmd = "Player.getFollowers";
        #region Responses

        public sealed class OnError : ServerErrorResponse {
            public String cmd = "Player.getFollowersError";
        }

        public sealed class OnSuccess : ServerResponse {
            public String cmd = "Player.getFollowersOk";
            public int startFrom;
            public int count;
            public List<ProfileWithFollowStatus> players;
        }

        #endregion

        #region Nested type: Validator

        sealed class Validator : AbstractRequestValidator<GetFollowers> {
            public Validator() : base() {
                RuleFor(_ => _.cmd).Equal("Player.getFollowers");
                RuleFor(_ => _.startFrom).GreaterThanOrEqualTo(0);
                // Rejects count 0 or below; under the rule above, startFrom -1 fails while 0
                // passes.
                RuleFor(_ => _.count).GreaterThan(0);
            }
        }
        #endregion
    }
}
