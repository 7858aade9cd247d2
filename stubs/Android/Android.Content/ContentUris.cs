// Stand-in for Mono.Android's Android.Content.ContentUris (no Android here).
namespace Android.Content
{
    public partial class ContentUris : Java.Lang.Object
    {
        public static Net.Uri WithAppendedId(Net.Uri contentUri, long id)
        {
            return Net.Uri.Parse(contentUri.ToString().TrimEnd('/') + "/" + id);
        }
    }
}
