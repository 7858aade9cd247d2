/*
 * Lets the shared app take a camera photo, pick an image or a video from the gallery, make
 * thumbnails and pull frames out of a video. Each pick method stores a new TaskCompletionSource,
 * subscribes OnActivityForResult to MainActivity.ActivityForResultReceived, starts an intent with
 * its own request code and awaits the source. OnActivityForResult sends the result by request code
 * to a processor, which unsubscribes, decodes and scales the media, and completes the source. The
 * path and uri fields carry the camera file or gallery item from launch to result, and a new call
 * replaces the pending source. UriConverter turns content and document URIs into file-system
 * paths.
 */
using Android;
using Android.App;
using Android.Content;
using Android.Database;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Views;
using Sybenia.Mobile.Core.Helpers;
using Sybenia.Mobile.Core.Services.PictureData;
using Sybenia.Mobile.Core.ServicesPlatform.CameraPhoto;
using Java.Net;
using Java.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Debug = System.Diagnostics.Debug;
using Stream = System.IO.Stream;

using X.Forms.Core.Framework;
using X.Forms.Droid.Helpers;
using Xamarin.Forms;
using Sybenia.Mobile.Droid.Native.Extensions;
using Xamarin.Forms.Platform.Android;
using static Sybenia.Mobile.Core.Helpers.IntegerEx;

namespace Sybenia.Mobile.Droid.Services.CameraPhoto
{
    public class CameraPhotoService : ICameraPhotoService
    {
        /// <summary>
        /// GetFrameAtTime takes microseconds, so a 1.5 s position becomes 1,500,000.
        /// </summary>
        private const long SECONDS_TO_MICROSECONDS = 1000000;
        /// <summary>
        /// OnActivityForResult uses these three codes to tell which flow a result belongs to, so
        /// they must stay distinct. Any other code falls to its default branch.
        /// </summary>
        private const int CAMERA_REQUEST_CODE = 888;
        private const int IMAGE_GALLERY_REQUEST_CODE = 8888;
        private const int VIDEO_GALLERY_REQUEST_CODE = 2912;
        /// <summary>
        /// The duration metadata is in milliseconds. Dividing by this gives seconds.
        /// </summary>
        private const int VIDEO_SCALE = 1000;

        private readonly Context currentContext;
        private readonly MainActivity mainActivity;

        const string GALLERY_FOLDER = "FabGallery";
        /// <summary>
        /// OpenCamera puts these two extra keys on the capture intent with the value 1, asking for
        /// the front lens.
        /// </summary>
        const string CAMERA_FRONT_PRE25 = "android.intent.extras.CAMERA_FACING";
        const string LENS_FRONT_POST25 = "android.intent.extras.LENS_FACING_FRONT";
        const string CAMERA_FRONT = "android.intent.extra.USE_FRONT_CAMERA";

        /// <summary>
        /// Resolved from FabIoC the first time a size must be fitted, then reused.
        /// </summary>
        ImageService sImage;

        public CameraPhotoService(Context context)
        {
            currentContext = context;
            // The as-cast gives null when the context is not a MainActivity. Every pick flow and
            // Reset use this field, so they need the service to be built with the main activity.
            mainActivity = currentContext as MainActivity;
        }

        /// <summary>
        /// A pick call overwrites these sources. The result processors complete them, and Reset
        /// sets them to null without completing them.
        /// </summary>
        TaskCompletionSource<PickedImageData> photoTaskCompletionSource;
        TaskCompletionSource<PickedVideoData> videoTaskCompletionSource;

        /// <summary>
        /// The desired size is given in device-independent units, and FindImageSizeWithAspect later
        /// turns it into pixels. OpenCamera runs only once both the storage-write and camera
        /// permissions are granted.
        /// </summary>
        public async Task<PickedImageData> TakeCameraPhotoAsync(double desiredWidth = 0, double desiredHeight = 0)
        {
            _desiredWidth = desiredWidth;
            _desiredHeight = desiredHeight;

            photoTaskCompletionSource = new TaskCompletionSource<PickedImageData>();

            var permissionResult = await DeviceHelper.ExecuteWhenPermissionsGrantedAsync(OpenCamera, currentContext,
                                                                                         new[] { Manifest.Permission.WriteExternalStorage, Manifest.Permission.Camera });
            // A permission denial gives the caller null, while a user cancel gives a
            // PickedImageData with Cancelled set.
            if (!permissionResult)
                photoTaskCompletionSource.SetResult(null);

            return await photoTaskCompletionSource.Task;
        }

