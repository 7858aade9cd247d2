using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Android.Graphics.Drawables;
using FFImageLoading.Views;
using SkiaSharp;
using Sybenia.Mobile.Core.Xaml.Effects;
using Sybenia.Mobile.Droid.Renderers.Base.Containers;
using Sybenia.Mobile.Droid.Renderers.Base.Controls;
using Xamarin.Forms;
using Xunit;

namespace Sybenia.Tests.Droid.Effects
{
    /// <summary>
    /// The images come from a server of the test's own on 127.0.0.1: a 32 x 16 checkerboard at /photo.png, a blank
    /// 64 x 16 at /wide.png, nothing elsewhere; or from the app's drawables (placeholder.png, the nine-patch
    /// frame.9.png, 10 x 10 without its marks).
    /// </summary>
    [Collection("XForms")]
    public class ImageEffectTests : EffectTest, IDisposable
    {
        readonly HttpListener server = new HttpListener();
        readonly string url;

        public ImageEffectTests()
        {
            var port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            url = $"http://127.0.0.1:{((IPEndPoint)port.LocalEndpoint).Port}/";
            port.Stop();
            server.Prefixes.Add(url);
            server.Start();
            _ = Serve();
        }

        public void Dispose() => server.Close();

        async Task Serve()
        {
            using var photo = new SKBitmap(32, 16);
            for (var x = 0; x < 32; x++)
                for (var y = 0; y < 16; y++)
                    photo.SetPixel(x, y, (x / 4 + y / 4) % 2 == 0 ? SKColors.Black : SKColors.White);
            var png = photo.Encode(SKEncodedImageFormat.Png, 100).ToArray();
            using var blank = new SKBitmap(64, 16);
            var wide = blank.Encode(SKEncodedImageFormat.Png, 100).ToArray();
            while (server.IsListening)
            {
                var context = await server.GetContextAsync();
                var body = context.Request.Url.AbsolutePath switch { "/photo.png" => png, "/wide.png" => wide, _ => null };
                context.Response.StatusCode = body != null ? 200 : 404;
                if (body != null)
                    await context.Response.OutputStream.WriteAsync(body);
                context.Response.Close();
            }
        }

        static async Task<T> Within<T>(TaskCompletionSource<T> done) => await done.Task.WaitAsync(TimeSpan.FromSeconds(10));

        /// <summary>
        /// ImageSource swaps the image's view for an async one and loads into it, telling start and finish; Blur then
        /// blurs the loaded bitmap in the view shown, and one added to an image already loaded blurs it at once.
        /// ImageLoaded loads its own URL into the async view. Blur on a layout blurs the placeholder behind it.
        /// </summary>
        [Fact]
        public async Task ImageSourceLoadsAUrlOrDrawableReportsStartAndFinishAndBlurBlursIt()
        {
            var image = new Image { Effects = { new BlurEffect() } };
            ImageUrlEffect.SetUrlSource(image, url + "photo.png");
            var handler = ImageUrlEffect.SetLoadingHandlerEffect(image, new ImageLoadingHandlerEffect());
            var started = new TaskCompletionSource<string>();
            var finished = new TaskCompletionSource<string>();
            handler.LoadingStarted += (s, u) => started.TrySetResult(u);
            handler.LoadingFinished += (s, u) => finished.TrySetResult(u);
            var renderer = Render<ImageRendererWrapper>(image, 32, 16);
            Assert.Equal(url + "photo.png", await Within(started));
            Assert.Equal(url + "photo.png", await Within(finished));
            var view = Assert.IsType<ImageViewAsync>(renderer.Control);
            var loaded = renderer.BitmapDrawable.Bitmap;
            var blurred = Assert.IsType<BitmapDrawable>(view.Drawable).Bitmap;
            Assert.Equal((32, 16), (blurred.Width, blurred.Height));
            Assert.NotSame(loaded, blurred);
            Assert.NotEqual(Pixel(loaded, 3, 3), Pixel(blurred, 3, 3));

            // A new source shows its own picture, not the first one again.
            finished = new TaskCompletionSource<string>();
            ImageUrlEffect.SetUrlSource(image, url + "wide.png");
            image.Source = "wide.png";
            Assert.Equal(url + "wide.png", await Within(finished));
            Assert.Equal(64, renderer.BitmapDrawable.Bitmap.Width);

            var placeholder = new Image();
            ImageUrlEffect.SetUrlSource(placeholder, "placeholder");
            var done = new TaskCompletionSource<string>();
            ImageUrlEffect.SetLoadingHandlerEffect(placeholder, new ImageLoadingHandlerEffect()).LoadingFinished += (s, u) => done.TrySetResult(u);
            renderer = Render<ImageRendererWrapper>(placeholder, 16, 16);
            await Within(done);
            var sharp = renderer.BitmapDrawable.Bitmap;
            placeholder.Effects.Add(new BlurEffect());
            Assert.NotEqual(Pixel(sharp, 3, 3), Pixel(((BitmapDrawable)renderer.Control.Drawable).Bitmap, 3, 3));

            var loadedUrl = new TaskCompletionSource<string>();
            var imageLoaded = new ImageLoadedEffect { Url = url + "photo.png" };
            imageLoaded.ImageLoaded += u => loadedUrl.TrySetResult(u);
            placeholder.Effects.Add(imageLoaded);
            placeholder.Opacity = 0.5;
            Assert.Equal(url + "photo.png", await Within(loadedUrl));
            Assert.Equal(32, ((BitmapDrawable)renderer.Control.Drawable).Bitmap.Width);

            // A draw before the layout has a size leaves the blur to the next draw.
            var stack = new StackLayout { Effects = { new BlurEffect() } };
            var layout = Render<StackLayoutRendererWrapper>(stack, 0, 0);
            var behind = Assert.IsType<Android.Widget.ImageView>(layout.GetChildAt(0));
            behind.ViewTreeObserver.DispatchOnPreDraw();
            Assert.Null(layout.Background);
            stack.Layout(new Rectangle(0, 0, 40, 60));
            behind.ViewTreeObserver.DispatchOnPreDraw();
            Assert.Equal((120, 180), (((BitmapDrawable)layout.Background).Bitmap.Width, ((BitmapDrawable)behind.Drawable).Bitmap.Height));
        }

