/*
 * Describes a paged request naming a player, with an offset and a count. It is answered by an
 * error message that declares no codes, or by a success message that echoes the paging values and
 * lists ProfileWithFollowStatus entries. Validate checks cmd and the paging numbers through one
 * shared validator.
 */
using System;
using System.Collections.Generic;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Player {
    public sealed class GetFollowedPlayers : ClientRequest {
        public String playerId;
        public int startFrom;
        public int count;

        private static readonly Validator SelfValidator = new Validator();

        public override ValidationResult Validate() {
            return SelfValidator.Validate(this);
        }

        public String cmd = "Player.getFollowedPlayers";

        public sealed class OnError : ServerErrorResponse {
            public String cmd = "Player.getFollowedPlayersError";
        }

        public sealed class OnSuccess : ServerResponse {
            public String cmd = "Player.getFollowedPlayersOk";
            public int startFrom;
            public int count;
            public List<ProfileWithFollowStatus> players;
        }

        #region Nested type: Validator

        sealed class Validator : AbstractRequestValidator<GetFollowedPlayers> {
            public Validator() : base() {
                RuleFor(_ => _.cmd).Equal("Player.getFollowedPlayers");
                RuleFor(_ => _.startFrom).GreaterThanOrEqualTo(0);
                // count must be at least 1 and startFrom at least 0; for example, startFrom 20
                // with count 10 passes, while count 0 fails.
                RuleFor(_ => _.count).GreaterThan(0);
            }
        }
        #endregion
    }
}