        public async Task<PickedImageData> TakeFromLibraryAsync(double desiredWidth = 0, double desiredHeight = 0)
        {
            _desiredWidth = desiredWidth;
            _desiredHeight = desiredHeight;

            photoTaskCompletionSource = new TaskCompletionSource<PickedImageData>();

            // The handler is removed again when the result is processed, so every call must
            // subscribe before starting the activity.
            mainActivity.ActivityForResultReceived += OnActivityForResult;

            var intent = new Intent();
            intent.SetType("image/*");
            intent.SetAction(Intent.ActionGetContent);
            mainActivity.StartActivityForResult(Intent.CreateChooser(intent, "Select photo"), IMAGE_GALLERY_REQUEST_CODE);

            return await photoTaskCompletionSource.Task;
        }

        public async Task<PickedVideoData> TakeVideoFromLibraryAsync(TimeSpan maxDuration)
        {
            videoTaskCompletionSource = new TaskCompletionSource<PickedVideoData>();

            // The handler is attached inside the granted callback, so a denied request leaves no
            // subscription behind.
            var permissionResult = await DeviceHelper.ExecuteWhenPermissionsGrantedAsync(() =>
            {
                mainActivity.ActivityForResultReceived += OnActivityForResult;

                var intent = new Intent();
                intent.SetType("video/*");
                intent.SetAction(Intent.ActionGetContent);
                mainActivity.StartActivityForResult(Intent.CreateChooser(intent, "Select Video"), VIDEO_GALLERY_REQUEST_CODE);
            }, currentContext, new[] { Manifest.Permission.ReadExternalStorage });

            if (!permissionResult)
                videoTaskCompletionSource.SetResult(null);

            return await videoTaskCompletionSource.Task;
        }

        #region Helpers

        /// <summary>
        /// Scales to exactly widthPx by heightPx without keeping the aspect ratio, then re-encodes
        /// as JPEG at quality 85. Null or empty input comes back unchanged.
        /// </summary>
        public byte[] CreateThumb(byte[] bytes, int widthPx, int heightPx)
        {
            return CreateThumb(bytes, widthPx, heightPx, ProvideCompressionBitmapFactoryOptions());
        }

        /// <summary>
        /// Buffers the rest of the stream from its current position into memory. The returned
        /// stream starts at position 0, and the input stream stays open.
        /// </summary>
        public Stream CreateThumb(Stream stream, int widthPx, int heightPx)
        {
            byte[] bytes = null;
            using (var memoryStream = new MemoryStream())
            {
                stream.CopyTo(memoryStream);
                bytes = memoryStream.ToArray();
            }

            var thumbImage = CreateThumb(bytes, widthPx, heightPx, ProvideCompressionBitmapFactoryOptions());
            return new MemoryStream(thumbImage);
        }

        public Size GetOriginSizePx(byte[] bytes)
        {
            try
            {
                // With InJustDecodeBounds only the header is read, so no pixel memory is
                // allocated. Any exception gives Size.Zero.
                var originImageOptions = new BitmapFactory.Options() { InJustDecodeBounds = true };

                BitmapFactory.DecodeByteArray(bytes, 0, bytes.Length, originImageOptions);

                return new Size(originImageOptions.OutWidth, originImageOptions.OutHeight);
            }
            catch
            {
                return Size.Zero;
            }
        }

        /// <summary>
        /// Detaches the result handler and drops both pending sources without setting a result, so
        /// a caller still awaiting one is not resumed by this service.
        /// </summary>
        public void Reset()
        {
            mainActivity.ActivityForResultReceived -= OnActivityForResult;
            photoTaskCompletionSource = null;
            videoTaskCompletionSource = null;
        }
        #endregion

