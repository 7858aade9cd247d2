using Sybenia.Server.Message;
using Sybenia.Server.Message.Client.Json.Current;

namespace Sybenia.Server.Message.Client.Json.Current.Error {
    /// <summary>
    /// Неизвестный запрос (внутренняя ошибка сервера)
    /// </summary>
    public sealed class UnknownRequestError : ServerResponse {
        /// <summary>
        /// Unlike the other error messages, this derives from ServerResponse and has no requestId
        /// field here.
        /// </summary>
        public string cmd = "Error.unknownRequest";

        public string text;
    }
}
