/*
 * Snaps a linear list so the leading visible item rests _padLeft pixels from the start edge,
 * moving it with FabSmoothScroller. FindSnapView chooses that item, and
 * CalculateDistanceToFinalSnap turns it into an offset for each axis. The orientation helpers are
 * built lazily and then cached.
 */
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;

namespace Sybenia.Mobile.Droid.Native.Controls.GridView
{
	public class FabSnapHelper : LinearSnapHelper
	{
		/// <summary>
		/// Built on first use and kept afterwards, so they stay tied to the first layout manager
		/// passed in.
		/// </summary>
		OrientationHelper mVerticalHelper;
		OrientationHelper mHorizontalHelper;
		private readonly int _padLeft;
		private readonly Context _context;

		public FabSnapHelper(int padLeft, Context context)
		{
			_padLeft = padLeft;
			_context = context;
		}

		protected override RecyclerView.SmoothScroller CreateScroller(RecyclerView.LayoutManager layoutManager)
		{
			return new FabSmoothScroller(_context);
		}

		public override int[] CalculateDistanceToFinalSnap(RecyclerView.LayoutManager layoutManager, View targetView)
		{
			// Index 0 holds the horizontal distance and index 1 the vertical one; an axis that
			// cannot scroll gets 0.
			int[] @out = new int[2];

			if (layoutManager.CanScrollHorizontally())
			{
				@out[0] = DistanceToStart(targetView, GetHorizontalHelper(layoutManager));
			}
			else
			{
				@out[0] = 0;
			}

			if (layoutManager.CanScrollVertically())
			{
				@out[1] = DistanceToStart(targetView, GetVerticalHelper(layoutManager));
			}
			else
			{
				@out[1] = 0;
			}
			return @out;
		}

		public override View FindSnapView(RecyclerView.LayoutManager layoutManager)
		{
			if (layoutManager is LinearLayoutManager)
			{
				if (layoutManager.CanScrollHorizontally())
				{
					return GetStartView(layoutManager, GetHorizontalHelper(layoutManager));
				}
				else
				{
					return GetStartView(layoutManager, GetVerticalHelper(layoutManager));
				}
			}

			return base.FindSnapView(layoutManager);
		}

		/// <summary>
		/// No snap target is returned when nothing is visible or when the last item is already
		/// fully visible, so the list can rest at its end.
		/// </summary>
		private View GetStartView(RecyclerView.LayoutManager layoutManager, OrientationHelper helper)
		{
			if (layoutManager is LinearLayoutManager)
			{
				int firstChild = ((LinearLayoutManager)layoutManager).FindFirstVisibleItemPosition();

				bool isLastItem = ((LinearLayoutManager)layoutManager).FindLastCompletelyVisibleItemPosition() == layoutManager.ItemCount - 1;

				if (firstChild == RecyclerView.NoPosition | isLastItem)
				{
					return null;
				}

				View child = layoutManager.FindViewByPosition(firstChild);

				// The first visible item is kept when at least half its decorated size is still on
				// screen. For a 300 px item, an end edge at 160 keeps it, while an end edge at 100
				// picks the next position.
				if (helper.GetDecoratedEnd(child) >= helper.GetDecoratedMeasurement(child) / 2 && helper.GetDecoratedEnd(child) > 0)
				{
					return child;
				}
				else
				{
					return layoutManager.FindViewByPosition(firstChild + 1);
				}
			}
			else
			{
				return base.FindSnapView(layoutManager);
			}
		}

		private int DistanceToStart(View targetView, OrientationHelper helper)
		{
			// For a target starting at 250 px with _padLeft of 40, the list scrolls 210 px, so the
			// target lands 40 px in.
			return helper.GetDecoratedStart(targetView) - _padLeft;
		}

		private OrientationHelper GetVerticalHelper(RecyclerView.LayoutManager layoutManager)
		{
			if (mVerticalHelper == null)
			{
				mVerticalHelper = OrientationHelper.CreateVerticalHelper(layoutManager);
			}
			return mVerticalHelper;
		}

		private OrientationHelper GetHorizontalHelper(RecyclerView.LayoutManager layoutManager)
		{
			if (mHorizontalHelper == null)
			{
				mHorizontalHelper = OrientationHelper.CreateHorizontalHelper(layoutManager);
			}
			return mHorizontalHelper;
		}
	}
}
