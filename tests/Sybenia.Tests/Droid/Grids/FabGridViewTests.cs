using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Sybenia.Mobile.Core.Controls;
using Sybenia.Mobile.Droid.Native.Controls.GridView;
using Sybenia.Mobile.Droid.Renderers.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace Sybenia.Tests.Droid.Grids
{
    /// <summary>
    /// FabGridView through FabGridViewRenderer: cells of 170 x 100 (510 x 300 px), two a row unless a list.
    /// </summary>
    [Collection("XForms")]
    public class FabGridViewTests : GridTest
    {
        /// <summary>
        /// Template cell whose only job is to count how often it is told to release its resources.
        /// </summary>
        class Cell : FastFabGridCell
        {
            public Cell()
            {
                View = new BoxView();
            }

            /// <summary>
            /// Goes up by one on each ReleaseResources call, so a test can tell whether a cell
            /// scrolled off was released.
            /// </summary>
            public int Released { get; private set; }

            public override void ReleaseResources() => Released++;
        }

        /// <summary>
        /// Items(3) gives "item0", "item1", "item2", so an item's text also gives its index.
        /// </summary>
        static ObservableCollection<string> Items(int count) => new ObservableCollection<string>(Enumerable.Range(0, count).Select(i => "item" + i));

        /// <summary>
        /// A MaxItemsPerRow of 1 gives a single column and -1 gives no row limit, as the Theory
        /// below checks.
        /// </summary>
        static FabGridView Grid(ObservableCollection<string> items, int maxItemsPerRow = 2) =>
            new FabGridView { ItemsSource = items, ItemTemplate = new DataTemplate(typeof(Cell)), MaxItemsPerRow = maxItemsPerRow, ItemWidth = 170, ItemHeight = 100 };

        /// <summary>
        /// Returns null for a holder that is not a BaseRecyclerViewHolder or holds no Cell, such as
        /// a header or footer row.
        /// </summary>
        static Cell CellOf(RecyclerView.ViewHolder holder) => (holder as BaseRecyclerViewHolder)?.ViewHolderContainer.CurrentViewCell as Cell;

        /// <summary>
        /// Header and footer rows come out as null here, which is how the header tests tell them
        /// apart from items.
        /// </summary>
        static string Item(RecyclerView.ViewHolder holder) => CellOf(holder)?.BindingContext as string;

        static string[] Tops(RecyclerView list) => Shown(list, h => $"{h.ItemView.Left},{h.ItemView.Top}");

        /// <summary>
        /// Five items need three rows of two, or five rows of one, with rows 300 px apart.
        /// </summary>
        [Theory]
        [InlineData(2, typeof(GridLayoutManager), "0,0 540,0 0,300 540,300 0,600")]
        [InlineData(1, typeof(LinearLayoutManager), "0,0 0,300 0,600 0,900 0,1200")]
        [InlineData(-1, typeof(GridLayoutManager), "0,0 540,0 0,300 540,300 0,600")]
        public void ItsItemsBecomeCellsOfItsTemplateInRowsOfMaxItemsPerRow(int maxItemsPerRow, System.Type layout, string places)
        {
            var grid = Grid(Items(5), maxItemsPerRow);
            var list = ListIn(Show<FabGridViewRenderer>(grid).View);

            Assert.IsType(layout, list.GetLayoutManager());
            Assert.Equal(grid.ItemsSource.Cast<string>(), Shown(list, Item));
            // With two columns the second one starts at 540 px, half of the 1080 px width.
            Assert.Equal(places, string.Join(" ", Tops(list)));
        }

        [Fact]
        public void AHorizontalGridWithNoRowLimitShowsItsItemsInARow()
        {
            var grid = Grid(Items(5), -1);
            grid.IsHorizontal = true;
            var list = ListIn(Show<FabGridViewRenderer>(grid).View);

            // With no limit the three items shown sit in one row, 510 px (one cell) apart.
            Assert.Equal("0,0 510,0 1020,0", string.Join(" ", Tops(list)));
        }

        /// <summary>A source that counts the handlers listening to its changes.</summary>
        class Source : ObservableCollection<string>
        {
            public Source(IEnumerable<string> items) : base(items)
            {
            }

            /// <summary>
            /// Goes up on each add and down on each remove of a handler, so zero means the source
            /// no longer holds any handler.
            /// </summary>
            public int Listeners { get; private set; }

            /// <summary>
            /// Overriding the event is what lets Listeners see the renderer subscribe and
            /// unsubscribe.
            /// </summary>
            public override event NotifyCollectionChangedEventHandler CollectionChanged
            {
                add { Listeners++; base.CollectionChanged += value; }
                remove { Listeners--; base.CollectionChanged -= value; }
            }
        }

        [Fact]
        public void AReplacedSourceAndTheSourceOfADisposedGridAreLetGo()
        {
            var old = new Source(Items(5));
            var grid = Grid(old, 1);
            var renderer = Show<FabGridViewRenderer>(grid);
            var list = ListIn(renderer.View);
            var next = new Source(Items(3).Select(item => "new " + item));

            // Replacing the source must unsubscribe from the old one before the next line changes
            // it.
            grid.ItemsSource = next;
            old.RemoveAt(0);
            // The old source has no handler left and the new one has exactly one, so the renderer
            // listens once.
            Assert.Equal((0, 1), (old.Listeners, next.Listeners));
            Assert.Equal(next, Shown(list, Item));

            // Disposing the renderer must also let go of whatever source it is showing at that
            // moment.
            renderer.Dispose();
            Assert.Equal(0, next.Listeners);
        }

        [Fact]
        public void AHeaderAndFooterSurroundTheItems_OrTheFirstItemIsTheHeader()
        {
            var grid = Grid(Items(4));
            grid.Header = new BoxView { HeightRequest = 60 };
            grid.Footer = new BoxView { HeightRequest = 40 };
            var list = ListIn(Show<FabGridViewRenderer>(grid).View);

            var holders = Shown(list, h => h);
            Assert.Same(holders[0].ItemView, Platform.GetRenderer(grid.Header).View.Parent);
            Assert.Same(holders[5].ItemView, Platform.GetRenderer(grid.Footer).View.Parent);
            Assert.Equal(new[] { null, "item0", "item1", "item2", "item3", null }, Shown(list, Item));
            // The 60-unit header is 180 px high, so the item rows start at 180 and the footer sits
            // at 180 + 2 x 300 = 780.
            Assert.Equal("0,0 0,180 540,180 0,480 540,480 0,780", string.Join(" ", Tops(list)));

            // With no row limit (-1), the header fills a row of the span count the width gives.
            grid = Grid(Items(4), -1);
            grid.Header = new BoxView { HeightRequest = 60 };
            list = ListIn(Show<FabGridViewRenderer>(grid).View);
            // There is no footer here, so only five positions are listed.
            Assert.Equal("0,0 0,180 540,180 0,480 540,480", string.Join(" ", Tops(list)));

            grid = Grid(Items(4));
            // The first item moves into the header and the list shows one item fewer, with a null
            // for the header row.
            grid.UseFirstItemAsHeader = true;
            list = ListIn(Show<FabGridViewRenderer>(grid).View);

            Assert.Equal("item0", grid.Header.BindingContext);
            Assert.Equal(new[] { null, "item1", "item2", "item3" }, Shown(list, Item));
        }
    
        [Fact]
        public void TappingACellSelectsItAloneAndRaisesItsItem_SelectFirstSelectsTheFirst()
        {
            var grid = Grid(Items(4));
            grid.SelectFirst = true;
            var selected = new System.Collections.Generic.List<object>();
            grid.ItemSelected += (sender, item) => selected.Add(item);
            var list = ListIn(Show<FabGridViewRenderer>(grid).View);
            // SelectFirst selects the cell of item0 as soon as the list is shown.
            Assert.Equal(new[] { true, false, false, false }, Shown(list, h => CellOf(h).IsSelected));

            // (800, 450) is in the right column and the second row, which holds item3; (250, 150)
            // is item0.
            Tap(800, 450);
            Tap(250, 150);

            // After the two taps only item0 is still selected, so each tap clears the one selected
            // before.
            Assert.Equal(new[] { "item3", "item0" }, selected);
            Assert.Equal(new[] { true, false, false, false }, Shown(list, h => CellOf(h).IsSelected));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void AddingRemovingMovingReplacingAndClearingItemsUpdatesTheCells(bool header)
        {
            var items = Items(5);
            var grid = Grid(items, 1);
            grid.Header = header ? new BoxView { HeightRequest = 60 } : null;
            var list = ListIn(Show<FabGridViewRenderer>(grid).View);
            // The header row, when there is one, is skipped so the cells can be compared with the
            // items one by one.
            string[] Cells() => Shown(list, Item).Skip(header ? 1 : 0).ToArray();

            items.Add("item5");
            Assert.Equal(items, Cells());
            items.RemoveAt(1);
            Assert.Equal(items, Cells());

            // Each change in this test is checked on its own, so a failure points to the kind of
            // change that broke.
            items.Move(0, 2);
            Assert.Equal(items, Cells());

            items[3] = "new";
            Assert.Equal(items, Cells());

            items.Clear();
            Assert.Empty(Cells());
        }

        [Fact]
        public void ScrollingNearTheEndLoadsMore_CellsScrolledOffAreReleased_ScrollToTopGoesBack()
        {
            var loads = 0;
            var grid = Grid(Items(20), 1);
            grid.LoadMoreCommand = new Command(() => loads++);
            var list = ListIn(Show<FabGridViewRenderer>(grid).View);
            // Kept from before the drag, so the test can check that this cell is released once it
            // scrolls off.
            var first = CellOf(list.FindViewHolderForAdapterPosition(0));

            // Each drag moves 1800 px up over 20 rows of 300 px, which is 6000 px of content.
            Drag(540, 1900, 540, 100);
            Assert.Equal((0, 1), (loads, first.Released));
            Drag(540, 1900, 540, 100);
            Drag(540, 1900, 540, 100);

            // Only one load is requested across the drags, and the grid is still marked as loading
            // afterwards.
            Assert.Equal(1, loads);
            Assert.True(grid._IsLoading);
            Assert.Equal("item19", Shown(list, Item).Last());

            grid.ScrollToTop();
            Assert.Equal((0, "item0"), (list.ComputeVerticalScrollOffset(), Shown(list, Item)[0]));

            // The same counter goes on counting, so the 2 below means this two-column grid loaded
            // once, after a single drag.
            grid = Grid(Items(20));
            grid.LoadMoreCommand = new Command(() => loads++);
            Show<FabGridViewRenderer>(grid);
            Drag(540, 1900, 540, 100);
            Assert.Equal(2, loads);
        }

        [Fact]
        public void APagedHorizontalGridTurnsAPagePerDrag()
        {
            var grid = Grid(Items(14));
            (grid.IsHorizontal, grid.PagingEnabled, grid.ItemWidth) = (true, true, 120);
            var list = ListIn(Show<FabGridViewRenderer>(grid).View);

            // Cells of 120 units are 360 px wide, giving three columns of two rows: six items to a
            // page, so 14 items make three pages.
            Drag(900, 150, 300, 150);

            // One 600 px drag moves exactly one page, to item6 through item11.
            Assert.Equal((1, 3), (grid.CurrentPage, grid.MaxPages));
            Assert.Equal(new[] { "item6", "item7", "item8", "item9", "item10", "item11" }, Shown(list, Item));

            Drag(900, 150, 300, 150);
            Assert.Equal(2, grid.CurrentPage);
        }

        [Fact]
        public async System.Threading.Tasks.Task PullingDownAtTheTopRunsPullToRefreshCommand_TheSpinnerStopsWithRefreshing()
        {
            var runs = 0;
            var grid = Grid(Items(20), 1);
            grid.IsPullToRefreshEnabled = true;
            grid.PullToRefreshCommand = new Command(() => runs++);
            // The grid's control is a SwipeRefreshLayout, and its Refreshing state is what the
            // rest of the test reads.
            var refresh = Assert.IsType<SwipeRefreshLayout>(Show<FabGridViewRenderer>(grid).Control);

            Drag(540, 300, 540, 1000);
            Assert.Equal(1, runs);
            Assert.True(refresh.Refreshing);

            // Not set refreshing by the command, the spinner stops after 1.5 s.
            for (var wait = 0; wait < 40 && refresh.Refreshing; wait++)
            {
                // Polls for up to 4 s, well beyond the 1.5 s stop.
                await System.Threading.Tasks.Task.Delay(100);
            }

            Assert.False(refresh.Refreshing);

            // IsRefreshing set on the grid drives the spinner in both directions.
            grid.IsRefreshing = true;
            Assert.True(refresh.Refreshing);
            grid.IsRefreshing = false;
            Assert.False(refresh.Refreshing);

            // Scrolled down, a pull scrolls back; disabled, nothing refreshes.
            Drag(540, 1900, 540, 1000);
            // The first drag scrolls down. The next pull only scrolls back and refreshes nothing,
            // and the last one comes after refreshing is turned off.
            Drag(540, 300, 540, 1000);
            grid.IsPullToRefreshEnabled = false;
            Drag(540, 300, 540, 1000);
            // The command ran only once, for the first pull.
            Assert.Equal((1, false), (runs, refresh.Refreshing));
        }
    }
}
