/*
 * Describes a paged request for a list named by listId, giving a start offset and a count. It is
 * answered by an error message, or by a success message that echoes the paging fields and adds the
 * players and a total. Validate runs a shared validator that checks cmd and the two paging
 * numbers.
 */
using System;
using System.Collections.Generic;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Player {
    public sealed class GetFeaturedList : ClientRequest {
        public int startFrom;
        public int count;
        public String listId;

        private static readonly Validator SelfValidator = new Validator();

        public override ValidationResult Validate() {
            return SelfValidator.Validate(this);
        }

        public String cmd = "Player.getFeaturedList";

        #region Responses

        public sealed class OnError : ServerErrorResponse {
            public String cmd = "Player.getFeaturedListError";

            public enum Errors {
                /// <summary>
                /// Zero is also the default value of this enum, so an Errors value that was never
                /// set reads as ListNotFound.
                /// </summary>
                ListNotFound = 0
            }
        }

        public sealed class OnSuccess : ServerResponse {
            public String cmd = "Player.getFeaturedList";
            public int startFrom;
            public int count;
            public String listId;
            public List<PublicProfile> players;
            public int totalCount;
        }

        #endregion

        #region Nested type: Validator

        sealed class Validator : AbstractRequestValidator<GetFeaturedList> {
            public Validator() : base() {
                RuleFor(_ => _.cmd).Equal("Player.getFeaturedList");
                // startFrom 0 passes and -1 fails; listId has no rule here.
                RuleFor(_ => _.startFrom).GreaterThanOrEqualTo(0);
                // count 1 passes and count 0 fails.
                RuleFor(_ => _.count).GreaterThan(0);
            }
        }
        #endregion
    }
}
