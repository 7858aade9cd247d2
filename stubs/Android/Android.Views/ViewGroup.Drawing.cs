// Stand-in for Mono.Android's ViewGroup.DrawChild (no Android here): a group draws its children; the stand-in's views
// draw nothing.
using Android.Graphics;

namespace Android.Views
{
    public partial class ViewGroup
    {
        /// <summary>False: nothing is drawn, so no child asks to be drawn again.</summary>
        protected virtual bool DrawChild(Canvas canvas, View child, long drawingTime)
        {
            return false;
        }
    }
}
