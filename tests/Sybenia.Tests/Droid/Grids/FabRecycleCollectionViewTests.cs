/*
 * Tests FabRecycleCollectionView as its renderer shows it on a RecyclerView: cell layout after a
 * header, per-item templates from a selector, tap selection, load-more and pull-to-refresh, and
 * updates from collection changes. Each test builds the view with Collection, shows it full-window
 * through GridTest.Show, and finds the RecyclerView with ListIn. It then reads the holders on
 * screen with Shown, using the small helpers to get each holder's cell, bound item or pixel
 * bounds. Touches go through the activity's window with Tap and Drag, so every coordinate is in
 * screen pixels.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Sybenia.Mobile.Core.Controls;
using Sybenia.Mobile.Droid.Native.Controls.GridView;
using Sybenia.Mobile.Droid.Renderers.Controls;
using Xamarin.Forms;
using Xunit;

namespace Sybenia.Tests.Droid.Grids
{
    /// <summary>
    /// FabRecycleCollectionView through FabRecycleCollectionViewRenderer: two columns, spacing 10 and padding 5 (30 and
    /// 15 px), cells 50 high (150 px). The renderer's spinner check runs 1.5 s on, so the tests return a Task (xunit
    /// waits for such async voids after a void test).
    /// </summary>
    [Collection("XForms")]
    public class FabRecycleCollectionViewTests : GridTest
    {
        /// <summary>
        /// Items are "item0" up to "item" plus count minus 1. The observable collection lets later
        /// adds, removes and moves reach the adapter.
        /// </summary>
        static ObservableCollection<string> Items(int count) => new ObservableCollection<string>(Enumerable.Range(0, count).Select(i => "item" + i));

        static FabRecycleCollectionView Collection(IEnumerable items) => new FabRecycleCollectionView
        {
            ItemsSource = items,
            ItemTemplate = new DataTemplate(() => new FastFabGridCell { View = new BoxView { HeightRequest = 50 } }),
            SpanCount = 2,
            ColumnSpacing = 10,
            RowSpacing = 10,
            ContentPadding = new Thickness(5),
        };

        /// <summary>
        /// Returns null for any holder that is not an ItemViewHolder or whose cell is not a
        /// FastFabGridCell. That is why Item gives null for the header row.
        /// </summary>
        static FastFabGridCell CellOf(RecyclerView.ViewHolder holder) => (holder as ItemViewHolder)?.Container.ViewCell as FastFabGridCell;

        static object Item(RecyclerView.ViewHolder holder) => CellOf(holder)?.BindingContext;

        /// <summary>
        /// Bounds are the item view's edges in pixels, relative to the RecyclerView.
        /// </summary>
        static string Bounds(RecyclerView.ViewHolder holder) => $"{holder.ItemView.Left},{holder.ItemView.Top},{holder.ItemView.Right},{holder.ItemView.Bottom}";

        [Fact]
        public Task ItsItemsBecomeCellsInSpanCountColumns_SpacedAndPadded_AfterAHeaderFromHeaderTemplate()
        {
            var view = Collection(Items(6));
            view.HeaderTemplate = new DataTemplate(() => new BoxView { HeightRequest = 40 });
            view.HeaderHeight = 40;
            var list = ListIn(Show<FabRecycleCollectionViewRenderer>(view).View);

            var header = Assert.IsType<ItemViewHolder>(list.FindViewHolderForAdapterPosition(0));
            Assert.True(header.IsHeader);
            Assert.IsType<BoxView>(header.Container.XFView);
            Assert.Equal(new object[] { null, "item0", "item1", "item2", "item3", "item4", "item5" }, Shown(list, Item));
            // By these bounds the header fills the left half of the first row and is 120 px high.
            // item0 sits beside it at x 570, after the 540 px header plus 30 px spacing, and item1
            // opens the next row at the 15 px padding. Cells are 150 px high, for example 165 −
            // 15.
            Assert.Equal("0,0,540,120 570,15,1065,165 15,180,510,330", string.Join(" ", Shown(list, Bounds).Take(3)));
            return Task.CompletedTask;
        }

        class Selector : FabItemSelector
        {
            /// <summary>
            /// Even-length strings get type 2 and odd-length ones type 3. Heights are type times 10
            /// units, so 20 or 30 units, which are 60 or 90 px.
            /// </summary>
            public override int TypeForContext(object item) => ((string)item).Length % 2 == 0 ? 2 : 3;

            public override double HeightForType(int viewType) => viewType * 10;

            protected override DataTemplate TemplateForType(int viewType) => viewType == 2 ? Short : Long;

            public static readonly DataTemplate Short = new DataTemplate(() => new FastFabGridCell { View = new BoxView() });

            public static readonly DataTemplate Long = new DataTemplate(() => new FastFabGridCell { View = new ContentView() });
        }

        [Fact]
        public Task AFabItemSelectorGivesEachItemItsTypesTemplateAndHeight()
        {
            var view = Collection(new[] { "ab", "abc", "abcd" });
            view.ItemTemplate = new Selector();
            var list = ListIn(Show<FabRecycleCollectionViewRenderer>(view).View);

            Assert.Equal(new object[] { "ab", "abc", "abcd" }, Shown(list, Item));
            // "ab" and "abcd" have even lengths and get the Short BoxView cell at 60 px, while
            // "abc" gets the Long ContentView cell at 90 px.
            Assert.Equal(new[] { "BoxView 60", "ContentView 90", "BoxView 60" }, Shown(list, h => $"{CellOf(h).View.GetType().Name} {h.ItemView.Height}"));
            return Task.CompletedTask;
        }

        [Fact]
        public Task TappingACellSelectsItAloneAndRaisesItsItem()
        {
            var view = Collection(Items(4));
            var selected = new List<object>();
            view.ItemSelected += (sender, item) => selected.Add(item);
            var list = ListIn(Show<FabRecycleCollectionViewRenderer>(view).View);

            // Without a header, item0 is the left cell of the first row and item3 the right cell
            // of the second. The second tap must also clear item0's selection, so only item3 ends
            // up selected.
            Tap(300, 100);
            Tap(800, 300);

            Assert.Equal(new[] { "item0", "item3" }, selected);
            Assert.Equal(new[] { false, false, false, true }, Shown(list, h => CellOf(h).IsSelected));
            return Task.CompletedTask;
        }

        [Fact]
        public Task ScrollingNearTheEndLoadsMoreOnce_PullingDownAtTheTopRefreshes()
        {
            var (loads, refreshes) = (0, 0);
            var view = Collection(Items(60));
            view.LoadMoreCommand = new Command(() => loads++);
            view.IsPullToRefreshEnabled = true;
            view.PullToRefreshCommand = new Command(() => refreshes++);
            var renderer = Show<FabRecycleCollectionViewRenderer>(view);

            // One drag of 1800 px upward does not reach the load-more point of the 60 items. After
            // three drags exactly one load has happened, so going on scrolling near the end does
            // not fire the command again.
            Drag(540, 1900, 540, 100);
            Assert.Equal(0, loads);
            Drag(540, 1900, 540, 100);
            Drag(540, 1900, 540, 100);
            Assert.Equal(1, loads);

            view.ScrollToTop();
            // A 700 px pull down, once the list is back at the top, runs the refresh command. The
            // renderer's SwipeRefreshLayout is then left in its refreshing state.
            Drag(540, 300, 540, 1000);
            Assert.Equal(1, refreshes);
            Assert.True(((SwipeRefreshLayout)renderer.Control).Refreshing);
            return Task.CompletedTask;
        }

        /// <summary>Moves several items at once, as a collection may (ObservableCollection moves one).</summary>
        class MovingList : ObservableCollection<string>
        {
            public MovingList(IEnumerable<string> items)
                : base(items)
            {
            }

            /// <summary>
            /// Takes the two items at from, removes them from the inner Items list and inserts them
            /// at to. Editing the inner list raises no per-item events, so one Move event carries
            /// both items. CheckReentrancy comes first, so a handler still inside a change cannot
            /// start this one.
            /// </summary>
            public void MoveTwo(int from, int to)
            {
                var moved = this.Skip(from).Take(2).ToList();
                CheckReentrancy();
                foreach (var item in moved)
                {
                    Items.Remove(item);
                }

                for (var i = 0; i < 2; i++)
                {
                    Items.Insert(to + i, moved[i]);
                }

                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Move, moved, to, from));
            }
        }

        /// <summary>
        /// Only range-changed notifications are recorded. The observer is registered after the
        /// first layout, so initial binding does not show up here.
        /// </summary>
        class Changes : RecyclerView.AdapterDataObserver
        {
            public readonly List<(int, int)> Changed = new List<(int, int)>();

            public override void OnItemRangeChanged(int positionStart, int itemCount) => Changed.Add((positionStart, itemCount));
        }

        [Fact]
        public Task AddingRemovingAndMovingItemsUpdatesTheCells_AMoveOfSeveralChangesJustTheItemsItCovers()
        {
            var items = new MovingList(Items(8));
            var list = ListIn(Show<FabRecycleCollectionViewRenderer>(Collection(items)).View);
            var changes = new Changes();
            list.GetAdapter().RegisterAdapterDataObserver(changes);

            items.Add("new");
            items.RemoveAt(0);
            items.Move(0, 1);
            Assert.Equal(items, Shown(list, Item));

            // The list is now item2, item1, item3, item4, item5, item6, item7, new. Moving item3
            // and item4 from 2 to 4 gives item2, item1, item5, item6, item3, item4, item7, new.
            // Positions 2 through 5 change, which is start 2 and count 4.
            items.MoveTwo(2, 4);
            Assert.Equal(items, Shown(list, Item));
            // Single also shows that the add, remove and one-item move above raised no
            // range-changed notification.
            Assert.Equal((2, 4), Assert.Single(changes.Changed));
            return Task.CompletedTask;
        }
    }
}
