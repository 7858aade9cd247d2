/*
 * Describes a request with no data besides its command text. It is answered by an error message
 * whose only code is GuestAuth, or by a success message bundling profile, purse, details, gallery,
 * income, live state and video count. Validate checks only that cmd matches, through one shared
 * validator.
 */
using System;
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Player {
    public class GetOwnProfile : ClientRequest {

        private static readonly Validator SelfValidator = new Validator();

        public override ValidationResult Validate() {
            return SelfValidator.Validate(this);
        }

        public String cmd = "Player.getOwnProfile";
        #region Responses

        public sealed class OnError : ServerErrorResponse {
            public String cmd = "Player.getOwnProfileError";

            public enum Errors {
                /// <summary>
                /// GuestAuth is 1 here, while other requests in this folder give GuestAuth other
                /// numbers, so a code only has meaning together with the error's cmd.
                /// </summary>
                GuestAuth = 1
            }
        }

        public sealed class OnSuccess : ServerResponse {
            public String cmd = "Player.getOwnProfileOk";

            public Payload.Player.Profile profile;
            public Payload.Purse purse;
            public Payload.Player.Details details;
            public Payload.Player.Gallery gallery;
            public int currentIncome;
            public bool isLive;
            public String liveBroadcastId;
            public int videoCount;
        }

        #endregion

        #region Nested type: Validator

        sealed class Validator : AbstractRequestValidator<GetOwnProfile> {
            public Validator() : base() {
                RuleFor(update => update.cmd).Equal("Player.getOwnProfile");
            }
        }
        #endregion
    }
}
