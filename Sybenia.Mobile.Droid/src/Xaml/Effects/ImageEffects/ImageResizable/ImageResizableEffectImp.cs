/*
 * Turns a bundled nine-patch image into a stretchable drawable on an Android ImageView. The
 * element's file source, which starts with the Resizable/ folder, is mapped by name to a
 * Resource.Drawable field and decoded. When the bitmap carries a nine-patch chunk, it is shown
 * through a NinePatchDrawable. Failures are logged, and the decoded bitmap is recycled unless the
 * drawable now uses it.
 */
using Sybenia.Mobile.Core.Helpers;
using System;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Widget;
using Xamarin.Forms;
using static Android.Graphics.BitmapFactory;
using X.Forms.Core.Framework;
using Sybenia.Mobile.Core.Xaml.Effects;

[assembly: Xamarin.Forms.ExportEffect(typeof(Sybenia.Mobile.Droid.Xaml.Effects.ImageEffects.ImageResizable.ImageResizableEffectImp), "ImageResizableEffect")]

namespace Sybenia.Mobile.Droid.Xaml.Effects.ImageEffects.ImageResizable
{
    public class ImageResizableEffectImp : AbstractEffect<ImageResizableEffect, View, ImageView>
    {
        private const string RESIZABLE_FOLDER = "Resizable/";
        private const int FIRST_INDEX = 0;

        private Bitmap bitmap;

        /// <summary>
        /// Because OnAttached is async void, the attach call returns at the first await; every
        /// failure after that is caught and logged rather than raised.
        /// </summary>
        protected override async void OnAttached()
        {
            base.OnAttached();

            if (Container == null || (Control as ImageView) is null)
                return;

            try
            {
                // A missing or non-file source leaves this null, and the Remove below then throws
                // into the catch. The first RESIZABLE_FOLDER.Length characters are cut without
                // checking the prefix, so "Resizable/Bubble" becomes the field name "bubble".
                var source = ((Element as Image)?.Source as FileImageSource)?.File;
                //Remove Folder
                var nameImage = (source.Remove(FIRST_INDEX, RESIZABLE_FOLDER.Length)).ToLower();
                //Get ResourceId from Name
                var resourceId = (int)typeof(Resource.Drawable).GetField(nameImage).GetValue(null);
                //Get Image To Chunks
                bitmap = await BitmapFactory.DecodeResourceAsync(Container.Context.Resources, resourceId);

                // A bitmap without a chunk is not shown and is recycled in the finally block.
                var chunk = bitmap.GetNinePatchChunk();
                if (chunk != null)
                {
                    var ninePatchDrawable = new NinePatchDrawable(Container.Context.Resources, bitmap, chunk, new Rect(), null);
                    if (ninePatchDrawable != null)
                    {
                        (Control as ImageView).SetImageDrawable(ninePatchDrawable);
                        // The drawable now owns the bitmap, so clearing the field keeps the
                        // finally block from recycling pixels that are still on screen.
                        bitmap = null;
                    }
                }

            }
            catch (Exception ex)
            {
                FabHelper.NoAwait(Logger.DebugLogAsync($"{nameof(ImageResizableEffectImp)}: {ex.Message}"));
            }
            finally
            {
                // Still holds a bitmap only when there was no chunk or a step after decoding
                // failed.
                bitmap?.Recycle();
            }
        }
    }
}
