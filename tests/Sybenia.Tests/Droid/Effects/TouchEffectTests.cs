using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;
using Android.Views.InputMethods;
using Sybenia.Mobile;
using Sybenia.Mobile.Core.ServicesPlatform.DeviceInfo;
using Sybenia.Mobile.Core.Xaml.Effects;
using Sybenia.Mobile.Droid.Renderers.Base.Containers;
using Sybenia.Mobile.Droid.Renderers.Base.Controls;
using Sybenia.Mobile.Droid.Services.DeviceInfo;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using AView = Android.Views.View;

namespace Sybenia.Tests.Droid.Effects
{
    [Collection("XForms")]
    public class TouchEffectTests : EffectTest
    {
        /// <summary>Touches as the screen delivers them: (action, ms, x, y) in pixels on the screen.</summary>
        static bool Touch(AView view, params (MotionEventActions Action, long Time, float X, float Y)[] touches)
        {
            return touches.Select(t => view.DispatchTouchEvent(MotionEvent.Obtain(touches[0].Time, t.Time, t.Action, t.X, t.Y, MetaKeyStates.None))).ToArray().Last();
        }

        static (HitboxEffect, List<string>) Hitbox()
        {
            var heard = new List<string>();
            var effect = new HitboxEffect { _Border = new Thickness(10) };
            effect._Tap += (s, e) => heard.Add("tap");
            effect._DoubleTap += (s, e) => heard.Add("double tap");
            effect._LongPress += (s, e) => heard.Add("long press");
            effect._OnPan += (s, e) => heard.Add($"pan {e.Status} {e.TotalDistance.X}");
            effect._OnSwipped += (s, e) => heard.Add($"swipe {e}");
            return (effect, heard);
        }

        /// <summary>
        /// A label of 40 x 60 units is 120 x 180 px at the screen's top left; a drag of 60 px (20 units) to the right
        /// in 10 ms steps pans and, released fast, swipes right.
        /// </summary>
        [Fact]
        public void HitboxOnAWrappedControlRaisesTapDoubleTapLongPressPanAndSwipe()
        {
            var (effect, heard) = Hitbox();
            var label = Render<LabelRendererWrapper>(new Label { Effects = { effect } }).View;
            Touch(label, (MotionEventActions.Down, 0, 30, 30), (MotionEventActions.Up, 50, 30, 30));
            Touch(label, (MotionEventActions.Down, 1000, 30, 30), (MotionEventActions.Up, 1050, 30, 30), (MotionEventActions.Down, 1100, 30, 30), (MotionEventActions.Up, 1150, 30, 30));
            Touch(label, (MotionEventActions.Down, 2000, 30, 30), (MotionEventActions.Up, 2600, 30, 30));
            Touch(label, (MotionEventActions.Down, 3000, 0, 30), (MotionEventActions.Move, 3010, 30, 30), (MotionEventActions.Move, 3020, 60, 30), (MotionEventActions.Move, 3030, 150, 30), (MotionEventActions.Up, 3040, 160, 30));
            Assert.Equal(new[] { "tap", "tap", "double tap", "long press", "pan Started 0", "pan Running 10", "pan Running 20", "pan Running 50", "pan Completed 50", "swipe Right" }, heard);

            // A drag lifted too slowly for a fling completes too, and the next one starts anew.
            Touch(label, (MotionEventActions.Down, 5000, 0, 30), (MotionEventActions.Move, 5100, 30, 30), (MotionEventActions.Up, 5600, 30, 30));
            Touch(label, (MotionEventActions.Down, 6000, 0, 30), (MotionEventActions.Move, 6100, 30, 30), (MotionEventActions.Up, 6600, 30, 30));
            Assert.Equal(new[] { "pan Started 0", "pan Running 10", "pan Completed 10", "pan Started 0", "pan Running 10", "pan Completed 10" }, heard.Skip(10));

            effect._IsDisabled = true;
            Assert.False(Touch(label, (MotionEventActions.Down, 7000, 30, 30), (MotionEventActions.Up, 7050, 30, 30)));
            Assert.Equal(16, heard.Count);
        }

