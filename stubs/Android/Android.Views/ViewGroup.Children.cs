// Stand-in for Mono.Android's ViewGroup descendant focusability, touch interception and AddView with layout params (no
// Android here): plain, the group keeps its focusability; a group that steals its children's touches does so in its own
// dispatch.
namespace Android.Views
{
    public partial class ViewGroup
    {
        public DescendantFocusability DescendantFocusability { get; set; } = DescendantFocusability.BeforeDescendants;

        public virtual void AddView(View child, LayoutParams @params)
        {
            child.LayoutParameters = @params;
            AddView(child);
        }

        public virtual bool OnInterceptTouchEvent(MotionEvent ev)
        {
            return false;
        }
    }

    public enum DescendantFocusability
    {
        BeforeDescendants = 131072,
        AfterDescendants = 262144,
        BlockDescendants = 393216,
    }
}