        #region Create photo
        /// <summary>
        /// Creates an empty temporary JPEG and records its path for ProcessCameraPhotoResult, then
        /// asks the camera app to write into it. Any failure is logged and sent through
        /// OnActivityForResult with code -1. No request code matches -1, so the default branch
        /// completes the photo task as cancelled.
        /// </summary>
        void OpenCamera()
        {
            try
            {
                mainActivity.ActivityForResultReceived += OnActivityForResult;
                var intent = new Intent(MediaStore.ActionImageCapture);
                Android.Net.Uri contentUri = null;

                // CreateFilePatch creates the parent folder. Mkdirs creates this last level when
                // it is missing.
                directory = new Java.IO.File(string.Format("{0}", CreateFilePatch("test_f_what")));
                if (!directory.Exists())
                    directory.Mkdirs();

                // The GUID prefix keeps names unique across captures, and CreateTempFile adds its
                // own random part as well.
                var storagePath = Java.IO.File.CreateTempFile(System.Guid.NewGuid().ToString(), ".jpg", directory);
                path = storagePath.AbsolutePath;

                if ((int)Build.VERSION.SdkInt >= 24)
                    contentUri = FileProvider.GetUriForFile(mainActivity, mainActivity.GetString(Resource.String.provider_name), storagePath);
                else
                    contentUri = Android.Net.Uri.FromFile(storagePath);

                intent.PutExtra(LENS_FRONT_POST25, 1);
                intent.PutExtra(CAMERA_FRONT_PRE25, 1);
                intent.PutExtra(MediaStore.ExtraOutput, contentUri);

                if ((int)Build.VERSION.SdkInt <= 21)
                {
                    // On these older versions the URI is attached as ClipData so that the
                    // write-permission flag covers it for the camera app.
                    intent.ClipData = ClipData.NewRawUri("", contentUri);
                    intent.AddFlags(ActivityFlags.GrantWriteUriPermission);
                }
                mainActivity.StartActivityForResult(intent, CAMERA_REQUEST_CODE);
            }
            catch (Exception exc)
            {
                Logger.DebugLogAsync($"[{nameof(CameraPhotoService)}].{nameof(OpenCamera)}: {exc.Message}");
                OnActivityForResult(-1, Result.Canceled, null);
            }
        }

        /// <summary>
        /// Makes sure the folder exists and returns the combined path. It does not create the file
        /// or subfolder itself.
        /// </summary>
        string CreateFilePatch(string filename)
        {
            var directory = CreateCacheFolder();
            System.IO.Directory.CreateDirectory(directory);
            return System.IO.Path.Combine(directory, filename);
        }

        void OnActivityForResult(int requestCode, Result resultCode, Intent data)
        {
            switch (requestCode)
            {
                case CAMERA_REQUEST_CODE: ProcessCameraPhotoResult(resultCode); break;
                case IMAGE_GALLERY_REQUEST_CODE: ProcessGalleryPhotoResult(resultCode, data); break;
                case VIDEO_GALLERY_REQUEST_CODE: ProcessGalleryVideoResult(resultCode, data); break;
                // Only the photo source is completed here. A pending video source is left
                // untouched.
                default: photoTaskCompletionSource?.SetResult(new PickedImageData() { Cancelled = true }); break;
            }
        }

        /// <summary>
        /// Gets the path of the cache folder.
        /// </summary>
        /// <returns>The cache folder path.</returns>
        string CreateCacheFolder()
        {
            // Resolves to a fixed subfolder of the shared Documents directory on external storage.
            // CreateFilePatch creates it.
            return Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDocuments).AbsolutePath + "/FabGalleryFab";
        }

