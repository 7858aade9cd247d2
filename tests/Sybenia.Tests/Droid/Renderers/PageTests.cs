/*
 * Checks pages in the running app. Start, inherited from AppStartTest, launches the app,
 * optionally with a link, and returns the activity that the tests then pause, resume or send
 * touches to. Pages are pushed on Application.Current.MainPage.Navigation, so they sit in the
 * window. The covered cases are a PageViewContainer hosting a page and the appearing and
 * disappearing calls on its views and models, the broadcast page's stream calls counted from
 * PlainJvm.Calls, a touch hiding the keyboard, and XEntry text. Effects that arrive later are
 * polled with WaitUntil.
 */
using System.Linq;
using System.Threading.Tasks;
using Com.Garrefen.Streaming.View;
using Android.Content;
using Android.Views;
using Android.Views.InputMethods;
using Java.Interop;
using Sybenia.Mobile;
using Sybenia.Mobile.Core.Navigation.Containers;
using Sybenia.Mobile.Core.Pages;
using Sybenia.Mobile.Core.Pages.Broadcast;
using Sybenia.Mobile.Core.XControls;
using Sybenia.Mobile.Core.Services.Streaming.Red5;
using Sybenia.Mobile.Core.ServicesPlatform.LiveStream;
using Sybenia.Mobile.Droid;
using Sybenia.Mobile.Droid.Renderers.Controls.XControls;
using Sybenia.Mobile.Droid.Renderers.Navigation;
using Sybenia.Mobile.Droid.Renderers.Pages.Broadcast;
using Sybenia.Tests.Droid.Start;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using static Sybenia.Tests.XForms.XFormsFixture;
using AView = Android.Views.View;

namespace Sybenia.Tests.Droid.Renderers
{
    /// <summary>Pages and page-like views in the running app (pushed on its navigation page, so in its window).</summary>
    [Collection("XForms")]
    public class PageTests : AppStartTest
    {
        /// <summary>
        /// Counts OnAppearing and OnDisappearing calls without calling the base methods.
        /// </summary>
        class CountingView : AbstractView
        {
            public int Appeared;
            public int Disappeared;

            public override void OnAppearing() => Appeared++;

            public override void OnDisappearing() => Disappeared++;
        }

        /// <summary>
        /// Counts the calls that reach a view's binding context.
        /// </summary>
        class CountingModel : AbstractViewModel
        {
            public int Appeared;
            public int Disappeared;

            public override void OnAppearing() => Appeared++;

            public override void OnDisappearing() => Disappeared++;
        }

        [Fact]
        public async Task APageViewContainerHostsItsPageAndLetsItGoAbstractViewsHearTheirWindowComingAndGoing()
        {
            Start();
            var (told, untold) = (new CountingModel(), new CountingModel());
            var view = new CountingView { BindingContext = told };
            // With DoNotNotifyModel the view still counts its own calls, but its model receives
            // none.
            var quiet = new CountingView { BindingContext = untold, DoNotNotifyModel = true };
            var hosted = new ContentPage { Content = new StackLayout { Children = { view, quiet } } };
            var container = new PageViewContainer { Content = hosted };

            var pushed = new ContentPage { Content = container };
            await Application.Current.MainPage.Navigation.PushAsync(new ContentPage());
            await Application.Current.MainPage.Navigation.PushAsync(pushed);

            var renderer = Assert.IsType<PageViewContainerRenderer>(Platform.GetRenderer(container));
            var page = Platform.GetRenderer(hosted).View;
            var shown = Platform.GetRenderer(pushed).View;
            // Both the pushed page and the hosted page fill the window, 1080 x 1920 px.
            Assert.Equal((1080, 1920, 1080, 1920), (shown.Width, shown.Height, page.Width, page.Height));
            // The hosted page's native view is the container renderer's Control itself.
            Assert.Same(page, renderer.Control);
            // Entering the window makes one Appearing call on the view and on its model.
            Assert.Equal((1, 0, 1, 0), (view.Appeared, view.Disappeared, told.Appeared, told.Disappeared));
            Assert.Equal((1, 0), (quiet.Appeared, untold.Appeared));

            // Clearing Content removes the page's view from its parent, and each view gets one
            // Disappearing call.
            container.Content = null;

            Assert.Null(page.Parent);
            Assert.Equal((1, 1, 1, 1), (view.Appeared, view.Disappeared, told.Appeared, told.Disappeared));
            // The quiet view saw its Disappearing, while its model still counts 0.
            Assert.Equal((1, 0), (quiet.Disappeared, untold.Disappeared));
        }

