// Stand-in for FFImageLoading's ImageService (the Android SDK isn't served): it loads an image into an ImageViewAsync
// as a Bitmap, and then calls Success, or else Error (IntoAsync also throws it). An image comes from a URL (http(s) on
// this machine only, or a file:// URL), an app drawable by name (compiled resource or application bundle; extension
// dropped, lower-cased) or a file path. A loading placeholder is shown first; a cache key keeps the image in memory.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using Android.Graphics;
using FFImageLoading.Cache;
using FFImageLoading.Views;
using FFImageLoading.Work;

namespace FFImageLoading
{
    public class ImageService
    {
        static readonly HttpClient Http = new HttpClient();

        readonly ConcurrentDictionary<string, Bitmap> memory = new ConcurrentDictionary<string, Bitmap>();

        public static ImageService Instance { get; } = new ImageService();

        public TaskParameter LoadUrl(string url, TimeSpan? cacheDuration = null) => new TaskParameter(this, url, ImageSource.Url);

        public TaskParameter LoadCompiledResource(string resourceName) => new TaskParameter(this, resourceName, ImageSource.CompiledResource);

        public Task InvalidateCacheEntryAsync(string key, CacheType cacheType, bool removeSimilar = false)
        {
            if (cacheType != CacheType.Disk)
                memory.TryRemove(key, out _);
            return Task.CompletedTask;
        }

        internal async Task<Bitmap> LoadAsync(string path, ImageSource source, string cacheKey)
        {
            if (cacheKey != null && memory.TryGetValue(cacheKey, out var cached) && !cached.IsRecycled)
                return cached;
            var bitmap = await ReadAsync(path, source) ?? throw new InvalidDataException($"Not an image: {path}");
            if (cacheKey != null)
                memory[cacheKey] = bitmap;
            return bitmap;
        }

        static async Task<Bitmap> ReadAsync(string path, ImageSource source)
        {
            if (source == ImageSource.Filepath)
                return Decode(await File.ReadAllBytesAsync(path));
            if (source == ImageSource.Url)
            {
                var uri = new Uri(path);
                if (uri.IsFile)
                    return Decode(await File.ReadAllBytesAsync(uri.LocalPath));
                if (!uri.IsLoopback)
                    throw new HttpRequestException($"No network here: {uri.Host} can't be reached");
                return Decode(await Http.GetByteArrayAsync(uri));
            }

            var name = System.IO.Path.GetFileNameWithoutExtension(path).ToLowerInvariant();
            var id = AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => !a.IsDynamic && a.GetManifestResourceNames().Any(r => r.StartsWith("Resources/drawable/")))
                .Select(a => a.GetTypes().FirstOrDefault(t => t.Name == "Drawable" && t.DeclaringType?.Name == "Resource")?.GetField(name, BindingFlags.Public | BindingFlags.Static))
                .FirstOrDefault(f => f != null)?.GetRawConstantValue() as int? ?? throw new FileNotFoundException($"No drawable named {name}");
            return BitmapFactory.DecodeResource(Android.App.Application.Context?.Resources, id);
        }

        static Bitmap Decode(byte[] bytes) => BitmapFactory.DecodeByteArray(bytes, 0, bytes.Length);
    }
}

namespace FFImageLoading.Cache
{
    public enum CacheType
    {
        Memory,
        Disk,
        All,
        None,
    }
}

namespace FFImageLoading.Work
{
    public enum ImageSource
    {
        Filepath,
        Url,
        ApplicationBundle,
        CompiledResource,
    }

    /// <summary>What is running (or has run) to load an image into a view.</summary>
    public interface IScheduledWork
    {
    }

    /// <summary>One image load, set up step by step, then started with Into or IntoAsync.</summary>
    public class TaskParameter : IScheduledWork
    {
        readonly ImageService service;
        readonly string path;
        readonly ImageSource source;
        string cacheKey;
        string placeholderPath;
        ImageSource placeholderSource;
        Action success;
        Action<Exception> error;

        internal TaskParameter(ImageService service, string path, ImageSource source)
        {
            this.service = service;
            this.path = path;
            this.source = source;
        }

        public TaskParameter WithCache(CacheType cacheType) => this;

        public TaskParameter CacheKey(string key)
        {
            cacheKey = key;
            return this;
        }

        public TaskParameter LoadingPlaceholder(string path, ImageSource source = ImageSource.Filepath)
        {
            placeholderPath = path;
            placeholderSource = source;
            return this;
        }

        public TaskParameter Success(Action action)
        {
            success = action;
            return this;
        }

        public TaskParameter Error(Action<Exception> action)
        {
            error = action;
            return this;
        }

        /// <summary>Starts the load; a failure goes to Error only.</summary>
        public IScheduledWork Into(ImageViewAsync imageView)
        {
            _ = IntoAsync(imageView).ContinueWith(t => t.Exception, TaskContinuationOptions.OnlyOnFaulted);
            return this;
        }

        public async Task IntoAsync(ImageViewAsync imageView)
        {
            try
            {
                if (placeholderPath != null)
                    imageView.SetImageBitmap(await service.LoadAsync(placeholderPath, placeholderSource, null));
                imageView.SetImageBitmap(await service.LoadAsync(path, source, cacheKey));
                success?.Invoke();
            }
            catch (Exception ex)
            {
                error?.Invoke(ex);
                throw;
            }
        }
    }
}
