// Stand-in for Mono.Android's Android.OS.Environment (no Android here): the external storage is a folder on this
// machine, named by the environment variable SYBENIA_EXTERNAL_STORAGE, else "sybenia-external-storage" in the temp
// folder.
using System.IO;

namespace Android.OS
{
    public partial class Environment
    {
        public const string DirectoryDocuments = "Documents";

        public static Java.IO.File ExternalStorageDirectory
        {
            get
            {
                var root = System.Environment.GetEnvironmentVariable("SYBENIA_EXTERNAL_STORAGE");
                return new Java.IO.File(string.IsNullOrEmpty(root) ? Path.Combine(Path.GetTempPath(), "sybenia-external-storage") : root);
            }
        }

        public static Java.IO.File GetExternalStoragePublicDirectory(string type)
        {
            return new Java.IO.File(ExternalStorageDirectory, type);
        }
    }
}