        /// <summary>
        /// Decodes with the given options, scales to the exact target size with filtering and
        /// re-encodes as JPEG at quality 85.
        /// </summary>
        byte[] CreateThumb(byte[] bytes, int widthPx, int heightPx,
                          BitmapFactory.Options options)
        {
            if (bytes == null || bytes.Length < 1)
                return bytes;

            var image = BitmapFactory.DecodeByteArray(bytes, 0, bytes.Length, options);
            var thumb = Bitmap.CreateScaledBitmap(image, widthPx, heightPx, true);

            var stream = new MemoryStream();
            thumb.Compress(Bitmap.CompressFormat.Jpeg, 85, stream);
            bytes = stream.ToArray();

            BitmapFactory.DecodeByteArray(bytes, 0, bytes.Length, options);
            return bytes;
        }

        async Task<MemoryStream> CreateThumbAsync(Bitmap bitmap, int widthPx, int heightPx,
                  BitmapFactory.Options options)
        {
            // The returned stream is left at its end after compression. Callers that read from it
            // must rewind first, as ProcessCameraPhotoResult does.
            bitmap = Bitmap.CreateScaledBitmap(bitmap, widthPx, heightPx, true);
            var stream = new MemoryStream();
            await bitmap.CompressAsync(Bitmap.CompressFormat.Jpeg, 85, stream);
            return stream;
        }

        double _desiredWidth, _desiredHeight;
        int _desiredWidthPx, _desiredHeightPx;
        void FindImageSizeWithAspect(byte[] imgBytes)
        {
            // ToPixels multiplies by screen density, so 300 on a density-2 screen gives 600 px. A
            // size that is not above zero falls back to 1365 px. The fitted result from
            // ImageService then overwrites both pixel fields.
            _desiredWidthPx = _desiredWidth > 0 ? (int)mainActivity.ToPixels(_desiredWidth) : 1365;
            _desiredHeightPx = _desiredHeight > 0 ? (int)mainActivity.ToPixels(_desiredHeight) : 1365;
            var size = GetOriginSizePx(imgBytes);
            sImage = sImage ?? FabIoC.Service<ImageService>();
            var result = sImage.GetScaledImageSize((int)size.Width, (int)size.Height, _desiredWidthPx, _desiredHeightPx);

            _desiredWidthPx = (int)result.Width;
            _desiredHeightPx = (int)result.Height;
        }

        /// <summary>
        /// OpenCamera or ProcessGalleryPhotoResult sets these, and ProcessCameraPhotoResult clears
        /// them in its finally block. A non-null uri marks gallery content.
        /// </summary>
        string path;
        Android.Net.Uri uri;
        Java.IO.File directory;

