// Stand-in for Mono.Android's Java.IO.File checks and folder and temp file making (no Android here): on this
// machine's disk.
using System;
using System.IO;

namespace Java.IO
{
    public partial class File
    {
        public bool Exists()
        {
            return System.IO.File.Exists(AbsolutePath) || Directory.Exists(AbsolutePath);
        }

        /// <summary>False when the folder was there already, as in Java.</summary>
        public bool Mkdirs()
        {
            if (Exists())
                return false;
            Directory.CreateDirectory(AbsolutePath);
            return true;
        }

        /// <summary>A new empty file named prefix, a random number and suffix, in the directory.</summary>
        public static File CreateTempFile(string prefix, string suffix, File directory)
        {
            var file = new File(directory, prefix + (ulong)Random.Shared.NextInt64() + (suffix ?? ".tmp"));
            using (new FileStream(file.AbsolutePath, FileMode.CreateNew))
                return file;
        }
    }
}
