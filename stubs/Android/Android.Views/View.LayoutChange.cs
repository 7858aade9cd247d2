// Stand-in for Mono.Android's View.LayoutChange (no Android here): told when a layout moves or resizes the view.
using System;

namespace Android.Views
{
    public partial class View
    {
        public event EventHandler<LayoutChangeEventArgs> LayoutChange;

        void OnLayoutChange(int left, int top, int right, int bottom, int oldLeft, int oldTop, int oldRight, int oldBottom)
        {
            LayoutChange?.Invoke(this, new LayoutChangeEventArgs(left, top, right, bottom, oldLeft, oldTop, oldRight, oldBottom));
        }

        public class LayoutChangeEventArgs : EventArgs
        {
            /// <summary>
            /// Unlike Android, the old bounds are dropped: these args have no OldLeft, OldTop,
            /// OldRight or OldBottom.
            /// </summary>
            public LayoutChangeEventArgs(int left, int top, int right, int bottom, int oldLeft, int oldTop, int oldRight, int oldBottom)
            {
                (Left, Top, Right, Bottom) = (left, top, right, bottom);
            }

            public int Left { get; }

            public int Top { get; }

            public int Right { get; }

            public int Bottom { get; }
        }
    }
}
