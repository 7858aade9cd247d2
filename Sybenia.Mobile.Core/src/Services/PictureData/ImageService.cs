using System;
using Xamarin.Forms;

namespace Sybenia.Mobile.Core.Services.PictureData
{
    public class ImageService
    {
        /// <summary>
        /// The size that fits the image into the box, keeping its aspect; an image that fits already keeps its size.
        /// An image without a size gives Size.Zero.
        /// </summary>
        public Size GetScaledImageSize(int width, int height, int maxWidth, int maxHeight)
        {
            if (width <= 0 || height <= 0)
                return Size.Zero;

            var scale = Math.Min(1d, Math.Min((double)maxWidth / width, (double)maxHeight / height));
            return new Size(Math.Round(width * scale), Math.Round(height * scale));
        }
    }
}
