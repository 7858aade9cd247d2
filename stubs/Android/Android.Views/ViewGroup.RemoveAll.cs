// Stand-in for Mono.Android's ViewGroup.RemoveAllViews (no Android here).
namespace Android.Views
{
    public partial class ViewGroup
    {
        public void RemoveAllViews()
        {
            while (ChildCount > 0)
            {
                RemoveView(GetChildAt(ChildCount - 1));
            }
        }
    }
}
