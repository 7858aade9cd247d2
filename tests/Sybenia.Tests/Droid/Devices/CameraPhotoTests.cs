/*
 * Drives the photo and video service through a MainActivity. Each test starts a capture or pick,
 * then reads the intent the service started and its request code (888 for the camera, 8888 for the
 * photo library, 2912 for the video library). The test then plays the other app by writing a file
 * or sharing one, dispatches the activity result and awaits the service's task. The helpers build
 * test media: Jpeg makes a half red, half blue picture with an EXIF orientation spliced in. Mp4
 * writes only the boxes that carry a movie's timescale, duration and track size, and Shared saves
 * bytes under the storage's Gallery folder and hands back a provider URI.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Provider;
using Android.Support.Media;
using Android.Support.V4.Content;
using SkiaSharp;
using Sybenia.Mobile;
using Sybenia.Mobile.Core.ServicesPlatform.CameraPhoto;
using Sybenia.Mobile.Droid;
using Sybenia.Mobile.Droid.Services.CameraPhoto;
using Xamarin.Forms;
using Xunit;
using Uri = Android.Net.Uri;

namespace Sybenia.Tests.Droid.Devices
{
    /// <summary>The camera and the gallery are played by the test: it writes the file and hands back the result.</summary>
    [Collection("XForms")]
    public class CameraPhotoTests : DeviceTest
    {
        /// <summary>
        /// The factory builds the service on first resolve, bound to this test's Activity, so
        /// intents and results go through that same activity.
        /// </summary>
        ICameraPhotoService Service()
        {
            var activity = Activity;
            FabIoC.RegisterSingletonLazy(() => new CameraPhotoService(activity), typeof(ICameraPhotoService));
            return FabIoC.Service<ICameraPhotoService>();
        }

        /// <summary>
        /// Runs once at API 28, expecting a content URI from the app's provider, and once at API
        /// 21, expecting a file URI.
        /// </summary>
        [Theory]
        [InlineData(28, "content")]
        [InlineData(21, "file")] // up to Android 5 the camera gets a file URI and the write grant through ClipData
        public async Task ACameraPhotoComesBackUprightScaledToFitAndReadable(int sdk, string scheme)
        {
            // SdkInt is set before the call because the expected URI scheme, authority and grant
            // below all depend on it.
            Build.VERSION.SdkInt = (BuildVersionCodes)sdk;
            var taking = Service().TakeCameraPhotoAsync(100, 100);

            // Exactly one activity must have been started: the image capture intent with request
            // code 888.
            var (intent, code) = Assert.Single(Activity.StartedActivities);
            Assert.Equal((MediaStore.ActionImageCapture, 888), (intent.Action, code));
            var output = (Uri)intent.GetParcelableExtra(MediaStore.ExtraOutput);
            Assert.Equal(scheme, output.Scheme);
            // Above API 21 the authority is the app's provider_name string, while a file URI has
            // an empty authority.
            Assert.Equal(sdk > 21 ? Activity.GetString(Resource.String.provider_name) : "", output.Authority);
            // The ClipData holding the output URI, together with the write-grant flag, must be
            // present at API 21 or below and absent above it.
            Assert.Equal(sdk <= 21, intent.ClipData?.GetItemAt(0).Uri == output && intent.Flags.HasFlag(ActivityFlags.GrantWriteUriPermission));
            // Acting as the camera, the test writes a 400 x 200 JPEG tagged rotate-90 to the URI
            // the service supplied.
            using (var file = Activity.ContentResolver.OpenOutputStream(output))
                file.Write(Jpeg(400, 200, ExifInterface.OrientationRotate90));
            // A null data intent is enough here, since the service reads back the file it named
            // itself.
            Activity.DispatchActivityResult(888, Result.Ok, null);

            var photo = await Within(taking);
            // 400 x 200 turned upright is 200 x 400; the 100 dp box is 300 px at density 3. Both sizes are the scaled ones.
            Assert.Equal((150, 300, 150, 300), (photo.OriginalWidth, photo.OriginalHeight, photo.ScaledWidth, photo.ScaledHeight));
            // The returned stream decodes to the scaled 150 x 300 picture, and its bytes equal
            // Bytes, so both properties carry the same encoded image.
            var shown = SKBitmap.Decode(photo.Stream);
            Assert.Equal(photo.Bytes, ((MemoryStream)photo.Stream).ToArray());
            Assert.Equal((150, 300), (shown.Width, shown.Height));
            // The picture's left half (red) is its top once upright.
            Assert.True(IsRed(shown.GetPixel(75, 60)) && !IsRed(shown.GetPixel(75, 240)));
        }

        [Fact]
        public async Task ACancelledOrEmptyCameraShotGivesCancelled()
        {
            var service = Service();
            var taking = service.TakeCameraPhotoAsync();
            // A cancelled result completes the task with Cancelled set; the task does not fault.
            Activity.DispatchActivityResult(888, Result.Canceled, null);
            Assert.True((await Within(taking)).Cancelled);

            // The same service instance takes a second capture. An OK result whose file was never
            // written also reports Cancelled.
            taking = service.TakeCameraPhotoAsync();
            Activity.DispatchActivityResult(888, Result.Ok, null); // the camera wrote nothing
            Assert.True((await Within(taking)).Cancelled);
        }

        [Fact]
        public async Task ALibraryPhotoComesFromItsContentUri()
        {
            var service = Service();
            var picking = service.TakeFromLibraryAsync();

            var (chooser, code) = Assert.Single(Activity.StartedActivities);
            Assert.Equal((Intent.ActionChooser, 8888), (chooser.Action, code));
            Assert.Equal("image/*", ((Intent)chooser.GetParcelableExtra(Intent.ExtraIntent)).Type);
            // The picked photo arrives as a content URI from another app's file provider, with the
            // data set on the result intent.
            Activity.DispatchActivityResult(8888, Result.Ok, new Intent().SetData(Shared(Jpeg(400, 200, ExifInterface.OrientationNormal), out _)));
            var photo = await Within(picking);
            // With no size given, a 400 x 200 photo is returned unscaled.
            Assert.Equal((400, 200), (photo.ScaledWidth, photo.ScaledHeight)); // fits the default 1365 px box as it is

            picking = service.TakeFromLibraryAsync();
            Activity.DispatchActivityResult(8888, Result.Ok, new Intent().SetData(MediaStore.Images.Media.ExternalContentUri)); // no provider here
            Assert.True((await Within(picking)).Cancelled);
        }

        [Fact]
        public async Task ALibraryVideoGivesItsLengthPlaceAndSizeAndFrames()
        {
            var service = Service();
            var picking = service.TakeVideoFromLibraryAsync(TimeSpan.FromMinutes(5));

            var (chooser, code) = Assert.Single(Activity.StartedActivities);
            Assert.Equal((Intent.ActionChooser, 2912), (chooser.Action, code));
            Assert.Equal("video/*", ((Intent)chooser.GetParcelableExtra(Intent.ExtraIntent)).Type);
            // 54300 units at timescale 600 make 90.5 seconds, which the service shows as 1:30.
            var mp4 = Mp4(timescale: 600, duration: 54300, width: 640, height: 360);
            Activity.DispatchActivityResult(2912, Result.Ok, new Intent().SetData(Shared(mp4, out var path)));
            var video = await Within(picking);
            // LocalUrl points at the shared file's real path, and FileSize is the byte count of
            // the header that was written.
            Assert.Equal((90.5, "1:30", new System.Uri(path), (long)mp4.Length), (video.DurationInSeconds, video.Duration, video.LocalUrl, video.FileSize));
            // A video from Downloads on newer Android names its file in the document ID.
            var download = Uri.Parse("content://com.android.providers.downloads.documents/document/" + System.Uri.EscapeDataString("raw:" + path));
            // GetPath unescapes the document ID and strips raw: to get back the plain path.
            Assert.Equal(path, download.GetPath(Activity));

            // A frame is blank here (nothing decodes video), at the video's size; none past the end.
            var frames = await service.GetFramesAtAsync(path, new List<TimeSpan> { TimeSpan.Zero, TimeSpan.FromSeconds(91) });
            // Only the frame at zero comes back, because 91 s lies past 90.5 s; its size is the
            // track's 640 x 360 from tkhd.
            Assert.Equal(new Size(640, 360), service.GetOriginSizePx(Assert.Single(frames)));

            picking = service.TakeVideoFromLibraryAsync(TimeSpan.FromMinutes(5));
            Activity.DispatchActivityResult(2912, Result.Ok, new Intent().SetData(Shared(Jpeg(4, 4, 1), out _))); // no video
            Assert.True((await Within(picking)).Cancelled);
            picking = service.TakeVideoFromLibraryAsync(TimeSpan.FromMinutes(5));
            Activity.DispatchActivityResult(2912, Result.Canceled, null);
            Assert.True((await Within(picking)).Cancelled);
        }

        [Fact]
        public void ThumbsTakeTheGivenSizeAndSizesComeFromTheHeader()
        {
            var service = Service();
            var jpeg = Jpeg(400, 200, ExifInterface.OrientationNormal);

            Assert.Equal(new Size(400, 200), service.GetOriginSizePx(jpeg));
            // CreateThumb returns exactly the requested size even when it differs from the 2:1
            // source. The stream overload returns a MemoryStream.
            Assert.Equal(new Size(50, 50), service.GetOriginSizePx(service.CreateThumb(jpeg, 50, 50)));
            Assert.Equal(new Size(20, 30), service.GetOriginSizePx(((MemoryStream)service.CreateThumb(new MemoryStream(jpeg), 20, 30)).ToArray()));
            Assert.Equal(new Size(-1, -1), service.GetOriginSizePx(new byte[] { 1, 2, 3 })); // as Android sets it
            // Null input gives Size.Zero, unlike unreadable bytes, which give -1 x -1, and a null
            // thumb source gives null.
            Assert.Equal(Size.Zero, service.GetOriginSizePx(null));
            Assert.Null(service.CreateThumb((byte[])null, 50, 50));
        }

        /// <summary>
        /// Loose thresholds allow for JPEG compression shifting the pure colours.
        /// </summary>
        static bool IsRed(SKColor color) => color.Red > 200 && color.Blue < 60;

        /// <summary>A file of the gallery, shared through the gallery app's file provider.</summary>
        Uri Shared(byte[] content, out string path)
        {
            // A new GUID name on every call keeps shared files from overwriting each other.
            path = Path.Combine(Storage, "Gallery", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, content);
            // The URI is issued under the gallery.files authority rather than the app's own
            // provider.
            return FileProvider.GetUriForFile(Activity, "gallery.files", new Java.IO.File(path));
        }

        /// <summary>A JPEG whose left half is red and right half blue, with an EXIF segment holding only the orientation.</summary>
        static byte[] Jpeg(int width, int height, int orientation)
        {
            using (var bitmap = new SKBitmap(width, height))
            {
                using (var canvas = new SKCanvas(bitmap))
                using (var red = new SKPaint { Color = SKColors.Red })
                {
                    canvas.Clear(SKColors.Blue);
                    canvas.DrawRect(0, 0, width / 2f, height, red);
                }

                var jpeg = bitmap.Encode(SKEncodedImageFormat.Jpeg, 95).ToArray();
                // APP1: "Exif\0\0", big-endian TIFF header, IFD0 with one SHORT entry 0x0112, no next IFD.
                var exif = new byte[] { 0xFF, 0xE1, 0, 34, 0x45, 0x78, 0x69, 0x66, 0, 0, 0x4D, 0x4D, 0, 42, 0, 0, 0, 8, 0, 1,
                    0x01, 0x12, 0, 3, 0, 0, 0, 1, 0, (byte)orientation, 0, 0, 0, 0, 0, 0 };
                // The EXIF segment goes right after the two-byte JPEG start-of-image marker and
                // ahead of the encoder's own segments.
                return jpeg.Take(2).Concat(exif).Concat(jpeg.Skip(2)).ToArray();
            }
        }

        /// <summary>An MP4 header: ftyp, then moov with mvhd (version 0) and one video trak's tkhd (version 0).</summary>
        static byte[] Mp4(int timescale, int duration, int width, int height)
        {
            // Version-0 mvhd content is 100 bytes, with the timescale at offset 12 and the
            // duration at offset 16, both big-endian.
            var mvhd = new byte[100];
            BinaryPrimitives.WriteInt32BigEndian(mvhd.AsSpan(12), timescale);
            BinaryPrimitives.WriteInt32BigEndian(mvhd.AsSpan(16), duration);
            var tkhd = new byte[84];
            // tkhd width and height are 16.16 fixed point at offsets 76 and 80 of version-0
            // content, hence the shift by 16.
            BinaryPrimitives.WriteInt32BigEndian(tkhd.AsSpan(76), width << 16);
            BinaryPrimitives.WriteInt32BigEndian(tkhd.AsSpan(80), height << 16);
            // ftyp carries major brand isom, minor version zero and isom as its one compatible
            // brand, followed by moov.
            return Box("ftyp", Encoding.ASCII.GetBytes("isom\0\0\0\0isom")).Concat(Box("moov", Box("mvhd", mvhd), Box("trak", Box("tkhd", tkhd)))).ToArray();
        }

        static byte[] Box(string type, params byte[][] content)
        {
            // Eight header bytes are reserved first, so the size written next counts the header
            // plus all nested content.
            var box = new byte[8].Concat(content.SelectMany(c => c)).ToArray();
            BinaryPrimitives.WriteInt32BigEndian(box, box.Length);
            // The four ASCII type characters fill bytes 4 to 7, after the big-endian size.
            Encoding.ASCII.GetBytes(type).CopyTo(box, 4);
            return box;
        }
    }
}
