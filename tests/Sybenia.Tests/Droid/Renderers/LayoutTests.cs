/*
 * Checks layout and gesture renderers by creating each one through the platform and laying its
 * element out over the full 360 x 640 screen, which is 1080 x 1920 px at density 3. Gestures are
 * made by dispatching MotionEvents straight to the native view with Touch. Their timestamps set
 * the speed, so the same distance can read as a slow drag or as a fling. Events raised by the
 * elements are written as strings into `told` and compared in order. The parallax test does its
 * renderer work through Device.InvokeOnMainThreadAsync and polls with WaitUntil until replaced
 * content reaches the native view.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Support.Design.Widget;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Sybenia.Mobile.Core.Controls;
using Sybenia.Mobile.Core.Pages;
using Sybenia.Mobile.Core.Pages.Shop.ProductScreen.Views;
using Sybenia.Mobile.Core.Pages.VideoDetails.Tabs;
using Sybenia.Mobile.Core.Pages.VideoDetails.View;
using Sybenia.Mobile.Core.Xaml.Extensions;
using Sybenia.Mobile.Droid;
using Sybenia.Mobile.Droid.Renderers.Controls;
using Sybenia.Mobile.Droid.Renderers.Controls.Parallax;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using static Sybenia.Tests.XForms.XFormsFixture;
using AView = Android.Views.View;
using View = Xamarin.Forms.View;

namespace Sybenia.Tests.Droid.Renderers
{
    /// <summary>Layout and gesture controls on the stand-in screen (density 3); gestures are touches dispatched to them.</summary>
    [Collection("XForms")]
    public class LayoutTests
    {
        readonly MainActivity activity = new MainActivity();
        readonly List<string> told = new List<string>();

        public LayoutTests()
        {
            Forms.Init(activity, null);
            MeasureUtil.Init(0, 0, 3, new Size(360, 640));
        }

        IVisualElementRenderer Show(View view)
        {
            var renderer = Platform.CreateRendererWithContext(view, activity);
            // The element is laid out to the whole screen, so drag distances are measured against
            // a 1920 px height.
            view.Layout(new Rectangle(0, 0, 360, 640));
            return renderer;
        }

        static void Touch(AView view, MotionEventActions action, long time, float x, float y)
        {
            // Each event keeps a down time of 0, and only the event time moves forward.
            view.DispatchTouchEvent(MotionEvent.Obtain(0, time, action, x, y, MetaKeyStates.None));
        }

        [Fact]
        public void AScrollViewHoldsItsContentNativelyAndIsAsHighAsItIs()
        {
            var content = new BoxView { HeightRequest = 900 };
            var renderer = (CustomScrollViewRenderer)Show(new CustomScrollView { Content = content, Padding = new Thickness(5) });
            var view = Platform.GetRenderer(content).View;

            // The renderer is measured at exactly 1080 x 1920, yet it reports the height of its
            // content.
            renderer.Measure(AView.MeasureSpec.MakeMeasureSpec(1080, MeasureSpecMode.Exactly), AView.MeasureSpec.MakeMeasureSpec(1920, MeasureSpecMode.Exactly));

            Assert.Same(renderer.Control, view.Parent);
            // 2700 = 900 × 3, the content's own height. The screen's 1920 px does not limit it,
            // and the padding is not added to it.
            Assert.Equal((1080, 2700), (renderer.MeasuredWidth, renderer.MeasuredHeight));
            // The padding of 5 becomes 15 px on the content's native view.
            Assert.Equal((15, 15), (view.PaddingLeft, view.PaddingBottom));
        }

        [Fact]
        public void AScrollViewGivenItsContentOnceRenderedHoldsIt()
        {
            var scroll = new CustomScrollView();
            var renderer = (CustomScrollViewRenderer)Platform.CreateRendererWithContext(scroll, activity);
            scroll.Content = new BoxView { HeightRequest = 900 };
            scroll.Layout(new Rectangle(0, 0, 360, 640));

            // Content set after the renderer exists is still placed directly in the native scroll
            // control.
            Assert.Same(renderer.Control, Platform.GetRenderer(scroll.Content).View.Parent);
        }

        [Fact]
        public void APanelDraggedPastHalfOrFlungDownOpensElseItClosesAndItsViewIsTold()
        {
            var panel = new BoxView();
            var gesture = new DraggableGesture { Content = panel, DraggableView = panel };
            gesture.Moving += (s, down) => told.Add("moving " + down);
            gesture.ReachedToTop += (s, e) => told.Add("top");
            gesture.ReachedToBottom += (s, e) => told.Add("bottom");
            var renderer = Show(gesture).View;
            // Here `renderer` is the gesture's native view, and `view` is the panel inside it
            // whose Top shows where the panel ended up.
            var view = Platform.GetRenderer(panel).View;

            // Slowly to 500 px of 1920: it goes back up.
            Touch(renderer, MotionEventActions.Down, 0, 540, 100);
            Touch(renderer, MotionEventActions.Move, 1000, 540, 600);
            Touch(renderer, MotionEventActions.Up, 2000, 540, 600);
            // A Moving event comes on the move and on the release. 500 px is less than half of
            // 1920, so the panel returns and ReachedToTop follows.
            Assert.Equal(new[] { "moving False", "moving False", "top" }, told);
            Assert.Equal(0, view.Top);

            // Flung down from 400 px: it opens.
            told.Clear();
            Touch(renderer, MotionEventActions.Down, 3000, 540, 100);
            Touch(renderer, MotionEventActions.Move, 4000, 540, 500);
            // The last 100 px take only 50 ms after a slow move, which makes the release a fling.
            // That opens the panel even though it is short of halfway.
            Touch(renderer, MotionEventActions.Up, 4050, 540, 600);
            Assert.Equal(new[] { "moving False", "moving True", "moving True", "bottom" }, told);
            // Open means the panel is pushed down one full screen height, 1920 px.
            Assert.Equal(1920, view.Top);
        }

        [Fact]
        public void AContainerMovesNoHigherThanItsMinimum()
        {
            var container = new MovableContainer();
            var renderer = Show(container).View;

            container.Translate(0, 40, 0, 100);

            // The translation stops at 300 px, which is 100 units × 3.
            Assert.Equal(300f, renderer.TranslationY);
        }

        [Fact]
        public void AGestureControlTellsThePanAndItsCompletionByAFling()
        {
            var control = new FabGuestureControl();
            control.Pan += (s, e) => told.Add($"pan {e.Status} {e.TotalDistance.Y}");
            control.PanActivated += (s, e) => told.Add($"activated {e.TotalDistance.Y}");
            control.Completed += (s, done) => told.Add("completed " + done);
            var renderer = Show(control).View;

            Touch(renderer, MotionEventActions.Down, 0, 100, 100);
            Touch(renderer, MotionEventActions.Move, 100, 100, 160);
            Touch(renderer, MotionEventActions.Up, 150, 100, 400);

            // The 60 px move is reported as 20 units (60 / 3), and activation follows the first
            // Running pan. The 240 px in 50 ms on release completes as a fling, and the final
            // Completed pan carries distance 0.
            Assert.Equal(new[] { "pan Running 20", "activated 20", "completed True", "pan Completed 0" }, told);
        }

        [Fact]
        public async Task AParallaxViewScrollsItsContentUnderItsCollapsingHeader()
        {
            var header = new BoxView { HeightRequest = 100 };
            var parallax = new ParallaxView { Header = header, Content = new StackLayout(), Padding = new Thickness(2), ClipToPadding = false };
            ParallaxViewRenderer renderer = null;
            // Renderer creation and content changes run on the main thread, and the test awaits
            // each step.
            await Device.InvokeOnMainThreadAsync(() => renderer = (ParallaxViewRenderer)Show(parallax));
            await Device.InvokeOnMainThreadAsync(() => parallax.Content = new StackLayout());
            // The coordinator's second child is the NestedScrollView that holds the content.
            var scroll = Assert.IsType<NestedScrollView>(renderer.Control.GetChildAt(1));
            // The replaced content's native view appears in the scroll view later, so the test
            // polls until it is the first child.
            Assert.True(await WaitUntil(() => scroll.GetChildAt(0) == Platform.GetRenderer(parallax.Content).View));
            await Device.InvokeOnMainThreadAsync(renderer.UpdateLayout);

            var coordinator = renderer.Control;
            var bar = Assert.IsType<AppBarLayout>(coordinator.GetChildAt(0));
            var collapsing = Assert.IsType<CollapsingToolbarLayout>(bar.GetChildAt(0));
            Assert.Same(Platform.GetRenderer(header).View, collapsing.GetChildAt(0));
            // The header's native view sits in the collapsing toolbar with the parallax collapse
            // mode.
            Assert.Equal(CollapsingToolbarLayout.LayoutParams.CollapseModeParallax, ((CollapsingToolbarLayout.LayoutParams)collapsing.GetChildAt(0).LayoutParameters).CollapseMode);
            // The scroll view's ScrollingViewBehavior lays it out under the AppBarLayout and
            // follows its collapse.
            Assert.IsType<AppBarLayout.ScrollingViewBehavior>(((CoordinatorLayout.LayoutParams)scroll.LayoutParameters).Behavior);
            // The bar is the header's height, 100 × 3 = 300 px. The scroll view fills the rest,
            // from 300 to 1920.
            Assert.Equal((300, 300, 1920), (bar.Height, scroll.Top, scroll.Bottom));
            // A padding of 2 becomes 6 px, and ClipToPadding = false reaches the native view.
            Assert.Equal((6, false), (renderer.PaddingTop, renderer.ClipToPadding));
        }
    }
}
