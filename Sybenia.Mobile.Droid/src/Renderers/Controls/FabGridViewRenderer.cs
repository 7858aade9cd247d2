/*
 * Renders a FabGridView on Android as a RecyclerView inside a SwipeRefreshLayout. MaxItemsPerRow
 * picks a linear or grid layout, and scroll, pagination and optional snap helpers are attached to
 * it. The adapter builds cells through GetCell and reads the header and footer renderers through
 * delegates, so it always sees the current ones. The item source is turned into a list, its first
 * item is dropped when it serves as the header, and that list goes to the adapter. Collection
 * changes rebuild the list and notify the adapter with indices shifted past an explicit header.
 * Item decorations and span count are recomputed in UpdatePadding whenever the size changes.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Android.Animation;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Sybenia.Mobile.Core.Controls;
using Sybenia.Mobile.Core.Helpers;
using Sybenia.Mobile.Droid.Native.Controls.GridView;
using Android.Support.V4.Widget;
using System.Threading.Tasks;
using Sybenia.Mobile.Core.Xaml.Extensions;
using X.Forms.Core.Framework;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
[assembly: ExportRenderer(typeof(FabGridView), typeof(Sybenia.Mobile.Droid.Renderers.Controls.FabGridViewRenderer))]

namespace Sybenia.Mobile.Droid.Renderers.Controls
{
    public class FabGridViewRenderer : Xamarin.Forms.Platform.Android.ViewRenderer<FabGridView, SwipeRefreshLayout>,
        SwipeRefreshLayout.IOnRefreshListener, INaviteGridView
    {
        /// <summary>
        /// Readonly and fixed to Portrait, so any configuration change whose orientation is not
        /// portrait rebuilds the native views, even if the previous configuration was already
        /// landscape.
        /// </summary>
        readonly Android.Content.Res.Orientation _orientation = Android.Content.Res.Orientation.Portrait;

        /// <summary>
        /// Created only when PagingEnabled is set and null otherwise, which is why every call on it
        /// is null-conditional.
        /// </summary>
        private GridViewScrollPaginationListener paginationListener;

        private SwipeRefreshLayout swipeRefreshLayout;

        private FabRecyclerView _recyclerView;
        private RecyclerView.LayoutManager _layoutManager;
        private FabRecyclerViewAdapter _adapter;
        private RecyclerView.ItemDecoration _paddingDecoration;
        /// <summary>
        /// The source whose CollectionChanged this renderer last subscribed to. It is kept so
        /// unsubscribing hits that same object after Element.ItemsSource has moved on.
        /// </summary>
        private IEnumerable _itemsSource;

        /// <summary>
        /// Y of the last Down event and an offset that each Down resets to 0. A Move reports Y plus
        /// the offset minus the start: down at 400 and move to 250 gives -150.
        /// </summary>
        float _startEventY = 0;
        float _heightChange = 0;
        
        /// <summary>
        /// Replaced or reused by UpdateHeaderOrFooter. The adapter reads these only through
        /// GetHeader and GetNativeFooter, so it picks up a replacement without being rebuilt.
        /// </summary>
        protected IVisualElementRenderer _headerRenderer;
        protected IVisualElementRenderer _footerRenderer;
        Android.Content.Context _context;

        public FabGridViewRenderer(Context context) : base(context)
        {
            _context = context;
        }

        protected override void OnConfigurationChanged(Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            if (newConfig.Orientation != _orientation)
            {
                // Passing the same element as old and new runs the full creation path again: new
                // swipe layout, recycler, layout manager and adapter.
                OnElementChanged(new Xamarin.Forms.Platform.Android.ElementChangedEventArgs<FabGridView>(this.Element, this.Element));
            }
        }

        protected override void OnElementChanged(ElementChangedEventArgs<FabGridView> args)
        {
            base.OnElementChanged(args);

            if (args.NewElement != null)
            {
                // Must come first: it creates swipeRefreshLayout, which the next lines register as
                // the native control and configure.
                CreateRecyclerView();

                // Gives the element a reference to this renderer through INaviteGridView.
                Element.RegistrateNaviteGridView(this);

                base.SetNativeControl(swipeRefreshLayout);
                swipeRefreshLayout.Enabled = Element.IsPullToRefreshEnabled;
                // Subscribes to the current source and replaces the adapter that
                // CreateRecyclerView already built.
                RefreshItems();
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == FabGridView.IsRefreshingProperty.PropertyName)
            {
                UpdateIsRefreshing();
            }

            if (e.PropertyName == nameof(FabGridView.ItemsSource))
            {
                RefreshItems();
            }

            if (e.PropertyName == nameof(FabGridView.IsScrollEnabled))
            {
                Device.BeginInvokeOnMainThread(() => _recyclerView.Enabled = Element.IsScrollEnabled);
            }

            if (e.PropertyName == nameof(FabGridView.ItemSize))
            {
                // The layout properties below only invalidate. Span count and decorations are
                // recomputed in UpdatePadding, which runs at creation and on each size change.
                this.Invalidate();
            }

            if (e.PropertyName == nameof(FabGridView.IsContentCentered))
            {
                this.Invalidate();
            }

            if (e.PropertyName == nameof(FabGridView.ContentPaddingLeft))
            {
                this.Invalidate();
            }

            if (e.PropertyName == nameof(FabGridView.ContentPaddingTop))
            {
                this.Invalidate();
            }

            if (e.PropertyName == nameof(FabGridView.ContentPaddingBottom))
            {
                this.Invalidate();
            }

            if (e.PropertyName == nameof(FabGridView.CenterAsFilledRow))
            {
                this.Invalidate();
            }

            if (e.PropertyName == nameof(FabGridView.ContentPaddingRight))
            {
                this.Invalidate();
            }

            if (e.PropertyName == nameof(FabGridView.SectionPaddingBottom))
            {
                this.Invalidate();
            }

            if (e.PropertyName == nameof(FabGridView.MaxItemsPerRow))
            {
                this.Invalidate();
            }

            if (e.PropertyName == nameof(FabGridView.SectionPaddingTop))
            {
                this.Invalidate();
            }

            if (e.PropertyName == FabGridView.IsPullToRefreshEnabledProperty.PropertyName)
            {
                // Turning pull-to-refresh off also clears a spinner that is showing.
                swipeRefreshLayout.Enabled = Element.IsPullToRefreshEnabled;
                if (!swipeRefreshLayout.Enabled)
                {
                    swipeRefreshLayout.Refreshing = false;
                }
            }
            
            // A Header or Footer set to null is skipped here, so the existing renderer is kept.
            if (e.PropertyName == FabGridView.HeaderProperty.PropertyName && Element.Header != null)
            {
                UpdateHeaderOrFooter(Element.Header, ref _headerRenderer);
            }

            if (e.PropertyName == FabGridView.FooterProperty.PropertyName && Element.Footer != null)
            {
                UpdateHeaderOrFooter(Element.Footer, ref _footerRenderer);
            }

            if (e.PropertyName == VisualElement.WidthProperty.PropertyName || e.PropertyName == VisualElement.HeightProperty.PropertyName)
            {
                // Skips the page recalculation until both dimensions are positive.
                if (Element.Bounds.Width > 0 && Element.Bounds.Height > 0)
                {
                    paginationListener?.CalculateCurrentPage(false);
                }
            }
        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);

            try
            {
                // Runs first so the decorations and span count match the new width before the
                // header is measured.
                UpdatePadding();

                if (Element.UseFirstItemAsHeader && Element.Header == null)
                {
                    // With UseFirstItemAsHeader and no header yet, a cell is built from the
                    // template for the source's first item and its View becomes the Header. The
                    // HeaderProperty branch of OnElementPropertyChanged then renders it.
                    Element.Header =
                        (VisualElement) GetCell(Element.ItemTemplate, Element.ItemsSource.ElementAt(0), Element).View;
                }
                else if (Element.Header != null)
                {
                    UpdateHeaderOrFooter(Element.Header, ref _headerRenderer);
                }

                if (Element.Footer != null)
                {
                    UpdateHeaderOrFooter(Element.Footer, ref _footerRenderer);
                }
            }
            catch (Exception)
            {
                // Any exception here is swallowed and logged with a fixed text that carries none
                // of the exception's details, so a size change never throws out of this method.
                Logger.DebugLogAsync(string.Format("{0}.{1}: {2}", nameof(FabGridViewRenderer), nameof(OnSizeChanged), "Message"));
            }
        }

        /// <summary>
        /// The base class is disposed before the recycler is torn down, so Element may already be
        /// null here; the recycler lets go of the source it subscribed to.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            DestroyRecyclerview();
        }
        
        public void ScrollToTop(bool animate = true)
        {
            // Scrolls only when the list is not already at the top, and always scrolls smoothly,
            // through the layout manager, to position 0.
            if (_recyclerView.GetVerticalScrollOffset() > 0)
            {
                _layoutManager?.SmoothScrollToPosition(_recyclerView, null, 0);
            }
        }

        /// <summary>
        /// Called by the SwipeRefreshLayout on a pull, because CreateRecyclerView registers this
        /// renderer as its listener.
        /// </summary>
        public void OnRefresh()
        {
            if (!Element.IsRefreshing)
            {
                // The command runs only if no refresh is already in progress and the command
                // allows it.
                if (Element?.PullToRefreshCommand?.CanExecute(null) == true)
                {
                    Element.PullToRefreshCommand.Execute(null);
                }
            }

            // Runs in every case, so a spinner left on by a command that never sets IsRefreshing
            // is cleared after the delay.
            CheckIsRefreshingAnimation();
        }

        private void CreateRecyclerView()
        {

            swipeRefreshLayout = new SwipeRefreshLayout(Context);

            // Keeps the spinner off until UpdateIsRefreshing or a pull turns it on.
            swipeRefreshLayout.SetOnRefreshListener(this);
            swipeRefreshLayout.Refreshing = false;

            _recyclerView = new FabRecyclerView(Android.App.Application.Context);
            _recyclerView.Touch += OnRecyclerViewTouched;

            // MaxItemsPerRow of 1 gives a plain list. Any other value, including -1, uses a grid
            // of at least one span, whose span a vertical grid later sets in UpdateGridLayout.
            if (Element.MaxItemsPerRow == 1)
            {
                _layoutManager = new LinearLayoutManager(Context, Element.IsHorizontal ? (int) Android.Widget.Orientation.Horizontal : (int) Android.Widget.Orientation.Vertical, false);
            }
            else
            {
                _layoutManager = new GridLayoutManager(Context, System.Math.Max(1, (int) Element.MaxItemsPerRow), Element.IsHorizontal ? (int) Android.Widget.Orientation.Horizontal : (int) Android.Widget.Orientation.Vertical, false);
            }

            // Always attached, while the pagination listener and snap helper below depend on the
            // element's settings.
            GridViewScrollListener gridViewScrollListener = new GridViewScrollListener(Element, _recyclerView, _layoutManager);
            _recyclerView.AddOnScrollListener(gridViewScrollListener);

            if (Element.PagingEnabled)
            {
                paginationListener = new GridViewScrollPaginationListener(Element, _recyclerView, _layoutManager);
                _recyclerView.AddOnScrollListener(paginationListener);

                if (Element._AutoSnap)
                {
                    // Snapping needs paging as well as _AutoSnap. Its offset is ContentPaddingLeft
                    // scaled by Lay.Dencity and truncated to int.
                    new Native.Controls.GridView.FabSnapHelper((int)(Element.ContentPaddingLeft * Lay.Dencity),_context).AttachToRecyclerView(_recyclerView);
                }
            }

            // The adapter is built before the layout manager is set, and CreateAdapter also
            // assigns it to the recycler.
            CreateAdapter();
            _recyclerView.SetLayoutManager(_layoutManager);
            // A null item animator turns off RecyclerView's add, remove and change animations.
            _recyclerView.SetItemAnimator(null);
            _recyclerView.HorizontalScrollBarEnabled = false;
            _recyclerView.VerticalScrollBarEnabled = false;

            // GridLayoutManager derives from LinearLayoutManager, so these settings apply to both
            // layouts.
            if (_layoutManager is LinearLayoutManager manager)
            {
                manager.MeasurementCacheEnabled = true;
                manager.InitialPrefetchItemCount = 30;
            }

            if (_layoutManager is GridLayoutManager gridLayoutManager)
            {
                // The lookup is built with the span count at this moment, and UpdateGridLayout
                // builds a new one each time it changes the count.
                var gridSpanSizeLookup = new GridSpanSizeLookup(_adapter, gridLayoutManager.SpanCount)
                    {
                        SpanIndexCacheEnabled = true
                    };
                
                gridLayoutManager.SetSpanSizeLookup(gridSpanSizeLookup);
            }
            
            _recyclerView.HasFixedSize = Element.IsFixedItemSize;
            _recyclerView.DrawingCacheEnabled = true;
            _recyclerView.DrawingCacheQuality = DrawingCacheQuality.High;

            if (Element.Header != null)
            {
                // With a header, up to 30 recycled views of the type the adapter reports as
                // current are kept in the pool.
                _recyclerView.GetRecycledViewPool().SetMaxRecycledViews(_adapter.GetCurrentItemType(), 30);
            }

            _recyclerView.NestedScrollingEnabled = true;

            // The recycler is the swipe layout's only child, and the pull gesture acts on it.
            swipeRefreshLayout.AddView(_recyclerView);

            UpdatePadding();
        }

        /// <summary>
        /// Relies on CreateRecyclerView having run, because it uses _recyclerView and _adapter as
        /// they are.
        /// </summary>
        private void DestroyRecyclerview()
        {
            _recyclerView.Touch -= OnRecyclerViewTouched;

            // Unsubscribes from the stored source rather than Element.ItemsSource, which may be
            // gone by now.
            if (_itemsSource is INotifyCollectionChanged collectionChanged)
            {
                collectionChanged.CollectionChanged -= OnCollectionChanged;

            }

            _adapter.Dispose();
        }

        private void UpdateIsRefreshing()
        {
            if (swipeRefreshLayout == null)
            {
                return;
            }

            if (Element.IsRefreshing)
            {
                // The spinner is shown only for a vertical list, and a horizontal one leaves it
                // off while refreshing.
                swipeRefreshLayout.Refreshing = !Element.IsHorizontal;
            }
            else
            {
                swipeRefreshLayout.Refreshing = false;
                // Also schedules the delayed check, so the spinner stays off even if a refresh
                // turned it on again meanwhile.
                CheckIsRefreshingAnimation();
            }
        }

        /// <summary>
        /// An async void method: nothing awaits it, and it runs 1.5 seconds later on its own.
        /// </summary>
        private async void CheckIsRefreshingAnimation()
        {
            await Task.Delay(TimeSpan.FromSeconds(1.5));
            // Checks Element again because the renderer may have lost its element during the
            // delay.
            if (Element != null && !Element.IsRefreshing)
            {
                swipeRefreshLayout.Refreshing = false;
            }
        }
        
        private void UpdatePadding()
        {
            if (Element.IsHorizontal)
            {
                // The old decoration is removed before the new one is added, so repeated calls
                // don't stack spacing.
                if (_paddingDecoration != null)
                {
                    _recyclerView.RemoveItemDecoration(_paddingDecoration);
                }

                var itemsSource = Element.ItemsSource as ICollection;
                var itemCount = itemsSource == null ? 0 : itemsSource.Count;
                
                _paddingDecoration = new HorizontalSpacesItemDecoration(
                    (int)(Element.ColumnSpacing * Lay.Dencity),
                    (int)(Element.RowSpacing * Lay.Dencity),
                    (int)(Element.ContentPaddingLeft * Lay.Dencity), 
                    (int)(Element.ContentPaddingRight * Lay.Dencity),
                    Element.MaxItemsPerRow,
                    itemCount);
                
                // Top and bottom padding go onto the view as given, while spacings and side
                // paddings are scaled by Lay.Dencity.
                _recyclerView.SetPadding(0, (int)Element.ContentPaddingTop , 0, (int)Element.ContentPaddingBottom);
                
                // Runs only on API levels above 22.
                if ((int) Android.OS.Build.VERSION.SdkInt > 22)
                    _recyclerView.SetForegroundGravity(Android.Views.GravityFlags.Center);

                _recyclerView.AddItemDecoration(_paddingDecoration);
            }
            else
            {
                UpdateGridLayout();
            }
        }
        
        /// <summary>
        /// Works out items per row for a vertical list. Width 360, ItemWidth 100 and ColumnSpacing
        /// 10 give floor(360 / 110) = 3. Without CenterAsFilledRow and with two items, that becomes
        /// min(3, 2) = 2. Any MaxItemsPerRow other than -1 replaces the result. While the width is
        /// still 0, items stays 1.
        /// </summary>
        private void UpdateGridLayout()
        {
            var itemsSource = Element.ItemsSource as ICollection;
            var itemCount = itemsSource == null ? 0 : itemsSource.Count;

            int padding = 0;
            int items = 1;
            if (_layoutManager != null && Element.Width > 0)
            {
                var width = (float)Element.Width; 
                var itemsInRow = (int) System.Math.Floor(width / (Element.ItemWidth + Element.ColumnSpacing));
                items = Element.CenterAsFilledRow ?  itemsInRow : System.Math.Min(itemsInRow, itemCount);

                if (Element.MaxItemsPerRow != -1)
                {
                    items = Element.MaxItemsPerRow;
                }

                padding = (int) ((width - (Element.ContentPaddingLeft + Element.ContentPaddingRight) - (items * Element.ItemWidth + items * Element.ColumnSpacing)) / (items + 1));
                Logger.DebugLogAsync($@" width {_recyclerView.Width} items using {items} padding {padding} iwdith {Element.ItemWidth}");
            }

            if (_layoutManager is GridLayoutManager gridLayoutManager)
            {
                // The span count must be at least 1. The count is 0 when the width is narrower
                // than one item or the source is empty. The header fills a row of that count.
                gridLayoutManager.SpanCount = System.Math.Max(1, items);
                gridLayoutManager.SetSpanSizeLookup(new GridSpanSizeLookup(_adapter, gridLayoutManager.SpanCount) { SpanIndexCacheEnabled = true });
                
            }

            if (_paddingDecoration != null)
            {
                _recyclerView.RemoveItemDecoration(_paddingDecoration);
            }

            // Spacings are scaled by Lay.Dencity, content paddings are passed unscaled, and the
            // header flag lets the decoration treat the first position on its own.
            _paddingDecoration =  new SpacesItemDecoration(
                (int)(Element.ColumnSpacing * Lay.Dencity), 
                (int)(Element.RowSpacing * Lay.Dencity),
                (int)(Element.ContentPaddingLeft ),
                (int)(Element.ContentPaddingTop),
                (int)(Element.ContentPaddingRight),
                (int)(Element.ContentPaddingBottom),
                Element.MaxItemsPerRow, IsHasHeader());
            
            _recyclerView.AddItemDecoration(_paddingDecoration);
        }

        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            // When the element is disabled this is always false, so the renderer never intercepts;
            // otherwise the base class decides.
            return Element.IsEnabled && base.OnInterceptTouchEvent(ev);
        }

        private void OnRecyclerViewTouched(object sender, Android.Views.View.TouchEventArgs e)
        {
            MotionEvent ev = e.Event;

            // Masking drops the pointer-index bits, so multi-touch variants compare equal to the
            // plain actions.
            MotionEventActions action = ev.Action & MotionEventActions.Mask;
            switch (action)
            {
                case MotionEventActions.Down:
                    _startEventY = ev.GetY();
                    _heightChange = 0;
                    
                    Element.RaiseOnStartScroll();
                    break;
                
                case MotionEventActions.Move:
                    // Every Move also raises the start-scroll event, not only the Down that began
                    // the gesture.
                    Element.RaiseOnStartScroll();
                    
                    float accumulatedDy = ev.GetY() + _heightChange - _startEventY;
                    
                    Element.RaiseOnScroll(accumulatedDy, _recyclerView.GetVerticalScrollOffset());
                    
                    break;
            }
            
            // Left unhandled so the RecyclerView still scrolls normally. The events raised above
            // are only notifications.
            e.Handled = false;
        }

        private FastFabGridCell GetCell(DataTemplate dataTemplate, object context, VisualElement list)
        {
            // The selector case has to come first, because DataTemplateSelector is itself a
            // DataTemplate. Recursing resolves the selector to the template it picks.
            if (dataTemplate is DataTemplateSelector selector)
            {
                DataTemplate selectedTemplate = selector.SelectTemplate(context, list);
                return GetCell(selectedTemplate, context, list);
            }

            if (dataTemplate is DataTemplate template)
            {
                // Content that is not a FastFabGridCell yields null, and so does a null template,
                // which fails both type checks.
                FastFabGridCell cell = template.CreateContent() as FastFabGridCell;
                if (cell != null)
                {
                    cell.BindingContext = context;
                    // Parenting the cell to the element puts it in the element's visual tree
                    // before it is used.
                    cell.Parent = Element;
                }

                return cell;
            }

            return null;
        }
        
        private bool IsHasHeader()
        {
            // True for an explicit Header or for a first item used as the header, which either way
            // takes the adapter's first position.
            return Element.Header != null || Element.UseFirstItemAsHeader;
        }

        private IVisualElementRenderer GetHeader()
        {
            return _headerRenderer;
        }

        private IVisualElementRenderer GetNativeFooter()
        {
            return _footerRenderer;
        }
        
        void UpdateHeaderOrFooter(VisualElement headerOrFooter, ref IVisualElementRenderer elementRenderer)
        {
            if (elementRenderer != null)
            {
                // The existing renderer is kept only when the registrar maps the new element to
                // that renderer's type; otherwise it is disposed and a new one is created.
                var headerType = (elementRenderer as IReflectableType)?.GetTypeInfo().AsType() ?? elementRenderer.GetType();

                if (headerOrFooter == null || Registrar.Registered.GetHandlerTypeForObject(headerOrFooter) != headerType)
                {
                    elementRenderer.Dispose();
                    elementRenderer = null;
                }
            }

            if (headerOrFooter == null)
            {
                return;
            }

            if (elementRenderer != null)
            {
                // The renderer is passed by ref, so a replacement or reset updates the caller's
                // field directly.
                elementRenderer.SetElement(headerOrFooter);
            }
            else
            {
                elementRenderer = Platform.CreateRendererWithContext(headerOrFooter, Context);
            }

            Platform.SetRenderer(headerOrFooter, elementRenderer);

            // With UseFirstItemAsHeader the header and the footer are both measured at item size;
            // otherwise at the renderer's width with unbounded height.
            SizeRequest measure = headerOrFooter.Measure(
                    Element.UseFirstItemAsHeader ? Element.ItemWidth : Width,
                    Element.UseFirstItemAsHeader ? Element.ItemHeight : double.PositiveInfinity,
                    MeasureFlags.IncludeMargins);

            // Lays the view out at the origin with the size it requested.
            Xamarin.Forms.Layout.LayoutChildIntoBoundingRegion(headerOrFooter, new Rectangle(0, 0, measure.Request.Width, measure.Request.Height));
        }
        
        private void CreateAdapter()
        {
            // The header and footer flags are fixed when the adapter is built, so a later change
            // takes effect only through a new adapter, as in RefreshItems.
            _adapter = new FabRecyclerViewAdapter(
                _recyclerView, 
                GetCell,
                Element,
                Resources.DisplayMetrics,
                GetHeader, 
                GetNativeFooter,
                IsHasHeader(),
                Element.Footer != null)
            {
                HasStableIds = true
            };

            // The adapter gets the list from ToList, or an empty ArrayList when there is no
            // source, after SetItems has dropped a header item.
            SetItems(Element?.ItemsSource?.ToList() ?? new ArrayList());
            _recyclerView.SetAdapter(_adapter);
        }

        private void RefreshItems()
        {
            // Subscribing comes before the adapter is built, so changes to the new source reach
            // the handler from the start.
            SubscribeOnItemsChanged();
            CreateAdapter();
            _adapter.NotifyDataSetChanged();
            paginationListener?.CalculateCurrentPage(false);
        }
        
        /// <summary>
        /// Unsubscribes from the source subscribed last before subscribing to the current one, so
        /// the handler is attached at most once, and only to the current source.
        /// </summary>
        void SubscribeOnItemsChanged()
        {
            if (_itemsSource is INotifyCollectionChanged collectionChanged)
            {
                collectionChanged.CollectionChanged -= OnCollectionChanged;
            }

            _itemsSource = Element?.ItemsSource;
            if (_itemsSource is INotifyCollectionChanged xf)
            {
                xf.CollectionChanged += OnCollectionChanged;
            }
        }
        
        void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Each change rebuilds the adapter's entire list from the source first, so the
            // notifications below only tell the adapter what to redraw.
            var itemsSource = Element?.ItemsSource?.ToList() ?? new ArrayList();
            IList copy = itemsSource;
            
            SetItems(copy);
            paginationListener?.CalculateCurrentPage(false);
            // Example: with an explicit Header, removing one item at source index 2 notifies the
            // adapter at position 3.
            var shift = Element?.Header != null && !Element.UseFirstItemAsHeader ? 1 : 0;

            switch (e.Action)
            {
                // Add is treated like Reset, with a full refresh instead of insert notifications.
                // Any exception from it is logged with its stack trace and the event goes on.
                case NotifyCollectionChangedAction.Add:
                case NotifyCollectionChangedAction.Reset:
                    try
                    {
                        _adapter.NotifyDataSetChanged();
                            
                    }
                    catch (Exception exception)
                    {
                        Logger.DebugLogAsync($"{nameof(FabGridViewRenderer)}.{nameof(OnCollectionChanged)}. Exception: {exception.StackTrace}");
                    }
                    
                    break;
                case NotifyCollectionChangedAction.Remove:
                    // The indices come from the source collection. The adapter has the header at 0:
                    // with UseFirstItemAsHeader it is the source's first item, so they match; an
                    // explicit Header comes before the items, so they shift by one.
                    _adapter.NotifyItemRangeRemoved(e.OldStartingIndex + shift, e.OldItems.Count);
                    break;
                
                // Example: with an explicit Header, one item moving from index 4 to 1 is reported
                // as adapter position 5 to 2.
                case NotifyCollectionChangedAction.Move:
                    // Each moved item goes from its old index to its new one, shifted by the header.
                    for (var i = 0; i < e.NewItems.Count; i++)
                    {
                        if (Element != null)
                            _adapter.NotifyItemMoved(e.OldStartingIndex + i + shift, e.NewStartingIndex + i + shift);
                    }

                    break;

                case NotifyCollectionChangedAction.Replace:
                    // Uses the new starting index and count, shifted by the header like the other
                    // cases.
                    _adapter.NotifyItemRangeChanged(e.NewStartingIndex + shift, e.NewItems.Count);
                    break;
            }
        }

        /// <summary>
        /// An animated scroll goes smoothly to the position; otherwise the list jumps there at
        /// once.
        /// </summary>
        private void OnScrollTo(int position, bool animate)
        {
            if (animate)
            {
                _recyclerView.SmoothScrollToPosition(position);
            }
            else
            {
                _recyclerView.ScrollToPosition(position);
            }
        }
        
        private void SetItems(IList newCollection)
        {
            // Changes the list it is given: [A, B, C] reaches the adapter as [B, C], since A is
            // shown as the header. An empty or null list is passed on unchanged.
            if (Element != null && Element.UseFirstItemAsHeader && newCollection != null && newCollection.Count > 0)
            {
                newCollection.RemoveAt(0);
            }

            _adapter.Items = newCollection;
        }
    }
}
