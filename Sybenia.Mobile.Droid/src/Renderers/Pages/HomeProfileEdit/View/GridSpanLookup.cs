/*
 * Adapts a position-to-SpanInfo delegate to SpannedGridLayoutManager's span lookup interface. Each
 * GetSpanInfo call forwards the position to the delegate and returns its result.
 */
using System;
using Android.Support.V7.Widget;

namespace Sybenia.Mobile.Droid.Renderers.Pages.HomeProfileEdit.View
{
    public class GridSpanLookup : SpannedGridLayoutManager.IGridSpanLookup
    {
        private readonly Func<int, SpannedGridLayoutManager.SpanInfo> _getSpanInfoAtPosition;

        public GridSpanLookup(Func<int, SpannedGridLayoutManager.SpanInfo> getSpanInfoAtPosition)
        {
            _getSpanInfoAtPosition = getSpanInfoAtPosition;
        }

        public SpannedGridLayoutManager.SpanInfo GetSpanInfo(int position)
        {
            return _getSpanInfoAtPosition.Invoke(position);
        }
    }
}
