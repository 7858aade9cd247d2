/*
 * Describes a request carrying report text and a playerId. It is answered by an error message with
 * three codes, or by a success message declaring only cmd. Validate runs one shared validator that
 * requires the matching cmd and a non-blank playerId.
 */
using System;
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Player {
    public class SendReport : ClientRequest {
        public string report;
        public string playerId;
        private static readonly Validator SelfValidator = new Validator();

        public override ValidationResult Validate() {
            return SelfValidator.Validate(this);
        }

        public String cmd = "Player.sendReport";
        #region Responses

        public sealed class OnError : ServerErrorResponse {
            public String cmd = "Player.sendReportError";

            public enum Errors {
                PlayerNotFound = 1,
                /// <summary>
                /// Codes are explicit, so they keep their numbers if members change.
                /// </summary>
                CreateReportToYourSelf = 2,
                GuestAuth = 3
            }
        }

        public sealed class OnSuccess : ServerResponse {
            public String cmd = "Player.sendReportOk";
        }

        #endregion

        #region Nested type: Validator

        sealed class Validator : AbstractRequestValidator<SendReport> {
            public Validator() : base() {
                RuleFor(_ => _.cmd).Equal("Player.sendReport");
                // Rejects a null, empty or whitespace-only playerId.
                RuleFor(_ => _.playerId).NotEmpty();
            }
        }
        #endregion
    }
}
