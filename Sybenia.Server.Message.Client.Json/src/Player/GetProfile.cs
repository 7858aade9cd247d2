/*
 * Describes a request naming one player by playerId. It is answered by an error message that
 * carries a playerId with its code, or by a success message with profile, details, gallery, follow
 * and live flags and a video count. Validate runs one shared validator that checks only cmd.
 */
using System;
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Player {
    public class GetProfile : ClientRequest {
        public string playerId;

        private static readonly Validator SelfValidator = new Validator();

        public override ValidationResult Validate() {
            return SelfValidator.Validate(this);
        }

        public String cmd = "Player.getProfile";
        #region Responses

        public sealed class OnError : ServerErrorResponse {
            public String cmd = "Player.getProfileError";
            public String playerId;

            public enum Errors {
                /// <summary>
                /// Explicit numbers keep existing codes stable if members are added or reordered.
                /// </summary>
                ErrorProfileNotFound = 1,
                GuestAuth = 2
            }
        }

        public sealed class OnSuccess : ServerResponse {
            public String cmd = "Player.getProfileOk";
            public Payload.Player.Profile profile;
            public Payload.Player.Details details;
            public Payload.Player.Gallery gallery;
            public bool IsFollowed;
            public bool IsLive;
            public String LiveBroadcastId;
            public int videoCount;
        }

        #endregion

        #region Nested type: Validator

        sealed class Validator : AbstractRequestValidator<GetProfile> {
            public Validator() : base() {
                // Any cmd other than this exact text fails validation, null included.
                RuleFor(update => update.cmd).Equal("Player.getProfile");
            }
        }
        #endregion
    }
}
