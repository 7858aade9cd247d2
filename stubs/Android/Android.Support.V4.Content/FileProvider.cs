// Stand-in for the support library's Android.Support.V4.Content.FileProvider (no Android here): the app's provider
// shares any file of this machine as "content://<authority>/root/<path>", which ContentResolver serves.
namespace Android.Support.V4.Content
{
    public partial class FileProvider : Java.Lang.Object
    {
        public static Net.Uri GetUriForFile(Android.Content.Context context, string authority, Java.IO.File file)
        {
            var path = new System.Uri(file.AbsolutePath).AbsolutePath;
            return Net.Uri.Parse($"content://{authority}{Android.Content.ContentResolver.Root.TrimEnd('/')}{path}");
        }
    }
}
