/*
 * Bitmap helpers for reading a photo's rotation from its EXIF orientation tag and rotating a
 * bitmap. TryGetImageRotation returns degrees, the same unit RotateImage takes.
 */
using System;
using System.IO;
using Android.Graphics;
using Android.Provider;
using Android.Support.Media;
using Sybenia.Mobile.Core.Helpers;
using Sybenia.Mobile.Core.Services.PictureData;

namespace Sybenia.Mobile.Droid.Native.Extensions
{
    public static class ImageExtensions
    {
        public const int ROTATION_0   = 0;
        public const int ROTATION_90  = 90;
        public const int ROTATION_180 = 180;
        public const int ROTATION_270 = 270;
        public const int ROTATION_360 = 360;

        private static readonly ImageService imageService;

        static ImageExtensions() => imageService = FabIoC.Service<ImageService>();

        public static void SaveImageToPhotoGallery(
            Android.Content.Context context,
            Bitmap bitmap,
            string title,
            string description) {
        }

        /// <summary>
        /// Builds a new bitmap through a rotation matrix with filtering on. For 90 or 270 degrees
        /// the width and height swap, e.g. 400x300 becomes 300x400.
        /// </summary>
        public static Bitmap RotateImage(this Bitmap img, int degree) {
            var mtx = new Matrix();

            mtx.PostRotate(degree);

            return Bitmap.CreateBitmap(img, 0, 0, img.Width, img.Height, mtx, true);
        }

        public static int TryGetImageRotation(this string fileUrl) {
            return TryGetImageRotation(new ExifInterface(fileUrl));
        }

        public static int TryGetImageRotation(this Stream fileUrl) {
            return TryGetImageRotation(new ExifInterface(fileUrl));
        }

        /// <summary>
        /// Only the three plain rotation orientations are mapped. Normal, mirrored or transposed
        /// orientations, a missing tag and any read error all give 0. Errors are printed to the
        /// console, not rethrown.
        /// </summary>
        public static int TryGetImageRotation(ExifInterface exifInterface) {
            try {
                var orientation = exifInterface.GetAttributeInt(ExifInterface.TagOrientation, ExifInterface.OrientationNormal);

                switch (orientation) {
                    case ExifInterface.OrientationRotate90:
                        return ROTATION_90;
                    case ExifInterface.OrientationRotate180:
                        return ROTATION_180;
                    case ExifInterface.OrientationRotate270:
                        return ROTATION_270;
                    default:
                        return ROTATION_0;
                }
            }
            catch (Exception e) {
                PrintConsoleHelper.PrintConsole(e.ToString());
                return ROTATION_0;
            }
        }
    }
}
