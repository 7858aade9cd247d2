using System;
using Android.Content;
using Android.Graphics;
using Android.Renderscripts;

namespace Sybenia.Mobile.Droid.Native.Extensions
{
    public static class ViewExtensions
    {
        /// <summary>
        /// A copy of the bitmap blurred by RenderScript in the context; a radius above 25, RenderScript's most, blurs as
        /// 25.
        /// </summary>
        public static Bitmap Fastblur(this Bitmap sentBitmap, Context context, int radius)
        {
            var bitmap = sentBitmap.Copy(Bitmap.Config.Argb8888, true);
            var script = RenderScript.Create(context);
            var input = Allocation.CreateFromBitmap(script, bitmap);
            var output = Allocation.CreateTyped(script, input.Type);
            var blur = ScriptIntrinsicBlur.Create(script, Element.U8_4(script));
            blur.SetRadius(Math.Min(radius, 25));
            blur.SetInput(input);
            blur.ForEach(output);
            output.CopyTo(bitmap);
            script.Destroy();
            return bitmap;
        }
    }
}