        /// <summary>
        /// A label placed at (50, 50) units in a layout is at 150 px: a tap 20 px (7 units) left of it is inside its
        /// 10-unit border, one 40 px left of it is not; a fast drag to the right on it swipes right, and one up swipes up
        /// wherever it is released.
        /// </summary>
        [Fact]
        public void HitboxInAContainerTakesTapsInsideTheEnlargedBorder()
        {
            var (effect, heard) = Hitbox();
            var label = new Label { Effects = { effect } };
            var layout = new AbsoluteLayout { Children = { { label, new Rectangle(50, 50, 40, 20) } } };
            var container = Render<AbsoluteLayoutRendererWrapper>(layout, 300, 300).View;
            Assert.True(Touch(container, (MotionEventActions.Down, 0, 130, 160), (MotionEventActions.Up, 50, 130, 160)));
            Assert.False(Touch(container, (MotionEventActions.Down, 1000, 110, 160), (MotionEventActions.Up, 1050, 110, 160)));
            Touch(container, (MotionEventActions.Down, 2000, 160, 160), (MotionEventActions.Up, 2050, 160, 160));
            Touch(container, (MotionEventActions.Down, 3000, 155, 160), (MotionEventActions.Move, 3010, 195, 160), (MotionEventActions.Move, 3020, 235, 160), (MotionEventActions.Up, 3030, 265, 160));
            // Released 60 px above the label, a fast drag up is still the label's.
            Touch(container, (MotionEventActions.Down, 4000, 200, 200), (MotionEventActions.Move, 4010, 200, 160), (MotionEventActions.Move, 4020, 200, 120), (MotionEventActions.Up, 4030, 200, 90));
            Assert.Equal(new[] { "tap", "tap", "swipe Right", "swipe Up" }, heard.Where(h => !h.StartsWith("pan")));
        }

        /// <summary>Rows of the stand-in's list are 51 px high.</summary>
        [Fact]
        public void CustomListViewClosesTheKeyboardOnTouchAndOnceScrolledAwayFromTheTop()
        {
            FabIoC.RegisterSingleton(new DeviceInfoService(Activity), typeof(IKeyboardListener));
            var keyboard = (InputMethodManager)Activity.GetSystemService(Context.InputMethodService);
            var items = Enumerable.Range(1, 30).Select(i => $"item {i}").ToList();
            var list = Render<ListViewRenderer>(new ListView { ItemsSource = items, Effects = { new CustomListViewEffect { _HideKeyboardWhenScrolling = true } } }, 100, 200).Control;
            if (!keyboard.IsSoftInputShown)
                keyboard.ToggleSoftInput(ShowFlags.Forced, HideSoftInputFlags.None);
            Touch(list, (MotionEventActions.Down, 0, 10, 10));
            Assert.False(keyboard.IsSoftInputShown);

            keyboard.ToggleSoftInput(ShowFlags.Forced, HideSoftInputFlags.None);
            list.ScrollListBy(0);
            Assert.True(keyboard.IsSoftInputShown);
            list.ScrollListBy(120);
            Assert.Equal(2, list.FirstVisiblePosition);
            Assert.False(keyboard.IsSoftInputShown);

            var quiet = Render<ListViewRenderer>(new ListView { ItemsSource = items, Effects = { new CustomListViewEffect() } }, 100, 200).Control;
            keyboard.ToggleSoftInput(ShowFlags.Forced, HideSoftInputFlags.None);
            quiet.ScrollListBy(120);
            Assert.True(keyboard.IsSoftInputShown);

            // The list keeps its own touches: a finger dragged 60 px up scrolls it on to row 3.
            Touch(quiet, (MotionEventActions.Down, 0, 10, 100), (MotionEventActions.Move, 10, 10, 40), (MotionEventActions.Up, 20, 10, 40));
            Assert.Equal(3, quiet.FirstVisiblePosition);
        }

        /// <summary>A finger dragged 100 px up the page scrolls it 100 px, unless scrolling is disabled.</summary>
        [Fact]
        public void CustomWebViewBlocksScrollingOnlyWhenTold()
        {
            foreach (var (disable, scrolled) in new[] { (true, 0), (false, 100) })
            {
                var web = Render<WebViewRenderer>(new WebView { Effects = { new CustomWebViewEffect { _DisableScroll = disable } } }, 100, 200).Control;
                Touch(web, (MotionEventActions.Down, 0, 50, 300), (MotionEventActions.Move, 10, 50, 250), (MotionEventActions.Move, 20, 50, 200), (MotionEventActions.Up, 30, 50, 200));
                Assert.Equal(scrolled, web.ScrollY);
            }
        }
    }
}
