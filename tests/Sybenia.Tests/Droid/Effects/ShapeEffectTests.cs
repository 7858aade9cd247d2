/*
 * Renders Forms views carrying the app's shape effects and reads back what the Android side set.
 * The results read back are outlines, GradientDrawable backgrounds, clip shapes and paths recorded
 * on a drawing canvas, and a gradient shader. The density is 3, as EffectTest sets it, so most
 * Forms sizes become three times as many pixels. The exceptions are the image's fixed corner
 * radius of 10 and the list's fading edge. The first test checks that each listed name resolves to
 * a platform effect class whose name ends in EffectImp.
 */
using System.Linq;
using Android.Graphics;
using Android.Graphics.Drawables;
using FFImageLoading.Forms;
using Sybenia.Mobile.Core.Xaml.Effects;
using Sybenia.Mobile.Droid.Renderers.Base.Containers;
using Sybenia.Mobile.Droid.Renderers.Base.Controls;
using Sybenia.Mobile.Droid.Renderers.Controls.XControls;
using Xamarin.Forms;
using Xunit;
using AListView = Android.Widget.ListView;
using Color = Xamarin.Forms.Color;

namespace Sybenia.Tests.Droid.Effects
{
    [Collection("XForms")]
    public class ShapeEffectTests : EffectTest
    {
        [Fact]
        public void EveryEffectOfTheAppResolvesToItsPlatformEffect()
        {
            var names = new[] { "Blur", "ViewCircle", "CustomBoxView", "CustomCachedImage", "CustomEditor", "CustomEntry", "CustomListView", "CustomPicker", "CustomWebView", "CustomizeButton", "CustomizeLabel", "Font", "OldFont", "RichText", "GradientMask", "Hitbox", "ImageCircle", "ImageLoaded", "ImageSource", "ImageSourceResolution", "ImageResizable", "LayoutBackground" };
            // Each effect is looked up by its full name, Sybenia. followed by the listed name and
            // Effect.
            Assert.All(names, n => Assert.EndsWith(n + "EffectImp", Effect.Resolve($"Sybenia.{n}Effect").GetType().Name));
        }

        /// <summary>40 x 60 Forms units are 120 x 180 px: a circle's radius is 60 px.</summary>
        [Fact]
        public void ViewCircleClipsToACircleOrRoundedOutlineAndFollowsItsUpdates()
        {
            // The effect's underscore fields are set directly, and changing _CornerRadius after
            // rendering must update the outline without rendering again.
            var effect = new ViewCircleEffect { _Circle = true };
            var view = new ContentView { Effects = { effect } };
            var container = Render<ContentViewRendererWrapper>(view).View;
            Assert.True(container.ClipToOutline);
            // A circle over 120 x 180 px takes half the width, 60, as its radius.
            Assert.Equal((120, 180, 60f), Outline(container));

            effect._CornerRadius = 5;
            // A corner radius of 5 replaces the circle, giving 5 x 3 = 15 px.
            Assert.Equal((120, 180, 15f), Outline(container));
        }

        /// <summary>
        /// Asks the view's own outline provider to fill a fresh Outline, then reports its bounds
        /// and radius.
        /// </summary>
        static (int, int, float) Outline(Android.Views.View view)
        {
            var outline = new Outline();
            view.OutlineProvider.GetOutline(view, outline);
            return (outline.Bounds.Width(), outline.Bounds.Height(), outline.Radius);
        }

