/*
 * A Forms-side view that holds a platform grid's settings and bindable state and turns that grid's
 * callbacks into events. The platform grid registers itself through RegistrateNaviteGridView, and
 * ScrollToTop is passed on to it; before registration the call does nothing. The platform side
 * calls RaiseOnStartScroll, RaiseOnStopScroll, RaiseOnScroll and InvokeItemSelectedEvent, which
 * raise the matching events, and OnLoadMore, which runs LoadMoreCommand. CurrentPage raises
 * _CurrentPageChanged only when its value actually changes.
 */
using System;
using System.Collections;
using System.Windows.Input;
using Xamarin.Forms;

namespace Sybenia.Mobile.Core.Controls
{
    /// <summary>
    /// A list (MaxItemsPerRow 1) or grid of cells made from ItemTemplate, with an optional header and footer, pull to
    /// refresh, loading more near the end and paging. Sizes are in Forms units.
    /// </summary>
    public class FabGridView : View
    {
        /// <summary>
        /// Only ItemsSource, IsRefreshing, IsPullToRefreshEnabled, Header and Footer are bindable.
        /// The other settings are plain properties, so changing them raises no property change.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(FabGridView));

        /// <summary>
        /// TwoWay, so a value set on the view itself is also written back to the bound source.
        /// </summary>
        public static readonly BindableProperty IsRefreshingProperty = BindableProperty.Create(nameof(IsRefreshing), typeof(bool), typeof(FabGridView), false, BindingMode.TwoWay);

        public static readonly BindableProperty IsPullToRefreshEnabledProperty = BindableProperty.Create(nameof(IsPullToRefreshEnabled), typeof(bool), typeof(FabGridView), false);

        public static readonly BindableProperty HeaderProperty = BindableProperty.Create(nameof(Header), typeof(VisualElement), typeof(FabGridView));

        public static readonly BindableProperty FooterProperty = BindableProperty.Create(nameof(Footer), typeof(VisualElement), typeof(FabGridView));

        /// <summary>
        /// Null until RegistrateNaviteGridView is called; calls made through it use ?. and are
        /// skipped until then.
        /// </summary>
        INaviteGridView native;
        /// <summary>
        /// Backing field for CurrentPage; it starts at 0, and that first page raises no
        /// _CurrentPageChanged.
        /// </summary>
        int currentPage;

        public event EventHandler<object> ItemSelected;

        public event EventHandler StartScroll;

        public event EventHandler StopScroll;

        /// <summary>
        /// The drag distance (dy) and the grid's scroll offset.
        /// </summary>
        public event EventHandler<(double Dy, int Offset)> Scroll;

        /// <summary>
        /// Raised only from CurrentPage's setter, with the new page number.
        /// </summary>
        public event EventHandler<int> _CurrentPageChanged;

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public DataTemplate ItemTemplate { get; set; }

        public VisualElement Header
        {
            get => (VisualElement)GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        public VisualElement Footer
        {
            get => (VisualElement)GetValue(FooterProperty);
            set => SetValue(FooterProperty, value);
        }

        /// <summary>
        /// The first item is shown as the header, made from ItemTemplate at the item size.
        /// </summary>
        public bool UseFirstItemAsHeader { get; set; }

        public bool IsRefreshing
        {
            get => (bool)GetValue(IsRefreshingProperty);
            set => SetValue(IsRefreshingProperty, value);
        }

        public bool IsPullToRefreshEnabled
        {
            get => (bool)GetValue(IsPullToRefreshEnabledProperty);
            set => SetValue(IsPullToRefreshEnabledProperty, value);
        }

        public ICommand PullToRefreshCommand { get; set; }

        /// <summary>
        /// Run when the user scrolls within _RowLeftsToLoadMore rows of the end; _IsLoading is true until its owner
        /// sets it back.
        /// </summary>
        public ICommand LoadMoreCommand { get; set; }

        public bool IsScrollEnabled { get; set; } = true;

        public bool IsHorizontal { get; set; }

        public bool PagingEnabled { get; set; }

        public bool _AutoSnap { get; set; }

        public bool IsFixedItemSize { get; set; }

        public bool SelectFirst { get; set; }

        public bool CenterAsFilledRow { get; set; }

        public bool IsContentCentered { get; set; }

        /// <summary>
        /// 1 (the default) makes a list; more a grid of that many columns (rows when horizontal).
        /// </summary>
        public int MaxItemsPerRow { get; set; } = 1;

        public double ItemWidth { get; set; }

        public double ItemHeight { get; set; }

        public double ItemSize { get; set; }

        public double ColumnSpacing { get; set; }

        public double RowSpacing { get; set; }

        public double ContentPaddingLeft { get; set; }

        public double ContentPaddingTop { get; set; }

        public double ContentPaddingRight { get; set; }

        public double ContentPaddingBottom { get; set; }

        public double SectionPaddingTop { get; set; }

        public double SectionPaddingBottom { get; set; }

        public int CurrentPage
        {
            get => currentPage;
            set
            {
                // Setting the same page again is silent: going from 2 to 2 raises nothing, while
                // going from 2 to 3 raises the event with 3.
                if (currentPage != value)
                {
                    currentPage = value;
                    _CurrentPageChanged?.Invoke(this, value);
                }
            }
        }

        public int MaxPages { get; set; }

        /// <summary>
        /// Set to true by OnLoadMore just before the command runs; nothing in this class sets it
        /// back to false.
        /// </summary>
        public bool _IsLoading { get; set; }

        public int _RowLeftsToLoadMore { get; set; } = 2;

        /// <summary>
        /// A later call replaces the earlier grid, so only the last one registered receives
        /// ScrollToTop.
        /// </summary>
        public void RegistrateNaviteGridView(INaviteGridView naviteGridView)
        {
            native = naviteGridView;
        }

        public void ScrollToTop(bool animate = true)
        {
            native?.ScrollToTop(animate);
        }

        public void RaiseOnStartScroll()
        {
            StartScroll?.Invoke(this, EventArgs.Empty);
        }

        public void RaiseOnStopScroll()
        {
            StopScroll?.Invoke(this, EventArgs.Empty);
        }

        public void RaiseOnScroll(double dy, int offset)
        {
            // Packs both values into one tuple, so a handler reads them as e.Dy and e.Offset.
            Scroll?.Invoke(this, (dy, offset));
        }

        public void OnLoadMore()
        {
            // The command runs only if it is set and CanExecute(null) returns true; a null command
            // makes the comparison false. This method checks CanExecute but not _IsLoading.
            if (LoadMoreCommand?.CanExecute(null) == true)
            {
                // _IsLoading is set before Execute, so it is already true while the command runs.
                _IsLoading = true;
                LoadMoreCommand.Execute(null);
            }
        }

        public void InvokeItemSelectedEvent(object sender, object item)
        {
            // The sender given by the caller, not this view, becomes the event's sender.
            ItemSelected?.Invoke(sender, item);
        }
    }
}