        /// <summary>
        /// Handles both the camera and the gallery image. It decodes the full image, corrects its
        /// EXIF rotation, encodes it once to measure its rotated size, fits that to the desired
        /// pixels and scales. It then decodes the scaled JPEG again to report its size. The
        /// original and scaled sizes are both set from that scaled bitmap. Exceptions are caught
        /// inside because async void cannot pass them to a caller.
        /// </summary>
        async void ProcessCameraPhotoResult(Result resultCode)
        {
            Bitmap bitmap = default(Bitmap);
            // Must be read before the camera branch assigns uri.
            bool isGalleryContent = uri != null;

            MemoryStream ms = new MemoryStream();
            try
            {
                // Unsubscribing first stops handlers from piling up across calls, which would make
                // later results processed more than once.
                mainActivity.ActivityForResultReceived -= OnActivityForResult;

                if (resultCode == Result.Ok)
                {
                    int rotation = 0;

                    if (!isGalleryContent)
                    {
                        uri = Android.Net.Uri.FromFile(new Java.IO.File(path));
                        // For a camera photo, the rotation is read from the file on disk. For
                        // gallery content it is read from a content stream.
                        rotation = path.TryGetImageRotation();
                    }
                    else
                    {
                        rotation = currentContext.ContentResolver.OpenInputStream(uri).TryGetImageRotation();
                    }

                    bitmap = BitmapFactory.DecodeStream(currentContext.ContentResolver.OpenInputStream(uri));
                    bitmap = bitmap.RotateImage(rotation);

                    PrintConsoleHelper.PrintConsole($"~~~~~~~~~~~~~ Started! Size: {bitmap.AllocationByteCount.ToSize(SizeUnits.KB)}");
                    await bitmap.CompressAsync(Bitmap.CompressFormat.Jpeg, 85, ms);
                    // The size is measured from the rotated image, so a portrait photo keeps a
                    // portrait target.
                    FindImageSizeWithAspect(ms.ToArray());
                    ms = await CreateThumbAsync(bitmap, _desiredWidthPx, _desiredHeightPx, ProvideCompressionBitmapFactoryOptions());
                    ms.Seek(0, SeekOrigin.Begin);
                    bitmap = BitmapFactory.DecodeStream(ms);
                    ms.Seek(0, SeekOrigin.Begin);
                    PrintConsoleHelper.PrintConsole($"~~~~~~~~~~~~~ Done! Size: {bitmap.AllocationByteCount.ToSize(SizeUnits.KB)}");

                    var data = ms.ToArray();
                    if (bitmap != null)
                    {
                        // TrySetResult does not throw if the source was already completed.
                        photoTaskCompletionSource.TrySetResult(new PickedImageData()
                        {
                            Stream = ms,
                            Bytes = data,
                            OriginalWidth = bitmap.Width,
                            OriginalHeight = bitmap.Height,
                            ScaledWidth = bitmap.Width,
                            ScaledHeight = bitmap.Height,
                        });
                    }
                }
                else if (resultCode == Result.Canceled)
                {
                    photoTaskCompletionSource.SetResult(new PickedImageData { Cancelled = true });
                }
            }
            catch (Exception exc)
            {
                FabHelper.NoAwait(Logger.DebugLogAsync($"[{nameof(CameraPhotoService)}].{nameof(ProcessCameraPhotoResult)}: {exc.Message}"));
                // The null-conditional covers a source that Reset has already cleared.
                photoTaskCompletionSource?.TrySetResult(new PickedImageData { Cancelled = true });
            }
            finally
            {
                // Recycles only the last decoded bitmap. Clearing uri makes the next call start as
                // a camera capture unless a gallery result sets it again.
                bitmap?.Recycle();
                uri = null;
                path = null;
            }
        }

        /// <summary>
        /// Putting the chosen content URI into uri sends ProcessCameraPhotoResult down its gallery
        /// branch. On cancel data is null, and the Ok branch is skipped anyway.
        /// </summary>
        void ProcessGalleryPhotoResult(Result resultCode, Intent data)
        {
            path = data?.Data?.ToString();
            uri = data?.Data;
            ProcessCameraPhotoResult(resultCode);
        }

        /// <summary>
        /// Reads the duration, resolves a file path through UriConverter and takes the file size
        /// from disk. If GetPath returns null, the System.Uri constructor throws and the task
        /// completes as cancelled.
        /// </summary>
        void ProcessGalleryVideoResult(Result resultCode, Intent data)
        {
            try
            {
                mainActivity.ActivityForResultReceived -= OnActivityForResult;

                if (resultCode == Result.Ok)
                {
                    var retriever = new MediaMetadataRetriever();
                    retriever.SetDataSource(currentContext, data.Data);

                    // For example, metadata "12500" gives 12.5 seconds.
                    var durationInSeconds = double.Parse(retriever.ExtractMetadata(MetadataKey.Duration)) / VIDEO_SCALE;
                    var uri = new System.Uri(UriConverter.GetPath(data.Data, currentContext), UriKind.Absolute);

                    videoTaskCompletionSource.TrySetResult(
                        new PickedVideoData
                        {
                            DurationInSeconds = durationInSeconds,
                            LocalUrl = uri,
                            Duration = durationInSeconds.ToVideoDuration(),
                            FileSize = new FileInfo(uri.LocalPath).Length
                        });
                }
                else if (resultCode == Result.Canceled)
                {
                    videoTaskCompletionSource.SetResult(new PickedVideoData { Cancelled = true });
                }
            }
            catch (Exception exc)
            {
                FabHelper.NoAwait(Logger.DebugLogAsync($"[{nameof(CameraPhotoService)}].{nameof(ProcessGalleryVideoResult)}: {exc.Message}"));
                videoTaskCompletionSource.SetResult(new PickedVideoData { Cancelled = true });
            }
        }

