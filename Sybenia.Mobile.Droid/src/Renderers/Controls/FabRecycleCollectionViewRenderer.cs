/*
 * Shows a bindable collection as a native grid inside a pull-to-refresh layout. On a new element,
 * the renderer builds the SwipeRefreshLayout and RecyclerView, a GridLayoutManager with spacing
 * decoration and a scroll listener, and an adapter chosen by item template. Property changes
 * rebuild the adapter only when the item sequence differs. Refresh gestures run the element's
 * command and resync the spinner after a delay. The attached flag and disposed flag are shared by
 * all paths and are also copied onto the adapter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Views.Animations;
using Sybenia.Mobile.Core.Controls;
using Sybenia.Mobile.Core.Helpers;
using Sybenia.Mobile.Core.Resources;
using Sybenia.Mobile.Core.Xaml.Extensions;
using Sybenia.Mobile.Droid.Native.Controls.GridView;
using Sybenia.Mobile.Droid.Xaml.Effects.Font;
using Sybenia.Mobile.Droid.Xaml.Effects.Hitbox;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AComplexUnitType = Android.Util.ComplexUnitType;
using ARecyclerView = Android.Support.V7.Widget.RecyclerView;
using View = Android.Views.View;
[assembly: ExportRenderer(typeof(FabRecycleCollectionView), typeof(Sybenia.Mobile.Droid.Renderers.Controls.FabRecycleCollectionViewRenderer))]

namespace Sybenia.Mobile.Droid.Renderers.Controls
{
	public class FabRecycleCollectionViewRenderer : Xamarin.Forms.Platform.Android.AppCompat.ViewRenderer<FabRecycleCollectionView, SwipeRefreshLayout>,
		SwipeRefreshLayout.IOnRefreshListener, INaviteRecycleCollectionView
	{
		private SwipeRefreshLayout _swipeRefreshLayout;
		private ARecyclerView _recyclerView;
		private GridSpacingItemDecoration _itemDecoration;
		private RecycleCollectionViewScrollListener _scrollListener;
		private LinearSnapHelper _snapHelper;
		private GeneralRecyclerAdapter _gridAdapter;
		private FabRecycleCollectionView _element;
		private ARecyclerView.LayoutManager _layoutManager;
		private Context _context;
		private IEnumerable _oldItemSource;
		private bool _isAttached;
		private bool _isDisposed;
		private bool _created;

		public FabRecycleCollectionViewRenderer(
			IntPtr intPtr,
			JniHandleOwnership handleOwnership)
		{
		}

		public FabRecycleCollectionViewRenderer(Context context) : base(context)
		{
			_context = context;
		}

		protected override void OnElementChanged(ElementChangedEventArgs<FabRecycleCollectionView> args)
		{
			base.OnElementChanged(args);

			// A repeat element change is skipped once the control exists and the renderer is
			// disposed or detached. The very first call always gets through and creates the
			// control.
			if (_isDisposed || !_isAttached)
			{
				if (_created)
				{
					return;
				}
			}

			if (Control == null)
			{
				CreateControl();
			}

			// _element still holds the previous element here, so this detaches the handler from
			// the element being replaced.
			if (args.OldElement != null)
			{
				_element.PropertyChanged -= OnElementPropertyChanged;
			}

			if (args.NewElement != null)
			{
				_element = args.NewElement;
				_element.PropertyChanged += OnElementPropertyChanged;
				_element.RegistrateNaviteRecycleCollectionView(this);
				CofigureControl();

				CheckIsRefreshingAnimation();
				// A synthetic ItemsSource change is raised after configuration. It returns early
				// if the view is not attached yet, and in that case the adapter comes only from
				// CofigureControl.
				OnElementPropertyChanged(
					_element,
					new PropertyChangedEventArgs(FabRecycleCollectionView.ItemsSourceProperty.PropertyName));
			}
		}

		protected override void OnAttachedToWindow()
		{
			base.OnAttachedToWindow();
			_isAttached = true;
			UpdateAdapteAttachedField();
		}

		protected override void OnDetachedFromWindow()
		{
			base.OnDetachedFromWindow();
			_isAttached = false;
			UpdateAdapteAttachedField();
		}

		protected override SwipeRefreshLayout CreateNativeControl()
		{
			return new SwipeRefreshLayout(_context);
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			if (_isDisposed)
			{
				return;
			}

			_isDisposed = true;
			_recyclerView?.Dispose();
			_recyclerView = null;
			_gridAdapter?.Dispose();
			_gridAdapter = null;
			_layoutManager?.Dispose();
			_layoutManager = null;
			_swipeRefreshLayout?.Dispose();
			_swipeRefreshLayout = null;
			_itemDecoration?.Dispose();
			_itemDecoration = null;
			_element?.Dispose();
			_element = null;
			_oldItemSource = null;
			_isAttached = false;
			_context = null;
		}

		private void OnElementPropertyChanged(object sender, PropertyChangedEventArgs args)
		{
			if (_isDisposed || !_isAttached)
			{
				return;
			}

			if (args.PropertyName == "ItemsSource" || args.PropertyName == "Bound")
			{
				// The adapter is rebuilt when no source has been seen yet or when the items differ
				// from the last source. An equal sequence only records the new reference and
				// redraws.
				if (_oldItemSource == null || !_element.ItemsSource.IsSequenceEqual(_oldItemSource))
				{
					ConfigureAndAttachAdapter();
				}

				_oldItemSource = _element.ItemsSource;
				_recyclerView.Invalidate();
			}
			else if (args.PropertyName == FabRecycleCollectionView.IsRefreshingProperty.PropertyName)
			{
				CheckIsRefreshingAnimation();
			}
			else if (args.PropertyName == FabRecycleCollectionView.ContentPaddingProperty.PropertyName)
			{
				_recyclerView.InvalidateItemDecorations();
			}
			else if (args.PropertyName == FabRecycleCollectionView.HeaderHeightProperty.PropertyName)
			{
				_recyclerView.Invalidate();
			}
		}

		public void ScrollToTop(bool animate = true)
		{
			_layoutManager?.SmoothScrollToPosition(_recyclerView, null, 0);
		}

		public void ScrollTo(double dy)
		{
			// dy is in Forms units and is converted to pixels before scrolling, so 10 units at
			// density 3 scroll by 30 px.
			_recyclerView.SmoothScrollBy(0, (int) Context.ToPixels(dy), new EmptyInterpolator());
		}

		private void CreateControl()
		{
			_swipeRefreshLayout = CreateNativeControl();
			_swipeRefreshLayout.LayoutParameters = new ViewGroup.LayoutParams(
				ViewGroup.LayoutParams.MatchParent,
				ViewGroup.LayoutParams.MatchParent);
			SetNativeControl(_swipeRefreshLayout);
			_swipeRefreshLayout.SetOnRefreshListener(this);
			_swipeRefreshLayout.Refreshing = false;
			_recyclerView = new ARecyclerView(_context);
			_swipeRefreshLayout.AddView(
				_recyclerView,
				new ViewGroup.LayoutParams(
					ViewGroup.LayoutParams.MatchParent,
					ViewGroup.LayoutParams.MatchParent));
			// AfterDescendants lets the list take focus only when none of its item views want it.
			_recyclerView.DescendantFocusability = DescendantFocusability.AfterDescendants;
			_created = true;
		}

		private void CofigureControl()
		{
			ConfigureAndAttachLayoutManager();
			ConfigureAndAttachAdapter();

			_recyclerView.HasFixedSize = true;
			_recyclerView.NestedScrollingEnabled = true;

			// The old snap helper is detached every time, and a new one is attached only for
			// horizontal lists, so switching to vertical leaves no snapping behind.
			_snapHelper?.AttachToRecyclerView(null);
			_snapHelper = null;
			if (_element.IsHorizontal)
			{
				_snapHelper = new LinearSnapHelper();
				_snapHelper.AttachToRecyclerView(_recyclerView);
			}

			_swipeRefreshLayout.Enabled = _element.IsPullToRefreshEnabled;
		}

		private void ConfigureAndAttachAdapter()
		{
			if (_element.ItemsSource == null)
				return;

			// FabItemSelector templates get the specialised adapter and every other template gets
			// the general one. A null ItemsSource leaves the current adapter in place.
			var adapter = _element.ItemTemplate is FabItemSelector
				? new FabRecycleCollectionAdapter(_element, _recyclerView)
				: new GeneralRecyclerAdapter(_element, _recyclerView);

			// The new adapter is swapped in before the old one is disposed, so the recycler never
			// points at a disposed adapter. It also gets the current attached state.
			_recyclerView.SwapAdapter(adapter, false);
			_gridAdapter?.Dispose();
			_gridAdapter = adapter;
			_gridAdapter.NotifyDataSetChanged();
			UpdateAdapteAttachedField();
		}

		private void ConfigureAndAttachLayoutManager()
		{
			// GridLayoutManager needs at least one span, so a SpanCount of 0 or below becomes 1.
			var spanCount = Math.Max(1, _element.SpanCount);
			_layoutManager = new GridLayoutManager(_context, spanCount,
				_element.IsHorizontal ? GridLayoutManager.Horizontal : GridLayoutManager.Vertical, false);
			_recyclerView.SetLayoutManager(_layoutManager);

			// The previous decoration and scroll listener are removed before new ones are added,
			// so reconfiguring does not double the spacing or the scroll events.
			if (_itemDecoration != null)
			{
				_recyclerView.RemoveItemDecoration(_itemDecoration);
			}

			if (_scrollListener != null)
			{
				_recyclerView.RemoveOnScrollListener(_scrollListener);
			}

			_itemDecoration = new GridSpacingItemDecoration(_element, _context);
			_recyclerView.AddItemDecoration(_itemDecoration);
			_scrollListener = new RecycleCollectionViewScrollListener(_element, _layoutManager);
			_recyclerView.AddOnScrollListener(_scrollListener);
		}

		private void UpdateAdapteAttachedField()
		{
			if (_gridAdapter != null)
			{
				_gridAdapter.IsAttachedToWindow = _isAttached;
			}
		}

		private bool CanMoveHolder(RecyclerView.ViewHolder viewHolder)
		{
			return false;
		}

		/// <summary>
		/// The method waits 1.5 s before copying IsRefreshing to the spinner, so a command that
		/// ends the refresh quickly still shows the animation briefly. Disposal is checked again
		/// after the wait because the renderer may be torn down meanwhile, and a missing element
		/// turns the spinner off.
		/// </summary>
		private async void CheckIsRefreshingAnimation()
		{
			if (_isDisposed)
			{
				return;
			}

			await Task.Delay(TimeSpan.FromSeconds(1.5));
			if (_isDisposed)
			{
				return;
			}

			_swipeRefreshLayout.Refreshing = _element?.IsRefreshing ?? false;
		}

		#region SwipeRefreshLayout.IOnRefreshListener

		void SwipeRefreshLayout.IOnRefreshListener.OnRefresh()
		{
			// The command is executed with a null parameter and only when the element is not
			// already refreshing, so repeated pulls do not start overlapping refreshes.
			if (!_element.IsRefreshing)
			{
				if (_element?.PullToRefreshCommand?.CanExecute(null) == true)
				{
					_element.PullToRefreshCommand.Execute(null);
				}
			}

			CheckIsRefreshingAnimation();
		}

		#endregion SwipeRefreshLayout.IOnRefreshListener

		public double GetVerticalScrollOffset()
		{
			// The offset is returned in Forms units rather than pixels.
			return Context.FromPixels(_recyclerView.ComputeVerticalScrollOffset());
		}

		#region INaviteRecycleCollectionView

		void INaviteRecycleCollectionView.ScrollToTop(bool animate)
		{
			if (!_isDisposed)
			{
				_recyclerView.SmoothScrollToPosition(0);
			}
		}

		void INaviteRecycleCollectionView.ScrollTo(double dy, bool animated)
		{
		}

		#endregion INaviteRecycleCollectionView
	}

	internal class EmptyInterpolator : BaseInterpolator
	{
		/// <summary>
		/// This returns 0 for every input fraction.
		/// </summary>
		public override float GetInterpolation(float input)
		{
			return 0f;
		}
	}

	/// <summary>
	/// Relays native scroll steps to the element as unit deltas, closes the keyboard when
	/// configured, and reports the last visible position for load-more. It expects a
	/// GridLayoutManager, which the renderer always passes.
	/// </summary>
	internal class RecycleCollectionViewScrollListener : ARecyclerView.OnScrollListener
	{
		private readonly FabRecycleCollectionView _element;
		private readonly GridLayoutManager _layoutManager;

		internal RecycleCollectionViewScrollListener(
			FabRecycleCollectionView fabRecycleCollection,
			ARecyclerView.LayoutManager layoutManager)
		{
			_element = fabRecycleCollection;
			_layoutManager = layoutManager as GridLayoutManager;
		}

		public override void OnScrolled(ARecyclerView recyclerView, int dx, int dy)
		{
			base.OnScrolled(recyclerView, dx, dy);

			var context = recyclerView.Context;
			// Zero movement and a recycler without a context are ignored, so the element gets no
			// empty scroll or load-more calls.
			if (dy == 0 && dx == 0 || context == null)
			{
				return;
			}

			var scrollX = context.FromPixels(dx);
			var scrollY = context.FromPixels(dy);
			_element.SendScrolling(new Point(scrollX, scrollY));

			if (_element.HideKeyboardWhenScrolling && !_element.IsRefreshing)
			{
				FabHelper.CloseKeyboard();
			}

			_element.SendLoadMore(_layoutManager.FindLastVisibleItemPosition());
		}
	}
}
