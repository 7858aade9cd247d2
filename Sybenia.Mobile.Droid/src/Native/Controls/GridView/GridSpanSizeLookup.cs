/*
 * Tells a GridLayoutManager how many spans each position takes. Positions of adapter view type 0
 * take rowCount spans, and every other type takes one.
 */
using Android.Support.V7.Widget;
using Android.Runtime;
using System;
using Sybenia.Mobile.Core;
using Sybenia.Mobile.Core.Controls;

namespace Sybenia.Mobile.Droid.Native.Controls.GridView
{
    public class GridSpanSizeLookup : GridLayoutManager.SpanSizeLookup
    {
        private readonly FabRecyclerViewAdapter fabGridViewAdapter;
        /// <summary>
        /// The span returned for view type 0 positions; when it equals the grid's span count, each
        /// such position takes a row of its own.
        /// </summary>
        private readonly int rowCount;

        public GridSpanSizeLookup(IntPtr javaReference, JniHandleOwnership transfer)
        {

        }

        public GridSpanSizeLookup(FabRecyclerViewAdapter viewAdapter, int rowCount)
        {
            this.fabGridViewAdapter = viewAdapter;
            this.rowCount = rowCount;
        }

        public override int GetSpanSize(int position)
        {
            var viewType = fabGridViewAdapter.GetItemViewType(position);
            if (viewType == 0)
            {
                return rowCount;
            }
            else
            {
                return 1;
            }
        }
    }
}
