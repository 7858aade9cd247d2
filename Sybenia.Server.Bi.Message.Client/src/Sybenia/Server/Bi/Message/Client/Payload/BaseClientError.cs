/*
 * Client error payload pairing a readonly int Code with Text; UndefinedError builds one with code
 * 9999 and, when no message is passed, the text "Undefined server error".
 */
namespace Sybenia.Server.Bi.Message.Client.Payload
{
    /// <summary>
    /// Base class generic client error.
    /// </summary>
    public class BaseClientError
    {
        private const int UndefinedErrorCode = 9999;
 
        public readonly int Code;
        public readonly string Text;

        public BaseClientError(int code, string text)
        {
            Code = code;
            Text = text;
        }

        public static BaseClientError UndefinedError(string message = "Undefined server error")
        {
            return new BaseClientError(UndefinedErrorCode, message);
        }
    }
}
