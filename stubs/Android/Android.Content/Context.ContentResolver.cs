// Stand-in for Mono.Android's Context.ContentResolver (no Android here): each context keeps one.
namespace Android.Content
{
    public abstract partial class Context
    {
        ContentResolver contentResolver;

        public virtual ContentResolver ContentResolver => contentResolver ?? (contentResolver = new ContentResolver());
    }
}
