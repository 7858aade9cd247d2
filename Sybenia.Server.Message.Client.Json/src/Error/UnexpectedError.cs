using Sybenia.Server.Message;

namespace Sybenia.Server.Message.Client.Json.Current.Error {
    /// <summary>
    /// Необработанная ошибка (внутренняя ошибка сервера)
    /// </summary>
    public sealed class UnexpectedError : ServerMessage {
        /// <summary>
        /// Sent for failures no request-specific error code covers.
        /// </summary>
        public string cmd = "Error.unexpected";

        public string requestId;

        public string text;
    }
}
