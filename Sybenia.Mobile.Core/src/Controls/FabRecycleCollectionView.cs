using System;
using System.Collections;
using System.Windows.Input;
using Sybenia.Mobile.Core.Helpers;
using Xamarin.Forms;

namespace Sybenia.Mobile.Core.Controls
{
    /// <summary>
    /// A grid of SpanCount columns (rows when horizontal) of items made from ItemTemplate or a FabItemSelector, with
    /// an optional header (HeaderTemplate, HeaderHeight high), spacing, padding, pull to refresh and loading more.
    /// </summary>
    public class FabRecycleCollectionView : View
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(FabRecycleCollectionView));

        public static readonly BindableProperty IsRefreshingProperty = BindableProperty.Create(nameof(IsRefreshing), typeof(bool), typeof(FabRecycleCollectionView), false, BindingMode.TwoWay);

        public static readonly BindableProperty ContentPaddingProperty = BindableProperty.Create(nameof(ContentPadding), typeof(Thickness), typeof(FabRecycleCollectionView), default(Thickness));

        public static readonly BindableProperty HeaderHeightProperty = BindableProperty.Create(nameof(HeaderHeight), typeof(double?), typeof(FabRecycleCollectionView));

        INaviteRecycleCollectionView native;
        int loadedMoreAt = -1;

        public event EventHandler<object> ItemSelected;

        /// <summary>
        /// The distance scrolled, in Forms units.
        /// </summary>
        public event EventHandler<Point> Scrolling;

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public DataTemplate ItemTemplate { get; set; }

        public DataTemplate HeaderTemplate { get; set; }

        public double? HeaderHeight
        {
            get => (double?)GetValue(HeaderHeightProperty);
            set => SetValue(HeaderHeightProperty, value);
        }

        public int SpanCount { get; set; } = 1;

        public double ColumnSpacing { get; set; }

        public double RowSpacing { get; set; }

        public Thickness ContentPadding
        {
            get => (Thickness)GetValue(ContentPaddingProperty);
            set => SetValue(ContentPaddingProperty, value);
        }

        public bool IsHorizontal { get; set; }

        public bool IsRefreshing
        {
            get => (bool)GetValue(IsRefreshingProperty);
            set => SetValue(IsRefreshingProperty, value);
        }

        public bool IsPullToRefreshEnabled { get; set; }

        public bool HideKeyboardWhenScrolling { get; set; }

        public ICommand PullToRefreshCommand { get; set; }

        /// <summary>
        /// Run once per items count, when the last visible position comes within RemainingItemsThreshold of the end.
        /// </summary>
        public ICommand LoadMoreCommand { get; set; }

        public int RemainingItemsThreshold { get; set; } = 2;

        public void RegistrateNaviteRecycleCollectionView(INaviteRecycleCollectionView naviteCollectionView)
        {
            native = naviteCollectionView;
        }

        public void ScrollToTop(bool animate = true)
        {
            native?.ScrollToTop(animate);
        }

        public void SendItemSelected(object item)
        {
            ItemSelected?.Invoke(this, item);
        }

        public void SendScrolling(Point scrolled)
        {
            Scrolling?.Invoke(this, scrolled);
        }

        /// <summary>
        /// lastVisiblePos is the grid's position, which counts a header.
        /// </summary>
        public void SendLoadMore(int lastVisiblePos)
        {
            var count = ItemsSource?.Count() ?? 0;
            var headerCount = HeaderTemplate != null && HeaderHeight > 0 ? 1 : 0;
            if (count == loadedMoreAt || lastVisiblePos - headerCount < count - 1 - RemainingItemsThreshold)
            {
                return;
            }

            if (LoadMoreCommand?.CanExecute(null) == true)
            {
                loadedMoreAt = count;
                LoadMoreCommand.Execute(null);
            }
        }

        /// <summary>
        /// The renderer is gone: the view forgets it.
        /// </summary>
        public void Dispose()
        {
            native = null;
        }
    }
}
