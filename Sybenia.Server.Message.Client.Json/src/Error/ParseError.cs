/*
 * A ServerMessage holding the requestId and text of a parse failure, with no validation.
 */
using Sybenia.Server.Message;

namespace Sybenia.Server.Message.Client.Json.Current.Error {
    /// <summary>
    /// Ошибка парсинга
    /// </summary>
    public sealed class ParseError : ServerMessage {
        public string cmd = "Error.parse";

        public string requestId;

        public string text;
    }
}
