// Stand-in for Mono.Android's View ids and tags (no Android here): a view keeps its id and tag; FindViewById finds the
// view of that id in its tree (itself first).
namespace Android.Views
{
    public partial class View
    {
        public int Id { get; set; }

        public Java.Lang.Object Tag { get; set; }

        public T FindViewById<T>(int id)
            where T : View
        {
            return (T)FindViewTraversal(id);
        }

        View FindViewTraversal(int id)
        {
            if (Id == id)
            {
                return this;
            }

            for (var i = 0; i < ((this as ViewGroup)?.ChildCount ?? 0); i++)
            {
                var found = ((ViewGroup)this).GetChildAt(i).FindViewTraversal(id);
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }
    }
}
