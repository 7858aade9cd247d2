/*
 * Applies the editor effect's return-key type and optional centered text to the native Android
 * EditText. It removes the default background at attach and reapplies the values whenever the
 * effect raises OnUpdate.
 */
using Android.Widget;
using Sybenia.Mobile.Core.Xaml.Effects;
using Sybenia.Mobile.Droid.Native.Helpers;
using Xamarin.Forms.Internals;
using XEditor = Xamarin.Forms.Editor;

[assembly: Xamarin.Forms.ExportEffect(typeof(Sybenia.Mobile.Droid.Xaml.Effects.Customize.CustomEditorEffectImp), "CustomEditorEffect")]

namespace Sybenia.Mobile.Droid.Xaml.Effects.Customize
{
    public class CustomEditorEffectImp : AbstractEffect<CustomEditorEffect, XEditor, EditText>
    {
        protected override void OnAttached()
        {
            base.OnAttached();
            // Setting the background to null drops the EditText's default background drawable.
            control.Background = null;
            effect.OnUpdate += UpdateControl;
            UpdateControl();
        }
        protected override void OnDetached()
        {
            base.OnDetached();
            effect.OnUpdate -= UpdateControl;
        }

        /// <summary>
        /// The optional parameter lets the same method serve as the OnUpdate handler and also be
        /// called directly. Gravity is set only when _CenterText is true, so turning it off leaves
        /// the last gravity in place.
        /// </summary>
        private void UpdateControl(string obj = null)
        {
            control.ImeOptions = DeviceHelper.GetImeAction(effect._ReturnType);
            if (effect._CenterText)
            {
                control.Gravity = Android.Views.GravityFlags.Center;
            }
        }
    }
}
