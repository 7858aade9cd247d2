/*
 * Checks that the Android carousel renderer keeps its ViewPager and the Carousel element's
 * CurrentPosition in step in both directions, and that it reports page creation, page removal,
 * drag progress and position changes. NewCarousel subscribes to all four carousel events and
 * writes each one as a short string into the shared `told` list. Each test then creates the
 * renderer through the platform and drives it by setting element properties or by sending touch
 * sequences with Drag. The assertions compare `told` with an exact sequence, so event order is
 * part of what is tested, and `told` is cleared before each step that is checked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Support.V4.View;
using Android.Views;
using Sybenia.Mobile.Core.Controls;
using Sybenia.Mobile.Droid;
using Sybenia.Mobile.Droid.Renderers.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace Sybenia.Tests.Droid.Renderers
{
    /// <summary>
    /// A carousel of 360 x 200 on the stand-in screen (density 3): its pager is 1080 px wide; drags are touches on it.
    /// </summary>
    [Collection("XForms")]
    public class CarouselTests
    {
        readonly MainActivity activity = new MainActivity();
        /// <summary>
        /// Event log in order of arrival: "+pos:item" for a page created, "-pos" for a page
        /// destroyed, "Direction N%" for a drag step and "at pos" for a position change.
        /// </summary>
        readonly List<string> told = new List<string>();

        public CarouselTests()
        {
            // Forms.Init has to run before Platform.CreateRendererWithContext can build any
            // renderer.
            Forms.Init(activity, null);
        }

        Carousel NewCarousel(params string[] items)
        {
            var carousel = new Carousel
            {
                ItemsSource = items,
                ItemTemplate = new DataTemplate(() => new Label()),
                ItemsWidth = 360,
                ItemsHeight = 200,
            };
            // The created child's BindingContext is its item, so "+1:b" means that page 1 shows
            // the item "b".
            carousel.TemplatedViewCreated += (s, child) => told.Add($"+{child.Position}:{child.View.BindingContext}");
            carousel.TemplatedViewDestroyed += (s, position) => told.Add($"-{position}");
            carousel.Scrolled += (s, e) => told.Add($"{e.Direction} {e.Percent}%");
            carousel.PositionChanged += (s, position) => told.Add($"at {position}");
            // Gives the element its 360 x 200 bounds so that the renderer has a width to page
            // across: 360 × 3 = 1080 px.
            carousel.Layout(new Rectangle(0, 0, 360, 200));
            return carousel;
        }

        /// <summary>
        /// The pager is looked up by its resource id inside the renderer's native control, not
        /// taken as the control itself.
        /// </summary>
        static ViewPager Pager(CarouselRenderer renderer) => renderer.Control.FindViewById<ViewPager>(Resource.Id.viewPager1);

        static void Drag(Android.Views.View view, params float[] xs)
        {
            for (var i = 0; i < xs.Length; i++)
            {
                // The first x is sent as Down, the last as Up and any between as Move, so (100,
                // 400, 800, 800) gives Down 100, Move 400, Move 800, Up 800. A single value sends
                // only a Down.
                var action = i == 0 ? MotionEventActions.Down : i == xs.Length - 1 ? MotionEventActions.Up : MotionEventActions.Move;
                // All events use y 300 and are 100 ms apart, with the down time fixed at 0.
                view.DispatchTouchEvent(MotionEvent.Obtain(0, i * 100, action, xs[i], 300, MetaKeyStates.None));
            }
        }

        [Fact]
        public void PagesFollowThePositionBothWaysADragTellsHowFarAndWhichWay()
        {
            var carousel = NewCarousel("a", "b", "c");
            var renderer = Assert.IsType<CarouselRenderer>(Platform.CreateRendererWithContext(carousel, activity));
            renderer.UpdateLayout();
            var pager = Pager(renderer);
            // The first layout creates only page 0 and its neighbour, page 1, before position 0 is
            // reported.
            Assert.Equal(new[] { "+0:a", "+1:b", "at 0" }, told);
            Assert.Equal(2, pager.ChildCount);

            told.Clear();
            carousel.CurrentPosition = 2;
            Assert.Equal(2, pager.CurrentItem);
            // Jumping to 2 destroys page 0, which is no longer next to the current page, and
            // creates page 2. Page 1 stays because it is a neighbour of 2.
            Assert.Equal(new[] { "-0", "+2:c", "at 2" }, told);
            // The kept page 1 sits one full pager width (1080 px) left of page 2, which starts at
            // 0.
            Assert.Equal(new[] { -1080, 0 }, Enumerable.Range(0, 2).Select(i => pager.GetChildAt(i).Left));

            // Dragged right by 300, then 700 px of 1080: the page back shows 27%, then 64%; let go, the pager turns to it.
            told.Clear();
            Drag(renderer, 100, 400, 800, 800);
            // The percent is truncated: 300 / 1080 = 27.8 is reported as 27 and 700 / 1080 = 64.8
            // as 64. Page 0 is created as the new neighbour before position 1 is reported.
            Assert.Equal(new[] { "Back 27%", "Back 64%", "+0:a", "at 1" }, told);
            Assert.Equal((1, 1), (pager.CurrentItem, carousel.CurrentPosition));

            // A new source shows the same position in it.
            carousel.ItemsSource = new[] { "x", "y", "z" };
            // The pager index stays at 1 after the items are swapped.
            Assert.Equal(1, pager.CurrentItem);

            // Out of range, or the page shown: nothing turns.
            told.Clear();
            // 7 lies beyond the three items, and ScrollTo(1) targets the page already shown, so
            // neither call may raise any event.
            carousel.CurrentPosition = 7;
            carousel.ScrollTo(1);
            Assert.Empty(told);
            Assert.Equal(1, pager.CurrentItem);

            // A source too short for the position: the carousel is at the page the pager shows, and a drag left goes forward.
            carousel.CurrentPosition = 2;
            carousel.ItemsSource = new[] { "p", "q" };
            // Position 2 does not exist among two items, so the element follows the pager back to
            // page 0.
            Assert.Equal((0, 0), (pager.CurrentItem, carousel.CurrentPosition));
            told.Clear();
            Drag(renderer, 800, 500, 100, 100);
            // Page creation and removal entries are filtered out. Only the drag steps and the
            // position change are checked, and they carry the same 27% and 64% as the backward
            // drag.
            Assert.Equal(new[] { "Forward 27%", "Forward 64%", "at 1" }, told.Where(t => !t.StartsWith("+") && !t.StartsWith("-")));
        }

        [Fact]
        public void ANewItemsSourceMakesNewPagesTheSameItemsAgainDoNot()
        {
            var carousel = NewCarousel("a", "b");
            var renderer = Assert.IsType<CarouselRenderer>(Platform.CreateRendererWithContext(carousel, activity));
            var adapter = Pager(renderer).Adapter;

            carousel.ItemsSource = new[] { "x" };
            var rebuilt = Pager(renderer).Adapter;
            // This is a second array with equal items, so the adapter is kept. The next assertions
            // check that the items are compared by content and not by reference.
            carousel.ItemsSource = new[] { "x" };

            Assert.NotSame(adapter, rebuilt);
            Assert.Same(rebuilt, Pager(renderer).Adapter);
            // No layout is run here, yet pages are still made. Both old pages are destroyed before
            // the new one is created, and the repeated source adds no entries.
            Assert.Equal(new[] { "+0:a", "+1:b", "at 0", "-0", "-1", "+0:x", "at 0" }, told);
        }

        [Fact]
        public void ARendererGivenAnotherCarouselShowsItsPages()
        {
            var first = NewCarousel("a", "b");
            var renderer = Assert.IsType<CarouselRenderer>(Platform.CreateRendererWithContext(first, activity));
            // The first carousel is moved to 1 so that the new element's own position, 0, can be
            // told apart after the swap.
            first.CurrentPosition = 1;
            var other = NewCarousel("x", "y");
            // Both carousels log into the same `told`, so it is cleared only after both are built
            // and only the swap is recorded.
            told.Clear();

            renderer.SetElement(other);

            Assert.Equal(new[] { "-0", "-1", "+0:x", "+1:y", "at 0" }, told);
            // After SetElement the pager follows the new element's position, not the old one's.
            other.CurrentPosition = 1;
            Assert.Equal(1, Pager(renderer).CurrentItem);
        }
    }
}
