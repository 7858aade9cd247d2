/*
 * One typed piece of comment text. The constructor sets the type and the string value.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.Comment
{
    public class TextStructurePart
    {
        public TextStructurePartType type;
        public string value;

        public TextStructurePart(TextStructurePartType type, string value)
        {
            this.type = type;
            this.value = value;
        }
    }
}