        [Fact]
        public void CustomBoxViewPaintsAnOvalOrARoundedBorderedBackground()
        {
            var oval = Render<BoxViewRendererWrapper>(new BoxView { Color = Color.Blue, BackgroundColor = Color.Green, Effects = { new CustomBoxViewEffect { _Circle = true } } });
            var background = Assert.IsType<GradientDrawable>(oval.View.Background);
            // With _Circle set, the background is an oval filled with BackgroundColor, not with
            // the box's Color.
            Assert.Equal((ShapeType.Oval, Color.Green.ToAndroidArgb()), (background.Shape, background.Color?.ToArgb()));

            var box = Render<BoxViewRendererWrapper>(new BoxView { BackgroundColor = Color.Green, Effects = { new CustomBoxViewEffect { _CornerRadius = 4, _Border = 2, _BorderColor = Color.Red } } });
            background = Assert.IsType<GradientDrawable>(box.View.Background);
            // A corner radius of 4 and a border of 2 become 12 px and 6 px, and the border uses
            // _BorderColor.
            Assert.Equal((ShapeType.Rectangle, 12f, 6, Color.Red.ToAndroidArgb()), (background.Shape, background.CornerRadius, background.StrokeWidth, background.StrokeColor.ToArgb()));
            Assert.True(box.View.ClipToOutline);
        }

        /// <summary>
        /// A 40 x 40 image is 120 px: its circle has radius 60, less half its 2 dp border (ceil(2 * 3 + 0.5) = 7 px).
        /// </summary>
        [Fact]
        public void ImageCircleAndCustomCachedImageRoundTheImageTheyDraw()
        {
            var image = Render<ImageRendererWrapper>(new Image { Effects = { new ImageCircleEffect { _Border = 2, _BorderColor = Color.Red } } }, 40, 40);
            var canvas = Draw(image);
            // The clip circle is centred at 60, 60 with radius 60 - 3.5 = 56.5, half of the 7 px
            // stroke taken off.
            Assert.Equal((60f, 60f, 56.5f), canvas.Clip.Circles.Single());
            Assert.Equal(7f, canvas.DrawnPaths.Last().Paint.StrokeWidth);

            var cached = Render<XImageRenderer>(new CachedImage { Effects = { new CustomCachedImageEffect { _CornerRadius = 10 } } }, 40, 40);
            var corner = Draw(cached).Clip.RoundRects.Single();
            // The rounded clip spans the whole 120 px view, and its corner radius stays 10,
            // unscaled by density.
            Assert.Equal((120f, 120f, 10f), (corner.Rect.Right, corner.Rect.Bottom, corner.Rx));
        }

        /// <summary>
        /// The gradient runs across a 100-unit-wide view (300 px), from StartX to EndX; a list fades its edges instead.
        /// </summary>
        [Fact]
        public void GradientMaskPaintsALinearGradientOnceLaidOut()
        {
            var effect = new GradientMaskEffect { _ColorFrom = Color.Red, _ColorTo = Color.Blue, _StartX = 0.5, _EndX = 1, _StartY = 0.2, _EndY = 1, _UseWidthAsX = true };
            var view = Render<ContentViewRendererWrapper>(new ContentView { Effects = { effect } }, 100, 50).View;
            // Resize is called with the view's 300 x 150 px to get the shader the factory builds
            // at that size.
            var gradient = Assert.IsType<LinearGradient>(Assert.IsType<PaintDrawable>(view.Background).GetShaderFactory().Resize(300, 150));
            // StartX 0.5 and EndX 1 across 300 px give x from 150 to 300, while both y values are
            // 0 despite StartY 0.2 and EndY 1.
            Assert.Equal((150f, 0f, 300f, 0f), (gradient.X0, gradient.Y0, gradient.X1, gradient.Y1));
            Assert.Equal((Color.Red.ToAndroidArgb(), Color.Blue.ToAndroidArgb()), (gradient.Color0.ToArgb(), gradient.Color1.ToArgb()));

            var list = new ListView { Effects = { new GradientMaskEffect() } };
            var control = Render<Xamarin.Forms.Platform.Android.ListViewRenderer>(list).Control;
            // A ListView with the effect gets a 100 px vertical fading edge and no background.
            Assert.Equal((100, true, null), (control.VerticalFadingEdgeLength, control.VerticalFadingEdgeEnabled, control.Background));
        }
    }

    /// <summary>
    /// Converts a Forms colour to Android's packed ARGB int, so it can be compared with the colours
    /// read from drawables.
    /// </summary>
    static class ColorArgb
    {
        public static int ToAndroidArgb(this Color color) => Xamarin.Forms.Platform.Android.ColorExtensions.ToAndroid(color).ToArgb();
    }
}
