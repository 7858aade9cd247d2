/*
 * Renders GroupPhotoCollectionView as a RecyclerView laid out by SpannedGridLayoutManager, with
 * the first item spanning 2 by 2 and the rest 1 by 1. The element's settings build the layout
 * manager and a GridAdapter. A new ItemTouchHelper is attached with every new adapter, so
 * non-empty photo cells can be dragged. Each drag reports its positions back to the element
 * through ICollectionReorderedListener before the adapter moves its list. Attach and detach events
 * are mirrored into the adapter's IsAttachedToWindow flag, and element and property changes
 * arriving while detached are dropped.
 */
using System;
using System.Collections;
using System.ComponentModel;
using Android.Content;
using Android.Content.Res;
using Android.Support.V7.Widget;
using Android.Graphics;
using Android.Support.V7.Widget.Helper;
using Android.Views;
using Sybenia.Mobile.Core.Helpers;
using Sybenia.Mobile.Core.Pages.HomeProfileEdit.View;
using Sybenia.Mobile.Droid.Native.Controls.GridView.DragAndSwipe;
using Sybenia.Mobile.Droid.Natives.GridView;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Math = Java.Lang.Math;
[assembly: ExportRenderer(typeof(GroupPhotoCollectionView), typeof(Sybenia.Mobile.Droid.Renderers.Pages.HomeProfileEdit.View.GroupPhotoCollectionRenderer))]


namespace Sybenia.Mobile.Droid.Renderers.Pages.HomeProfileEdit.View
{
    public sealed class GroupPhotoCollectionRenderer : Xamarin.Forms.Platform.Android.AppCompat.ViewRenderer<GroupPhotoCollectionView, RecyclerView>, ICollectionReorderedListener
    {
        /// <summary>
        /// Spacing in Forms units. It is multiplied by Lay.Coef before being passed to the adapter.
        /// </summary>
        private const double ITEM_SPACING = 15;
        
        private ItemTouchHelper _itemTouchHelper;
        private ItemTouchHelper.Callback _simpleCallback;
        private RecyclerView _recyclerView;
        private GridAdapter _gridAdapter;
        private GroupPhotoCollectionView _element;
        private SpannedGridLayoutManager _layoutManager;
        private Context _context;
        /// <summary>
        /// The ItemsSource seen at the last property change. It is used to skip rebuilding the
        /// adapter when an equal sequence is assigned again.
        /// </summary>
        private IEnumerable _oldItemSource;
        private bool _isDisposed;
        /// <summary>
        /// Starts true, so the element set before the first attach builds the grid; while
        /// detached, element and property changes are ignored.
        /// </summary>
        private bool _isAttached = true;


        public GroupPhotoCollectionRenderer(Context context) : base(context)
        {
            _context = context;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<GroupPhotoCollectionView> args)
        {
            base.OnElementChanged(args);

            if (_isDisposed || !_isAttached)
            {
                return;
            }
            

            // The RecyclerView is created only once per renderer; later element changes reuse it.
            if (Control == null)
            {
                _recyclerView = CreateNativeControl();
                SetNativeControl(_recyclerView);
            }

            if (args.OldElement != null)
            {
                // _element still holds the previous element here, so this unsubscribes the old one
                // before the field is replaced.
                _element.PropertyChanged -= OnElementPropertyChanged;
            }

            if (args.NewElement != null)
            {
                _element = args.NewElement;
                _element.PropertyChanged += OnElementPropertyChanged;
                CofigureControl();
            }
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            _isAttached = true;
            // Binding resumes only from this point on; views created while detached were left
            // unbound.
            UpdateAdapteAttachedField();
        }

        protected override void OnDetachedFromWindow()
        {
            base.OnDetachedFromWindow();
            _isAttached = false;
            UpdateAdapteAttachedField();
        }

        protected override RecyclerView CreateNativeControl()
        {
            return new RecyclerView(_context);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // Later calls return early, so fields are released only once even if Dispose runs
            // repeatedly.
            if (_isDisposed)
            {
                return;
            }

            _isDisposed = true;

            _recyclerView?.Dispose();
            _recyclerView = null;

            _itemTouchHelper?.Dispose();
            _itemTouchHelper = null;

            _simpleCallback?.Dispose();
            _simpleCallback = null;

            _gridAdapter?.Dispose();
            _gridAdapter = null;

            _layoutManager?.Dispose();
            _layoutManager = null;

            _element = null;
            _oldItemSource = null;
            _isAttached = false;
            _context = null;
        }

