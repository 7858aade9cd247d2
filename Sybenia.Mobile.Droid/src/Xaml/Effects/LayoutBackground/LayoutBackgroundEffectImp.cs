/*
 * Sets a layout's native background from an Android drawable resource named by the file path of
 * the effect's Image source. A path containing "Resizable/" loses that prefix and is drawn as a
 * nine-patch using the chunk stored in the decoded bitmap; other paths become a plain bitmap
 * background. The effect listens to its Image's PropertyChanged while attached and reapplies the
 * background when the Image source changes.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Sybenia.Mobile.Core.Helpers;
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Application = Android.App.Application;
using Debug = System.Diagnostics.Debug;
using File = Java.IO.File;
using View = Xamarin.Forms.View;
using ViewResource = Android.Views.View;
using Logger = X.Forms.Core.Framework.Logger;

[assembly: Xamarin.Forms.ExportEffect(typeof(Sybenia.Mobile.Droid.Xaml.Effects.LayoutBackground.LayoutBackgroundEffectImp), "LayoutBackgroundEffect")]

namespace Sybenia.Mobile.Droid.Xaml.Effects.LayoutBackground
{
    public class LayoutBackgroundEffectImp : AbstractEffect<Core.Xaml.Effects.LayoutBackgroundEffect, View, ViewGroup>
    {
        /// <summary>
        /// Marks nine-patch images, e.g. "Resizable/Panel" resolves to the resource field "panel"
        /// and is drawn as a nine-patch.
        /// </summary>
        private const string RESIZABLE_FOLDER = "Resizable/";
        private const int FIRST_INDEX         = 0;

        protected override async void OnAttached()
        {
            base.OnAttached();

            // The handler is added to the effect's Image, not the layout, and OnDetached removes
            // it from the same Image.
            if (effect?.Img != null)
                effect.Img.PropertyChanged += OnElementPropertyChanged;

            await ApplyBackground();
        }

        protected override void OnDetached()
        {
            base.OnDetached();

            if (effect?.Img != null)
                effect.Img.PropertyChanged -= OnElementPropertyChanged;
        }

        private async void OnElementPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            base.OnElementPropertyChanged(args);

            if (args.PropertyName == Xamarin.Forms.Image.SourceProperty.PropertyName)
                await ApplyBackground();
        }

        private async Task ApplyBackground()
        {
            // Any failure here is swallowed, such as a source that is not a FileImageSource or a
            // bitmap with no valid chunk, and the background stays unchanged.
            try
            {
                if(Container != null)
                {
                    var filePath    = ((FileImageSource)effect.Img.Source).File;
                    var isResizable = filePath.Contains(RESIZABLE_FOLDER);
                    // The name is lowercased to match the generated Resource.Drawable field names;
                    // Remove cuts the prefix length from the start of the path.
                    var imageFile   = isResizable ? filePath.Remove(0, RESIZABLE_FOLDER.Length).ToLower() : filePath.ToLower();
                    var field       = typeof(Resource.Drawable).GetField(imageFile);

                    // A name with no matching drawable field leaves the background untouched.
                    if (field != null)
                    {
                        // Resource ids are static int fields, so they are read with a null target.
                        var resourceId = (int)field.GetValue(null);

                        Bitmap bitmap = await BitmapFactory.DecodeResourceAsync(Container.Context.Resources, resourceId);

                        if (isResizable)
                        {
                            // The stretch regions come from the nine-patch chunk that the resource
                            // compiler stored in the bitmap; the empty Rect means zero padding.
                            byte[] chunk = bitmap.GetNinePatchChunk();
                            Container.SetBackground(new NinePatchDrawable(Container.Context.Resources, bitmap, chunk, new Rect(), null));
                        }
                        else
                        {
                            Container.SetBackground(new BitmapDrawable(Container.Context.Resources, bitmap));
                        }
                    }
                }
            }
            catch (Exception ex) { }
        }
    }
}
