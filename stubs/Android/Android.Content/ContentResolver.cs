// Stand-in for Mono.Android's Android.Content.ContentResolver (no Android here). Its content providers are backed by
// this machine's files: "content://<authority>/root/<path>" (as FileProvider.GetUriForFile makes) is the file at
// /<path>, and a "file:" URI is its own path. A content URI of any other form has no provider here.
using System.IO;
using Android.Database;

namespace Android.Content
{
    public partial class ContentResolver : Java.Lang.Object
    {
        internal const string Root = "/root/";

        internal static string FileOf(Net.Uri uri)
        {
            if (uri.Scheme == "file")
                return uri.Path;
            if (uri.Scheme == "content" && uri.Path != null && uri.Path.StartsWith(Root))
                return uri.Path.Substring(Root.Length - 1);
            throw new FileNotFoundException($"No content provider: {uri}");
        }

        public Stream OpenInputStream(Net.Uri uri)
        {
            return File.OpenRead(FileOf(uri));
        }

        /// <summary>What the app that was handed the URI (e.g. the camera) writes through; the file is made anew.</summary>
        public Stream OpenOutputStream(Net.Uri uri)
        {
            return File.Create(FileOf(uri));
        }

        /// <summary>
        /// One row for the URI's file, whose "_data" column is its path (other columns are null); the selection is not
        /// applied. Null for a URI no provider here serves, as on Android.
        /// </summary>
        public ICursor Query(Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
        {
            try
            {
                var path = Path.GetFullPath(FileOf(uri));
                return new RowCursor(projection, System.Array.ConvertAll(projection, column => column == "_data" ? path : null));
            }
            catch (FileNotFoundException)
            {
                return null;
            }
        }
    }
}
