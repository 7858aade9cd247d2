// Stand-in for Mono.Android's Java.IO.File (no Android here): a path on this machine's disk.
namespace Java.IO
{
    public partial class File : Java.Lang.Object
    {
        readonly string path;

        public File(string pathname)
        {
            path = pathname;
        }

        public File(File parent, string child)
            : this(System.IO.Path.Combine(parent.path, child))
        {
        }

        public string AbsolutePath => System.IO.Path.GetFullPath(path);

        public override string ToString() => path;
    }
}
