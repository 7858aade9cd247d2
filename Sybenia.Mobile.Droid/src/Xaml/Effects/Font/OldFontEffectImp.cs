/*
 * Platform side of OldFontEffect. It applies the effect's font and height to the native view when
 * attached, whenever the effect raises OnUpdate and whenever the element's Text changes. Font
 * loading goes through FontHelper, and every failure is caught inside OLDSetFont.
 */
using System;
using Sybenia.Mobile.Core.Xaml.Effects;
using Xamarin.Forms;

[assembly: Xamarin.Forms.ExportEffect(typeof(Sybenia.Mobile.Droid.Xaml.Effects.Font.OldFontEffectImp), "OldFontEffect")]

namespace Sybenia.Mobile.Droid.Xaml.Effects.Font
{
    public class OldFontEffectImp : AbstractEffect<OldFontEffect, VisualElement, Android.Views.View>
    {
        protected override void OnAttached()
        {
            // base.OnAttached fills effect, element and control; if it throws, OnUpdate is never
            // subscribed.
            base.OnAttached();
            effect.OnUpdate += OnFontUpdated;
            OLDSetFont();
        }

        protected override void OnDetached()
        {
            base.OnDetached();
            effect.OnUpdate -= OnFontUpdated;
        }

        private void OnFontUpdated(string obj)
        {
            OLDSetFont();
        }

        protected override void OnElementPropertyChanged(System.ComponentModel.PropertyChangedEventArgs args)
        {
            base.OnElementPropertyChanged(args);

            if (args.PropertyName == "Text")
            {
                OLDSetFont();
            }
        }

        /// <summary>
        /// EditText and Button are checked before the generic TextView, since both derive from it:
        /// those two only get the typeface, while any other TextView gets its size, typeface and
        /// start alignment set through FontHelper. A null control or a control of another type
        /// throws, and like any other exception it is caught below before anything on the view
        /// changes.
        /// </summary>
        private async void OLDSetFont()
        {
            try
            {
                if (Control == null)
                {
                    throw new NullReferenceException("OldFontEffect Control == null");
                }
                
                if (Control is Android.Widget.EditText button)
                {
                    button.Typeface = await GetFont();
                }
                else if (Control is Android.Widget.Button label)
                {
                    label.Typeface = await GetFont();
                }
                else if (Control is Android.Widget.TextView)
                {
                    await GetFont(Control as Android.Widget.TextView);
                }
                else
                {
                    throw new NotSupportedException($"OldFontEffect not working with {Control}");
                }
            }
            catch (ObjectDisposedException)
            {
            }
            catch (Exception)
            {
            }
        }

        private async System.Threading.Tasks.Task<Android.Graphics.Typeface> GetFont(Android.Widget.TextView textView = null)
        {
            // Passing a TextView makes FontHelper apply the size and typeface to it; without one,
            // only the typeface is returned.
            return await FontHelper.GetFontAsync(effect._Font, (float) effect._FontHeight, false, textView);
        }
    }
}
