/*
 * Builds a request that carries a new nickname and a profile version. It is answered by an error
 * message that can return a Profile alongside its code, or by a success message carrying the
 * Profile. Validate checks cmd, a non-blank nickname and a non-negative version through one shared
 * validator.
 */
using System;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Player {
    public sealed class SetNickname : ClientRequest {
        public int profileVersion;
        public String newNickname;

        private static readonly Validator SelfValidator = new Validator();

        public override ValidationResult Validate() {
            return SelfValidator.Validate(this);
        }

        /// <summary>
        /// The _v1 suffix is part of the command text, and the validator compares against the same
        /// suffixed string, so both must change together.
        /// </summary>
        public String cmd = "Player.setNickname_v1";

        #region Responses

        public sealed class OnError : ServerErrorResponse {
            public String cmd = "Player.setNicknameError_v1";
            public Profile profile;
            public enum Errors {
                AlreadyUsed = 1,
                GuestAuth = 2,
                VersionMismatch = 3,
                InvalidNickname = 4
            }
        }

        public sealed class OnSuccess : ServerResponse {
            public String cmd = "Player.setNicknameOk_v1";
            public Profile profile;
        }

        #endregion

        #region Nested type: Validator

        sealed class Validator : AbstractRequestValidator<SetNickname> {
            public Validator() : base() {
                RuleFor(_ => _.cmd).Equal("Player.setNickname_v1");
                RuleFor(_ => _.newNickname).NotEmpty();
                // A version of 0 passes and -1 fails.
                RuleFor(_ => _.profileVersion).GreaterThanOrEqualTo(0);
            }
        }
        #endregion
    }
}
