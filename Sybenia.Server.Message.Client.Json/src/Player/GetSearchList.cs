/*
 * Describes a paged search request with a search text and a flag asking for a total. It is
 * answered by an error message, or by a success message that echoes the paging and search values
 * and lists PublicProfile entries. Validate checks cmd, paging and the search length through one
 * shared validator.
 */
using System;
using System.Collections.Generic;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Player {
    public sealed class GetSearchList : ClientRequest {
        public int startFrom;
        public int count;
        public String search;
        public bool withTotalCount;

        private static readonly Validator SelfValidator = new Validator();

        public override ValidationResult Validate() {
            return SelfValidator.Validate(this);
        }

        public String cmd = "Player.getSearchList";

        #region Responses

        public sealed class OnError : ServerErrorResponse {
            public String cmd = "Player.getSearchListError";

            public enum Errors {
                SearchFieldError = 1
            }
        }

        public sealed class OnSuccess : ServerResponse {
            public String cmd = "Player.getSearchListOk";
            public int startFrom;
            public int count;
            public String search;
            public List<PublicProfile> players;
            /// <summary>
            /// Nullable, so the message can carry no total at all rather than 0.
            /// </summary>
            public int? totalCount;
        }

        #endregion

        #region Nested type: Validator

        sealed class Validator : AbstractRequestValidator<GetSearchList> {
            public Validator() : base() {
                RuleFor(_ => _.cmd).Equal("Player.getSearchList");
                RuleFor(_ => _.startFrom).GreaterThanOrEqualTo(0);
                // count 0 fails, and so does startFrom -1 on the line above.
                RuleFor(_ => _.count).GreaterThan(0);
                // A search of 1 to 30 characters passes; an empty string or a 31-character string
                // fails.
                RuleFor(_ => _.search).Length(1, 30);
            }
        }
        #endregion
    }
}
