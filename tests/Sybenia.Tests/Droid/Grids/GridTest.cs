using System.Linq;
using Android.App;
using Android.Support.V7.Widget;
using Android.Views;
using Sybenia.Mobile.Core.Xaml.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using AView = Android.Views.View;

namespace Sybenia.Tests.Droid.Grids
{
    /// <summary>
    /// A grid's renderer as the platform makes it (Forms.Init registers Sybenia.Mobile.Droid's renderers), shown in an activity's window
    /// on the stand-in's 360 x 640 screen at density 3, with MeasureUtil set as MainActivity sets it.
    /// </summary>
    public abstract class GridTest
    {
        protected GridTest()
        {
            // The app's assembly is loaded before Forms.Init registers its renderers, as on Android.
            System.GC.KeepAlive(typeof(Sybenia.Mobile.Droid.MainActivity));
            Activity = new Activity();
            Activity.DispatchCreate(null);
            Forms.Init(Activity, null);
            MeasureUtil.Init(0, 0, Device.Info.ScalingFactor, Device.Info.ScaledScreenSize);
        }

        protected Activity Activity { get; }

        protected T Show<T>(VisualElement element, double width = 360, double height = 640)
        {
            var renderer = Platform.CreateRendererWithContext(element, Activity);
            Activity.SetContentView(renderer.View);
            element.Layout(new Rectangle(0, 0, width, height));
            return Assert.IsAssignableFrom<T>(renderer);
        }

        protected static RecyclerView ListIn(AView view) =>
            view as RecyclerView ?? Enumerable.Range(0, (view as ViewGroup)?.ChildCount ?? 0).Select(i => ListIn(((ViewGroup)view).GetChildAt(i))).FirstOrDefault(l => l != null);

        /// <summary>What the holders of the list's shown items show, by position.</summary>
        protected static T[] Shown<T>(RecyclerView list, System.Func<RecyclerView.ViewHolder, T> shows) =>
            Enumerable.Range(0, list.GetAdapter().ItemCount).Select(list.FindViewHolderForAdapterPosition).Where(h => h != null).Select(shows).ToArray();

        /// <summary>A touch at the point (px) of the activity's window, at the time (ms) of a gesture that began at 0.</summary>
        protected void Touch(MotionEventActions action, float x, float y, long time = 0)
        {
            Activity.DispatchTouchEvent(MotionEvent.Obtain(0, time, action, x, y, MetaKeyStates.None));
        }

        protected void Tap(float x, float y)
        {
            Touch(MotionEventActions.Down, x, y);
            Touch(MotionEventActions.Up, x, y, 50);
        }

        /// <summary>A finger drawn from one point to another in 10 steps, then lifted.</summary>
        protected void Drag(float fromX, float fromY, float toX, float toY)
        {
            Touch(MotionEventActions.Down, fromX, fromY);
            for (var step = 1; step <= 10; step++)
            {
                Touch(MotionEventActions.Move, fromX + (toX - fromX) * step / 10, fromY + (toY - fromY) * step / 10, step * 20);
            }

            Touch(MotionEventActions.Up, toX, toY, 220);
        }
    }
}