        /// <summary>The broadcast page on top, once it shows the stream it asked for.</summary>
        static async Task<BroadcastPageRenderer> Streaming()
        {
            // The last page has to be the BroadcastPage, and the test waits until its renderer's
            // first child is the video view.
            var renderer = Assert.IsType<BroadcastPageRenderer>(Platform.GetRenderer(Assert.IsType<BroadcastPage>(Pages.Last())));
            Assert.True(await WaitUntil(() => renderer.GetChildAt(0) is R5VideoView));
            return renderer;
        }

        /// <summary>
        /// Counts recorded calls on the R5Stream Java class by member name. A null id counts every
        /// call, and otherwise the first argument has to equal the id. Equals(object, object)
        /// compares boxed arguments by value.
        /// </summary>
        static int Calls(string member, string id) => PlainJvm.Calls.Count(c => c.Class == "com/garrefen/streaming/R5Stream" && c.Member == member && (id == null || Equals(c.Args[0], id)));

        /// <summary>The app is launched with the broadcast's link; a resume plays the stream again (a second later).</summary>
        [Fact]
        public async Task ABroadcastPagePlaysItsStreamLaysItOutAndResumesItWhenTheAppDoes()
        {
            // Launching with the broadcast link opens the broadcast page for the stream "b7".
            var main = Start("https://streamapp.example/broadcast/b7");
            var renderer = await Streaming();

            var video = Assert.IsType<R5VideoView>(renderer.GetChildAt(0));
            renderer.Measure(AView.MeasureSpec.MakeMeasureSpec(720, Android.Views.MeasureSpecMode.Exactly), AView.MeasureSpec.MakeMeasureSpec(1280, Android.Views.MeasureSpecMode.Exactly));
            renderer.Layout(0, 0, 720, 1280);
            // Measured and laid out at exactly 720 x 1280, the video view fills the renderer.
            Assert.Equal((720, 1280, 720, 1280), (video.MeasuredWidth, video.MeasuredHeight, video.Width, video.Height));

            Assert.True(await WaitUntil(() => Calls("play", "b7") == 1));
            // Pausing and then resuming the activity has to play "b7" a second time.
            main.DispatchPause();
            main.DispatchResume();
            Assert.True(await WaitUntil(() => Calls("play", "b7") == 2));
        }

        /// <summary>A page pushed on the running app plays its stream; popped, it stops it, and a resume plays nothing.</summary>
        [Fact]
        public async Task ABroadcastPagePoppedStopsItsStream()
        {
            var main = Start();
            await Application.Current.MainPage.Navigation.PushAsync(new ContentPage());
            // A new intent carrying the link opens the broadcast page on top of the running app.
            main.DispatchNewIntent(View("https://streamapp.example/broadcast/b8"));
            await Streaming();
            Assert.True(await WaitUntil(() => Calls("play", "b8") == 1));
            // The stop count is read first so that only a stop caused by the pop is counted.
            var stops = Calls("stop", null);

            await Application.Current.MainPage.Navigation.PopAsync();
            Assert.True(await WaitUntil(() => Calls("stop", null) == stops + 1));
            // After the pop the Red5 service reports no stream behaviour.
            Assert.Equal(StreamBehaviorType.None, FabIoC.Service<IRed5Service>().CurrentStreamBehaviorState);
            main.DispatchPause();
            main.DispatchResume();

            // WaitUntil has to come back false: the resume no longer plays "b8".
            Assert.False(await WaitUntil(() => Calls("play", "b8") > 1, 2));
        }

        /// <summary>A touch anywhere on a page, as the activity dispatches it, hides the keyboard of its text field.</summary>
        [Fact]
        public async Task ATouchOnAPageHidesTheKeyboard()
        {
            var main = Start();
            var entry = new Entry();
            await Application.Current.MainPage.Navigation.PushAsync(new ContentPage { Content = new StackLayout { Children = { entry } } });
            var text = ((EntryRenderer)Platform.GetRenderer(entry)).Control;
            var keyboard = (InputMethodManager)main.GetSystemService(Context.InputMethodService);
            text.RequestFocus();
            // The field takes focus and the keyboard is forced open before the touch.
            keyboard.ToggleSoftInput(ShowFlags.Forced, HideSoftInputFlags.None);

            // The touch goes to the activity's DispatchTouchEvent, not to the page.
            main.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Down, 500, 1500, MetaKeyStates.None));

            Assert.False(keyboard.IsSoftInputShown);
            // The keyboard closes and the field loses its focus.
            Assert.False(text.IsFocused);
        }

        [Fact]
        public async Task AnXEntryShowsItsText()
        {
            Start();
            var entry = new XEntry { Text = "harbour master" };
            await Application.Current.MainPage.Navigation.PushAsync(new ContentPage { Content = entry });
            var text = Assert.IsType<XEntryRenderer>(Platform.GetRenderer(entry)).Control;

            Assert.Equal("harbour master", text.Text);
            entry.Text = "harbour pilot";
            // A later change to Text reaches the native field.
            Assert.Equal("harbour pilot", text.Text);
        }
    }
}
