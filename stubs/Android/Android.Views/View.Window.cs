// Stand-in for Mono.Android's window attachment of views (no Android here): a window's decor view is attached from
// the start; a view added to an attached group is attached with all its children (OnAttachedToWindow), and detached
// as it is removed (OnDetachedFromWindow).
namespace Android.Views
{
    public partial class View
    {
        public bool IsAttachedToWindow { get; private set; }

        internal void DispatchAttachedToWindow()
        {
            IsAttachedToWindow = true;
            OnAttachedToWindow();
            for (var i = 0; i < (this as ViewGroup)?.ChildCount; i++)
            {
                ((ViewGroup)this).GetChildAt(i).DispatchAttachedToWindow();
            }
        }

        internal void DispatchDetachedFromWindow()
        {
            for (var i = 0; i < (this as ViewGroup)?.ChildCount; i++)
            {
                ((ViewGroup)this).GetChildAt(i).DispatchDetachedFromWindow();
            }

            IsAttachedToWindow = false;
            OnDetachedFromWindow();
        }
    }
}
