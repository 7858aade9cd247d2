// Stand-in for Xamarin.Forms.Platform.Android's platform services: what Device asks of the platform.
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    internal sealed class AndroidPlatformServices : IPlatformServices
    {
        readonly MainLooper looper;

        public AndroidPlatformServices(MainLooper looper)
        {
            this.looper = looper;
        }

        public bool IsInvokeRequired => !looper.IsMainThread;

        public string RuntimePlatform => Device.Android;

        /// <summary>
        /// This is always Light in this stub, whereas Xamarin.Forms reads night mode from the
        /// device configuration.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action)
        {
            looper.Post(action);
        }

        /// <summary>
        /// Calls back on the main thread every interval for as long as the callback returns true.
        /// </summary>
        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => looper.Post(() =>
            {
                if (callback())
                {
                    timer.Change(interval, Timeout.InfiniteTimeSpan);
                }
                else
                {
                    timer.Dispose();
                }
            }), null, interval, Timeout.InfiniteTimeSpan);
        }

        public Ticker CreateTicker()
        {
            return new LooperTicker(looper);
        }

        public Assembly[] GetAssemblies()
        {
            return AppDomain.CurrentDomain.GetAssemblies();
        }

        public string GetHash(string input)
        {
            return GetMD5Hash(input);
        }

        public string GetMD5Hash(string input)
        {
            var bytes = MD5.HashData(Encoding.UTF8.GetBytes(input));
            return string.Concat(bytes.Select(b => b.ToString("x2")));
        }

        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            using (var client = new HttpClient())
            {
                var response = await client.GetAsync(uri, cancellationToken).ConfigureAwait(false);

                if (!response.IsSuccessStatusCode)
                {
                    return null;
                }

                var copy = new MemoryStream();
                await response.Content.CopyToAsync(copy).ConfigureAwait(false);
                copy.Position = 0;
                return copy;
            }
        }

        /// <summary>
        /// The stand-in device has no named system colours.
        /// </summary>
        public Color GetNamedColor(string name)
        {
            return Color.Default;
        }

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            // This stub throws, whereas Xamarin.Forms returns a font size for the named size.
            throw new NotSupportedException("Named sizes are not in this stand-in.");
        }

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            return Platform.GetNativeSize(view, widthConstraint, heightConstraint);
        }

        public IIsolatedStorageFile GetUserStoreForApplication()
        {
            // This stub throws, whereas Xamarin.Forms returns the application's isolated store.
            throw new NotSupportedException("Isolated storage is not in this stand-in.");
        }

        public void OpenUriAction(Uri uri)
        {
            // This stub throws, whereas Xamarin.Forms opens the URI through an Android view
            // intent.
            throw new NotSupportedException("Opening URIs is not in this stand-in.");
        }

        public void QuitApplication()
        {
            throw new NotSupportedException("Quitting is not in this stand-in.");
        }

        /// <summary>
        /// Sends animation signals on the main thread about 60 times a second while enabled.
        /// </summary>
        sealed class LooperTicker : Ticker
        {
            readonly MainLooper looper;
            Timer timer;

            public LooperTicker(MainLooper looper)
            {
                this.looper = looper;
            }

            protected override void EnableTimer()
            {
                timer = new Timer(_ => looper.Post(() => SendSignals()), null, 0, 16);
            }

            protected override void DisableTimer()
            {
                timer?.Dispose();
                timer = null;
            }
        }
    }
}