        static int Pixel(Android.Graphics.Bitmap bitmap, int x, int y)
        {
            var pixel = new int[1];
            bitmap.GetPixels(pixel, 0, 1, x, y, 1, 1);
            return pixel[0];
        }

        /// <summary>
        /// The placeholder shows while the URL loads; a URL that can't be loaded leaves it there, and the effect still
        /// ends its loading.
        /// </summary>
        [Fact]
        public async Task ImageSourceResolutionLoadsOverItsPlaceholderAndEndsLoadingOnAFailure()
        {
            foreach (var (path, width) in new[] { ("photo.png", 32), ("missing.png", 16) })
            {
                var image = new Image();
                ImageUrlResolutionEffect.SetUrlScaledSource(image, url + path);
                ImageUrlResolutionEffect.SetPlaceholder(image, "placeholder");
                var effect = ImageUrlResolutionEffect.GetImageSourceEffect(image);
                var loaded = new TaskCompletionSource<string>();
                effect.HiResImageLoaded += u => loaded.TrySetResult(u);
                var renderer = Render<ImageRendererWrapper>(image);
                Assert.Equal(url + path, await Within(loaded));
                Assert.False(effect.IsLoading);
                Assert.Equal(width, ((BitmapDrawable)Assert.IsType<ImageViewAsync>(renderer.Control).Drawable).Bitmap.Width);
            }
        }

        /// <summary>A drawable under "Resizable/" is a nine-patch; one that is not is left alone by ImageResizable.</summary>
        [Fact]
        public async Task ImageResizableAndLayoutBackgroundSetTheDrawableTheFileNames()
        {
            var plain = Render<ImageRendererWrapper>(new Image { Source = "Resizable/Placeholder", Effects = { new ImageResizableEffect() } }).Control;
            var resizable = Render<ImageRendererWrapper>(new Image { Source = "Resizable/Frame", Effects = { new ImageResizableEffect() } }).Control;
            var effect = new LayoutBackgroundEffect { Img = new Image { Source = "placeholder" } };
            var layout = Render<StackLayoutRendererWrapper>(new StackLayout { Effects = { effect } }).View;
            await Until(() => resizable.Drawable is NinePatchDrawable patch && patch.Bitmap.Width == 10);
            await Until(() => layout.Background is BitmapDrawable bitmap && bitmap.Bitmap.Width == 16);
            Assert.Null(plain.Drawable);

            effect.Img.Source = "Resizable/Frame";
            await Until(() => layout.Background is NinePatchDrawable patch && patch.Bitmap.Width == 10);
        }

        static async Task Until(Func<bool> done)
        {
            for (var i = 0; i < 100 && !done(); i++)
                await Task.Delay(50);
            Assert.True(done());
        }
    }
}
