// Stand-in for the support library's DiffUtil (no Android here): only its Callback, which tells two lists' items apart.
namespace Android.Support.V7.Util
{
    public class DiffUtil : Java.Lang.Object
    {
        public abstract class Callback : Java.Lang.Object
        {
            public abstract int OldListSize { get; }

            public abstract int NewListSize { get; }

            public abstract bool AreItemsTheSame(int oldItemPosition, int newItemPosition);

            public abstract bool AreContentsTheSame(int oldItemPosition, int newItemPosition);
        }
    }
}
