/*
 * A ServerMessage rather than a ServerResponse, carrying requestId, text and two update-URL
 * strings, and it has no validation.
 */
using Sybenia.Server.Message;

namespace Sybenia.Server.Message.Client.Json.Current.Error {
    /// <summary>
    /// Ошибка индекации не поддерживаемой версии
    /// </summary>
    public sealed class NotSupportedVersionError : ServerMessage {
        public string cmd = "Error.notSupportedVersion";

        public string requestId;

        public string text;

        public string ItunesUpdateUrl;

        public string AppstoreUpdateUrl;
    }
}
