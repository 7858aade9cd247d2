/*
 * Defines a parameterless request whose success reply carries a single int, authGiftCoins, and
 * whose error reply has only its command name. Validate checks nothing beyond cmd, so any instance
 * keeping the default cmd value passes.
 */
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Config {
    /// <summary>
    /// Получение самых общих данных сервера
    /// </summary>
    public sealed class GetGeneral : ClientRequest {
        public string cmd = "Config.getGeneral";

        public sealed class OnSuccess : ServerResponse {
            public string cmd = "Config.getGeneralOk";

            public int authGiftCoins;
        }

        public sealed class OnError : ServerErrorResponse {
            public string cmd = "Config.getGeneralError";
        }

        public override ValidationResult Validate() {
            return SelfValidator.Validate(this);
        }

        /// <summary>
        /// Built once when the type initializes and shared by every Validate call.
        /// </summary>
        private static readonly Validator SelfValidator = new Validator();

        private sealed class Validator : AbstractRequestValidator<GetGeneral> {
            public Validator() {
                RuleFor(_ => _.cmd).Equal("Config.getGeneral");
            }
        }
    }
}
