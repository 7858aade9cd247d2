// Stand-in for Mono.Android's ViewGroup inflation constructor (no Android here): the attributes are not read.
using Android.Content;
using Android.Util;

namespace Android.Views
{
    public partial class ViewGroup
    {
        public ViewGroup(Context context, IAttributeSet attrs)
            : this(context)
        {
        }
    }
}
