using System.Threading.Tasks;

namespace Sybenia.Mobile.Core.Helpers
{
    public static partial class FabHelper
    {
        /// <summary>
        /// Lets a task run on without awaiting it; a fault it ends with is observed, so it never reaches the
        /// finalizer.
        /// </summary>
        public static void NoAwait(Task task)
        {
            task?.ContinueWith(t => t.Exception, TaskContinuationOptions.OnlyOnFaulted);
        }
    }
}
