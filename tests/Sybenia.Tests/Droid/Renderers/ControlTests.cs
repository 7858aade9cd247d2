/*
 * Checks the app's own Xamarin.Forms controls through the renderers the platform creates for them:
 * a circular progress drawn onto a Canvas, a box's background drawable, an icon's font size and an
 * image view's source, scaling and corner rounding. The constructor initialises Forms and
 * MeasureUtil with density 3, so each expected pixel value is three times the size in Forms units.
 * Render creates the renderer first and lays the element out afterwards, so the renderer sees the
 * size change. Most tests then change element properties and check that the native view follows.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Com.Facebook.Drawee.Backends.Pipeline;
using Com.Facebook.Drawee.Generic;
using Sybenia.Mobile.Core.Controls;
using Sybenia.Mobile.Core.XControls;
using Sybenia.Mobile.Core.Xaml.Extensions;
using Sybenia.Mobile.Droid;
using Sybenia.Mobile.Droid.Native.Views;
using Sybenia.Mobile.Droid.Renderers.Controls;
using Sybenia.Mobile.Droid.Renderers.Controls.XControls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using Color = Xamarin.Forms.Color;
using ScaleType = Android.Widget.ImageView.ScaleType;

namespace Sybenia.Tests.Droid.Renderers
{
    /// <summary>The app's own controls, their renderers made by the platform, on the stand-in screen (density 3).</summary>
    [Collection("XForms")]
    public class ControlTests
    {
        readonly MainActivity activity = new MainActivity();

        public ControlTests()
        {
            Forms.Init(activity, null);
            // Sets density 3 and a 360 x 640 screen. The first two arguments are passed as 0 here.
            MeasureUtil.Init(0, 0, 3, new Size(360, 640));
        }

        IVisualElementRenderer Render(View view, double width, double height)
        {
            var renderer = Platform.CreateRendererWithContext(view, activity);
            view.Layout(new Rectangle(0, 0, width, height));
            return renderer;
        }

        [Fact]
        public void ACircleProgressDrawsItsRingAndAnArcForItsProgress()
        {
            var progress = new XCircleProgress { _BackColor = Color.Gray, _FrontColor = Color.Red, _FrontLineWidth = 2, _Progress = 0.25 };
            // The renderer is drawn before the element has been laid out, to check that nothing is
            // drawn without a size.
            var renderer = (XCircleProgressRenderer)Platform.CreateRendererWithContext(progress, activity);
            var early = new Canvas(Bitmap.CreateBitmap(90, 60, Bitmap.Config.Argb8888));
            renderer.Draw(early);
            // 30 x 20 units is 90 x 60 px, which matches the bitmaps used below.
            progress.Layout(new Rectangle(0, 0, 30, 20));
            var canvas = new Canvas(Bitmap.CreateBitmap(90, 60, Bitmap.Config.Argb8888));

            renderer.Draw(canvas);
            progress._Progress = 0.5;
            // Both draws go to the same canvas, and each draw records the ring first and then the
            // arc. Arcs 0 and 1 therefore come from progress 0.25, and arcs 2 and 3 from 0.5.
            renderer.Draw(canvas);

            // Not laid out yet: nothing is drawn. Then a ring 60 px across less the 6 px stroke, centred.
            Assert.Empty(early.DrawnArcs);
            Assert.Equal(4, canvas.DrawnArcs.Count);
            var (ring, arc) = (canvas.DrawnArcs[2], canvas.DrawnArcs[3]);
            // The diameter is the smaller side, 60 px, minus 6 px, which gives 54 px. Centred in
            // 90 px, that gives left (90 − 54) / 2 = 18 and right 72. Vertically it runs from 3 to
            // 57.
            Assert.Equal((18f, 3f, 72f, 57f), (ring.Oval.Left, ring.Oval.Top, ring.Oval.Right, ring.Oval.Bottom));
            // The stroke is _FrontLineWidth 2 × 3 = 6 px. The ring sweeps the full 360° in the
            // back colour.
            Assert.Equal((0f, 360f, Color.Gray.ToAndroid(), 6f, Paint.Style.Stroke), (ring.StartAngle, ring.SweepAngle, ring.Color, ring.StrokeWidth, ring.Style));
            // The sweep is progress × 360: 0.25 gives 90°, starting at 0°.
            Assert.Equal((0f, 90f, Color.Red.ToAndroid()), (canvas.DrawnArcs[1].StartAngle, canvas.DrawnArcs[1].SweepAngle, canvas.DrawnArcs[1].Color));
            // After _Progress changes to 0.5, the next draw sweeps 180°.
            Assert.Equal((0f, 180f, Color.Red.ToAndroid()), (arc.StartAngle, arc.SweepAngle, arc.Color));
        }

        [Fact]
        public void ABoxIsRoundedCircledBorderedOrGradientOnceUnlessDynamic()
        {
            var rounded = new XBoxView { BackgroundColor = Color.Blue, _CornerRadius = 10, _Border = 2, _BorderColor = Color.Red };
            var circle = new XBoxView { BackgroundColor = Color.Blue, _Circle = true, HeightRequest = 40, _DynamicRadius = true };
            var gradient = new XBoxView { _GradientInUse = true, _CornerRadius = 5, _ColorFrom = Color.White, _ColorTo = Color.Black, _EndY = 1 };
            var (r, c, g) = (Render(rounded, 100, 40), Render(circle, 100, 40), Render(gradient, 100, 40));

            var box = Assert.IsType<GradientDrawable>(r.ViewGroup.Background);
            // The corner radius is 10 × 3 = 30 px and the border is 2 × 3 = 6 px, drawn in the
            // border colour on a GradientDrawable.
            Assert.Equal((30f, Color.Blue.ToAndroid(), 6, Color.Red.ToAndroid()), (box.CornerRadius, box.Color, box.StrokeWidth, box.StrokeColor));
            // ClipToOutline clips the box's contents to its rounded background.
            Assert.True(r.ViewGroup.ClipToOutline);
            // The circle's radius is half its pixel height: 40 × 3 / 2 = 60.
            Assert.Equal(60f, ((GradientDrawable)c.ViewGroup.Background).CornerRadius);
            var paint = Assert.IsType<PaintDrawable>(g.ViewGroup.Background);
            // The gradient box uses a PaintDrawable whose shader factory makes the gradient,
            // rounded by 5 × 3 = 15 px.
            Assert.IsType<GradientFactory>(paint.GetShaderFactory());
            Assert.Equal(15f, paint.CornerRadius);

            rounded._CornerRadius = 20;
            circle.HeightRequest = 20;
            circle.Layout(new Rectangle(0, 0, 100, 20));
            // The rounded box keeps the same drawable object after _CornerRadius changes.
            Assert.Same(box, r.ViewGroup.Background);
            // The dynamic circle follows its new height: 20 × 3 / 2 = 30 px.
            Assert.Equal(30f, ((GradientDrawable)c.ViewGroup.Background).CornerRadius);
        }

        [Fact]
        public void AnIconTakesTheAwesomeFontAsHighAsItIs()
        {
            var icon = new AwesomeIcon { Text = "\uf004" };
            var renderer = (AwesomeIconRenderer)Render(icon, 24, 24);

            // The font is what FontProvider has for MixedFontAwesome, in place of the default one.
            Assert.Equal((72f, "\uf004"), (renderer.Control.TextSize, renderer.Control.Text));
            Assert.NotSame(Typeface.Default, renderer.Control.Typeface);

            icon.HeightRequest = 10.1;
            icon.Layout(new Rectangle(0, 0, 24, 10.1));
            // 10.1 × 3 = 30.3 becomes 31, so the pixel size is rounded up.
            Assert.Equal(31f, renderer.Control.TextSize);
        }

        [Fact]
        public void AFastImageShowsItsSourceScaledAndRounded()
        {
            // FastImageRenderer.Init must be called with the activity before any FastImage
            // renderer is created.
            FastImageRenderer.Init(activity);
            var image = new FastImage { Source = "http://127.0.0.1:8080/a.jpg", Aspect = Aspect.AspectFill, CornersRadius = 4 };
            var renderer = (FastImageRenderer)Platform.CreateRendererWithContext(image, activity);
            var drawee = renderer.Control;

            Assert.Equal("http://127.0.0.1:8080/a.jpg", drawee.ImageUri.ToString());
            // AspectFill maps to CenterCrop, and the corner radius 4 becomes 4 × 3 = 12 px in the
            // rounding parameters.
            Assert.Equal(ScaleType.CenterCrop, drawee.GetScaleType());
            Assert.Equal(12f, ((GenericDraweeHierarchy)drawee.Hierarchy).RoundingParams.CornersRadius);

            image.ProgressiveJPEG = true;
            image.Source = "http://127.0.0.1:8080/b.jpg";
            image.Aspect = Aspect.Fill;
            // Changing the source on the live element builds a new pipeline controller. Its
            // request carries the ProgressiveJPEG flag, which was set before the new source.
            var request = Assert.IsType<PipelineDraweeController>(drawee.Controller).ImageRequest;
            Assert.Equal(("http://127.0.0.1:8080/b.jpg", true), (request.SourceUri.ToString(), request.ProgressiveRenderingEnabled));
            // Aspect.Fill maps to FitXy.
            Assert.Equal(ScaleType.FitXy, drawee.GetScaleType());

            // SetElement with a new element reuses the drawee captured earlier and loads the new
            // element's source into it.
            renderer.SetElement(new FastImage { Source = "http://127.0.0.1:8080/c.jpg" });
            Assert.Equal("http://127.0.0.1:8080/c.jpg", drawee.ImageUri.ToString());
        }
    }
}
