/*
 * Makes the native picker field a single centered line and replaces its background with a bare
 * GradientDrawable, so no underline is drawn. This runs once at attach, and nothing is undone at
 * detach.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Widget;
using Sybenia.Mobile.Core.Xaml.Effects;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using XPicker = Xamarin.Forms.Picker;

[assembly: Xamarin.Forms.ExportEffect(typeof(Sybenia.Mobile.Droid.Xaml.Effects.Customize.CustomPickerEffectImp), "CustomPickerEffect")]

namespace Sybenia.Mobile.Droid.Xaml.Effects.Customize
{
    public class CustomPickerEffectImp : AbstractEffect<CustomPickerEffect, XPicker, EditText>
    {
        protected override void OnAttached()
        {
            base.OnAttached();

            control.SetSingleLine(true);
            control.Gravity = Android.Views.GravityFlags.Center;
            //Remove line
            var gd = new GradientDrawable();
            // A zero-width stroke draws no border at all.
            gd.SetStroke(0, Android.Graphics.Color.Transparent); // last value is color
            control.Background = gd;
        }
    }
}
