/*
 * Applies the effect's padding to the native Android button once at attach, truncating each side
 * to whole pixels.
 */
using Android.Widget;
using Sybenia.Mobile.Core.Xaml.Effects;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using XButton = Xamarin.Forms.Button;

[assembly: Xamarin.Forms.ExportEffect(typeof(Sybenia.Mobile.Droid.Xaml.Effects.Customize.CustomizeButtonEffectImp), "CustomizeButtonEffect")]

namespace Sybenia.Mobile.Droid.Xaml.Effects.Customize
{
    public class CustomizeButtonEffectImp : AbstractEffect<CustomizeButtonEffect, XButton, Android.Widget.Button>
    {
        protected override void OnAttached()
        {
            base.OnAttached();
            SetProps();
        }

        private void SetProps()
        {
            // A Top of -1 means no padding was given. Only Top is checked, so whenever Top is set,
            // the other sides are applied as they are; for example, (8, 4, 8, 4) becomes
            // SetPadding(8, 4, 8, 4).
            if (effect._Padding.Top != -1)
            {
                Thickness padding = effect._Padding;
                control.SetPadding((int)padding.Left, (int)padding.Top, (int)padding.Right, (int)padding.Bottom);
            }                
        }
    }
}
