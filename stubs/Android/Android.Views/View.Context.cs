// Stand-in for Mono.Android's View(Context) and View.Context (no Android here): a view made in code keeps its context.
using Android.Content;

namespace Android.Views
{
    public partial class View
    {
        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }
    }

    public partial class ViewGroup
    {
        public ViewGroup(Context context)
            : base(context)
        {
        }
    }
}
