// Stand-in for Mono.Android's ViewGroup children, focus and touch dispatch (no Android here): a group keeps its child
// views in order; a gesture goes to the topmost child under its Down that takes it (in the child's coordinates), else
// to the group itself (its touch listener first).
using System;
using System.Collections.Generic;
using Android.Content;

namespace Android.Views
{
    public partial class ViewGroup : IViewParent
    {
        readonly List<View> children = new List<View>();
        View touchTarget;

        public ViewGroup(Context context)
            : base(context)
        {
        }

        public int ChildCount => children.Count;

        public View GetChildAt(int index)
        {
            return index >= 0 && index < children.Count ? children[index] : null;
        }

        public virtual void AddView(View child)
        {
            AddView(child, -1);
        }

        /// <summary>Adds the child at index (-1: at the end).</summary>
        public virtual void AddView(View child, int index)
        {
            if (child.Parent != null)
            {
                throw new InvalidOperationException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            }

            children.Insert(index < 0 ? children.Count : index, child);
            child.Parent = this;
            if (IsAttachedToWindow) child.DispatchAttachedToWindow();
        }

        public virtual void RemoveView(View view)
        {
            if (children.Remove(view))
            {
                view.Parent = null;
                touchTarget = touchTarget == view ? null : touchTarget;
                if (view.IsAttachedToWindow) view.DispatchDetachedFromWindow();
            }
        }

        public override View FindFocus()
        {
            if (IsFocused)
            {
                return this;
            }

            foreach (var child in children)
            {
                var focused = child.FindFocus();
                if (focused != null)
                {
                    return focused;
                }
            }

            return null;
        }

        /// <summary>
        /// A Down goes to the topmost child under it, and the child that takes it gets the gesture's later touches (in its
        /// coordinates, wherever the finger is) until Up or Cancel, as on Android; a group that intercepts takes the rest
        /// of the gesture itself.
        /// </summary>
        public override bool DispatchTouchEvent(MotionEvent e)
        {
            var down = e.ActionMasked == MotionEventActions.Down;
            if (down)
            {
                touchTarget = null;
            }

            if ((down || touchTarget != null) && OnInterceptTouchEvent(e))
            {
                touchTarget = null;
                return DispatchTouchToSelf(e);
            }

            if (touchTarget != null)
            {
                var target = touchTarget;
                if (e.ActionMasked == MotionEventActions.Up || e.ActionMasked == MotionEventActions.Cancel)
                {
                    touchTarget = null;
                }

                return DispatchTouchTo(target, e);
            }

            for (var i = children.Count - 1; down && i >= 0; i--)
            {
                var child = children[i];
                var x = e.GetX();
                var y = e.GetY();
                if (x < child.Left || x >= child.Right || y < child.Top || y >= child.Bottom)
                {
                    continue;
                }

                if (DispatchTouchTo(child, e))
                {
                    touchTarget = child;
                    return true;
                }
            }

            return DispatchTouchToSelf(e);
        }

        static bool DispatchTouchTo(View child, MotionEvent e)
        {
            e.OffsetLocation(-child.Left, -child.Top);
            var handled = child.DispatchTouchEvent(e);
            e.OffsetLocation(child.Left, child.Top);
            return handled;
        }
    }
}