        private void CofigureControl()
        {
            // The layout manager is set before the adapter. With a null ItemsSource the grid gets
            // a layout manager but no adapter and no drag support.
            ConfigureAndAttachLayoutManager();
            ConfigureAndAttachAdapter();

            _recyclerView.HasFixedSize = false;
            _recyclerView.NestedScrollingEnabled = false;
        }

        private void ConfigureAndAttachAdapter()
        {
            if (_element.ItemsSource == null)
            {
                return;
            }

            GridAdapter adapter = new GridAdapter(_context, _element.ItemTemplate, _element.ItemsSource, _recyclerView, ITEM_SPACING * Core.Xaml.Extensions.Lay.Coef);
            // The true argument makes RecyclerView remove and recycle the views of the previous
            // adapter instead of reusing them.
            _recyclerView.SwapAdapter(adapter, true);
            _gridAdapter = adapter;
            _gridAdapter.NotifyDataSetChanged();
            // The new adapter starts with the renderer's current attach state, so binding follows
            // the window state at once.
            UpdateAdapteAttachedField();
            ConfigureAndAttachTouchHelper();
        }

        private void ConfigureAndAttachTouchHelper()
        {
            // The previous helper is detached first so only one helper handles drags on this
            // RecyclerView.
            _itemTouchHelper?.AttachToRecyclerView(null);
            // The callback ties drags to this renderer as the reorder listener and to the current
            // adapter, so it must be rebuilt with each new adapter.
            _simpleCallback = new ItemTouchHelperCallback(this, _gridAdapter, CanMoveHolder);
            _itemTouchHelper = new ItemTouchHelper(_simpleCallback);
            _itemTouchHelper.AttachToRecyclerView(_recyclerView);
        }

        private void ConfigureAndAttachLayoutManager()
        {
            _layoutManager = new SpannedGridLayoutManager(new GridSpanLookup(GetSpanInfoAtPosition), _element.MaxItemsPerRow);
            _recyclerView.SetLayoutManager(_layoutManager);
        }

        private void UpdateAdapteAttachedField()
        {
            if (_gridAdapter != null)
            {
                _gridAdapter.IsAttachedToWindow = _isAttached;
            }
        }

        private void OnElementPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            if (_isDisposed || !_isAttached)
            {
                return;
            }

            if (args.PropertyName == nameof(GroupPhotoCollectionView.ItemsSource))
            {
                // The first change after construction always rebuilds because _oldItemSource
                // starts null. After that, only a sequence that differs from the last one
                // rebuilds.
                if (_oldItemSource == null || !_element.ItemsSource.IsSequenceEqual(_oldItemSource))
                {
                    ConfigureAndAttachAdapter();
                }
                _oldItemSource = _element.ItemsSource;
            }
        }

        private bool CanMoveHolder(RecyclerView.ViewHolder viewHolder)
        {
            // Only EViewHolder rows holding a non-empty GroupPhotoCell can be dragged; every other
            // holder gets zero movement flags.
            if (viewHolder is EViewHolder holder && holder.AViewContainer.XFCell is GroupPhotoCell cell)
            {
                return !cell.IsEmpty();
            }

            return false;
        }

        private SpannedGridLayoutManager.SpanInfo GetSpanInfoAtPosition(int position)
        {
            if (position == 0)
            {
                // The first position takes a 2 by 2 block and every other position a single cell.
                return new SpannedGridLayoutManager.SpanInfo(2, 2);
            }

            return new SpannedGridLayoutManager.SpanInfo(1, 1);
        }

        void ICollectionReorderedListener.OnReorderCollection(int fromPosition, int toPosition)
        {
            // Forwards the drag positions to the element; the callback calls this before the
            // adapter moves its own list.
            _element.OnReorderCollection(fromPosition, toPosition);
        }
    }
}
