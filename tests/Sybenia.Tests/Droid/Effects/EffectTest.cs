using Android.App;
using Android.Graphics;
using Sybenia.Mobile.Core.Xaml.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using Rectangle = Xamarin.Forms.Rectangle;

namespace Sybenia.Tests.Droid.Effects
{
    /// <summary>
    /// An effect works on what the platform renders: Forms.Init registers the app's renderers and effects, and an
    /// element is rendered as its parent renders it (its renderer, paired with it, then laid out). The stand-in device
    /// has density 3, as MeasureUtil is told at start.
    /// </summary>
    public abstract class EffectTest
    {
        protected EffectTest()
        {
            // The app's assembly is loaded (as it is on Android, where its activity starts it) before Init registers it.
            Activity = new Sybenia.Mobile.Droid.SplashActivity();
            Activity.DispatchCreate(null);
            Forms.Init(Activity, null);
            MeasureUtil.Init(0, 0, 3, new Size(360, 640));
        }

        protected Activity Activity { get; }

        protected static TRenderer Render<TRenderer>(VisualElement element, double width = 40, double height = 60)
        {
            var renderer = Platform.CreateRendererWithContext(element, Forms.Context);
            Platform.SetRenderer(element, renderer);
            element.Layout(new Rectangle(0, 0, width, height));
            return Assert.IsType<TRenderer>(renderer);
        }

        /// <summary>What the renderer's view draws, as the system draws it.</summary>
        protected static Canvas Draw(IVisualElementRenderer renderer)
        {
            var canvas = new Canvas(Bitmap.CreateBitmap(renderer.View.Width, renderer.View.Height, Bitmap.Config.Argb8888));
            renderer.View.Draw(canvas);
            return canvas;
        }
    }
}
