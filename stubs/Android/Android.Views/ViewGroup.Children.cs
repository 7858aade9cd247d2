// Stand-in for Mono.Android's ViewGroup children (no Android here): plain, the group keeps its children in order.
using System.Collections.Generic;

namespace Android.Views
{
    public partial class ViewGroup
    {
        readonly List<View> children = new List<View>();

        public int ChildCount => children.Count;

        public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;

        public virtual void AddView(View child) => AddView(child, -1);

        /// <summary>Adds the child at index (-1: at the end).</summary>
        public virtual void AddView(View child, int index) => children.Insert(index < 0 ? children.Count : index, child);

        public virtual void RemoveView(View view) => children.Remove(view);
    }
}
