using System.IO;
using System.Threading.Tasks;

namespace Sybenia.Mobile.Core.Helpers
{
    public static class StreamEx
    {
        /// <summary>
        /// All the stream's bytes, wherever its position is.
        /// </summary>
        public static Task<byte[]> GetBytesAsync(this MemoryStream stream)
        {
            return Task.FromResult(stream.ToArray());
        }
    }
}