        /// <summary>
        /// Full decode to ARGB_8888 with no density scaling, so the decoded size matches the
        /// encoded pixels.
        /// </summary>
        BitmapFactory.Options ProvideCompressionBitmapFactoryOptions() => new BitmapFactory.Options()
        {
            InJustDecodeBounds = false,
            InPreferredConfig = Bitmap.Config.Argb8888,
            InDither = true,
            InScaled = false
        };
        #endregion

        #region Video Preview

        public async Task<List<byte[]>> GetFramesAtAsync(string videoSrc, List<TimeSpan> timeSpans)
        {
            // Runs on the thread pool, so the blocking waits inside GetFramesAt stay off the
            // calling thread.
            return await Task.Factory.StartNew<List<byte[]>>(() =>
            {
                return this.GetFramesAt(videoSrc, timeSpans);
            });
        }

        /// <summary>
        /// Gets the frames at.
        /// </summary>
        /// <returns>The frames at.</returns>
        private List<byte[]> GetFramesAt(string videoSrc, List<TimeSpan> timeSpans)
        {
            MediaMetadataRetriever retriever = new MediaMetadataRetriever();
            List<byte[]> frames = new List<byte[]>();
            try
            {
                videoSrc = System.Uri.UnescapeDataString(videoSrc);
                var isOurl = videoSrc.StartsWith("http", StringComparison.CurrentCultureIgnoreCase);
                var src = isOurl ? videoSrc : System.IO.Path.GetFullPath(videoSrc.Replace("file://", ""));
                if (isOurl)
                {
                    retriever.SetDataSource(src, new Dictionary<string, string>());
                }
                else
                {
                    retriever.SetDataSource(src);
                }

                // A local file that does not exist yields an empty list.
                if (!isOurl && !System.IO.File.Exists(src))
                {
                    FabHelper.NoAwait(Logger.DebugLogAsync("[XVideoViewRenderer].GetFrameAtAsync: File not exists!"));
                    return frames;
                }

                Bitmap bitmap = null;
                foreach (var t in timeSpans)
                {
                    // ClosestSync seeks to the nearest sync frame, so the frame may not sit
                    // exactly at the requested time.
                    bitmap = retriever.GetFrameAtTime((long)(t.TotalSeconds * SECONDS_TO_MICROSECONDS), Option.ClosestSync);

                    if (bitmap != null)
                    {
                        sImage = sImage ?? FabIoC.Service<ImageService>();
                        // Each frame is fitted within 1365 by 1365 px before it is re-encoded.
                        var result = sImage.GetScaledImageSize(bitmap.Width, bitmap.Height, 1365, 1365);
                        var memoryStream = CreateThumbAsync(bitmap, (int)result.Width, (int)result.Height, ProvideCompressionBitmapFactoryOptions()).GetAwaiter().GetResult();

                        if (memoryStream != null)
                        {
                            // This also overwrites the shared _desiredWidthPx and _desiredHeightPx
                            // fields used by the photo flow.
                            FindImageSizeWithAspect(memoryStream.ToArray());
                            frames.Add(memoryStream.GetBytesAsync().GetAwaiter().GetResult());
                            memoryStream.Dispose();
                        }

                        // A time with no frame is skipped, so the list can be shorter than
                        // timeSpans while keeping their order.
                        bitmap.Recycle();
                    }
                }

                return frames;
            }
            catch (Exception e)
            {
                // On error, the frames collected so far are still returned.
                FabHelper.NoAwait(Logger.DebugLogAsync($"[XVideoViewRenderer].GetFrameAtAsync: {e.Message}"));
                return frames;
            }
            finally
            {
                retriever.Dispose();
            }
        }
        #endregion
    }

    public static class UriConverter
    {
        /// <summary>
        /// Document URIs on API 19 and above are handled by provider. For the primary external
        /// storage volume the path is built directly. Download ids are either a raw path or a
        /// numeric id looked up in public downloads. Media ids are looked up by _id in the image,
        /// video or audio table. Other content URIs are queried for _data, file URIs return their
        /// path, and anything else gives null.
        /// </summary>
        public static string GetPath(this Android.Net.Uri uri, Context context)
        {
            bool isKitKat = Build.VERSION.SdkInt >= BuildVersionCodes.Kitkat;

            if (isKitKat && DocumentsContract.IsDocumentUri(context, uri))
            {
                if (isExternalStorageDocument(uri))
                {
                    // For example, "primary:DCIM/a.mp4" splits into "primary" and "DCIM/a.mp4",
                    // giving the external storage directory plus "/DCIM/a.mp4".
                    string[] split = DocumentsContract.GetDocumentId(uri).Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                    string type = split[0];

                    if ("primary".Equals(type, StringComparison.InvariantCultureIgnoreCase))
                    {
                        return Android.OS.Environment.ExternalStorageDirectory + "/" + split[1];
                    }
                }
                else if (isDownloadsDocument(uri))
                {
                    string id = DocumentsContract.GetDocumentId(uri);
                    // For example, "raw:/storage/emulated/0/Download/a.mp4" gives
                    // "/storage/emulated/0/Download/a.mp4".
                    if (id.StartsWith("raw:", StringComparison.Ordinal))
                        return id.Substring(4);
                    // An id that is not numeric falls back to querying the original URI.
                    if (!long.TryParse(id, out long downloadId))
                        return getDataColumn(context, uri, null, null);
                    Android.Net.Uri contentUri = ContentUris.WithAppendedId(
                            Android.Net.Uri.Parse("content://downloads/public_downloads"), downloadId);

                    return getDataColumn(context, contentUri, null, null);
                }
                else if (isMediaDocument(uri))
                {
                    string[] split = DocumentsContract.GetDocumentId(uri).Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                    string type = split[0];

                    Android.Net.Uri contentUri = null;
                    if ("image".Equals(type))
                    {
                        contentUri = MediaStore.Images.Media.ExternalContentUri;
                    }
                    else if ("video".Equals(type))
                    {
                        contentUri = MediaStore.Video.Media.ExternalContentUri;
                    }
                    else if ("audio".Equals(type))
                    {
                        contentUri = MediaStore.Audio.Media.ExternalContentUri;
                    }

                    // For example, "video:42" queries the video table with _id equal to "42".
                    string selection = "_id=?";
                    string[] selectionArgs = new string[] { split[1] };

                    return getDataColumn(context, contentUri, selection, selectionArgs);
                }
            }
            else
            {
                if ("content".Equals(uri.Scheme, StringComparison.InvariantCultureIgnoreCase))
                {
                    return getDataColumn(context, uri, null, null);
                }
                else if ("file".Equals(uri.Scheme, StringComparison.InvariantCultureIgnoreCase))
                {
                    return uri.Path;
                }
            }
            return null;
        }

        /// <summary>
        /// Reads the _data column of the first matching row. It returns null when there is no
        /// cursor or no row, and GetColumnIndexOrThrow throws when the column is missing. The
        /// cursor is closed in every case.
        /// </summary>
        public static string getDataColumn(Context context, Android.Net.Uri uri, string selection,
                string[] selectionArgs)
        {
            ICursor cursor = null;
            string column = "_data";
            string[] projection = { column };
            try
            {
                cursor = context.ContentResolver.Query(uri, projection, selection, selectionArgs,
                        null);
                if (cursor != null && cursor.MoveToFirst())
                {
                    int index = cursor.GetColumnIndexOrThrow(column);
                    return cursor.GetString(index);
                }
            }
            finally
            {
                if (cursor != null)
                    cursor.Close();
            }
            return null;
        }

        /// <summary>
        /// This and the next two helpers sort document URIs by exact provider authority.
        /// </summary>
        public static bool isExternalStorageDocument(Android.Net.Uri uri)
        {
            return "com.android.externalstorage.documents".Equals(uri.Authority);
        }

        public static bool isDownloadsDocument(Android.Net.Uri uri)
        {
            return "com.android.providers.downloads.documents".Equals(uri.Authority);
        }

        public static bool isMediaDocument(Android.Net.Uri uri)
        {
            return "com.android.providers.media.documents".Equals(uri.Authority);
        }
    }
}
