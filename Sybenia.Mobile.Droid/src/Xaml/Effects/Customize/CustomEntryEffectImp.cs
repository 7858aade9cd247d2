/*
 * Copies the entry effect's settings onto the native Android EditText once, when the effect
 * attaches: return key, text gravity, autocorrect or capitalization input type, and left and right
 * padding. Nothing reapplies them later, so changes made to the effect after attach are not shown.
 */
using Android.Views;
using Android.Widget;
using Android.Text;
using Sybenia.Mobile.Core.Xaml.Effects;
using Sybenia.Mobile.Droid.Native.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using XEntry = Xamarin.Forms.Entry;

[assembly: Xamarin.Forms.ExportEffect(typeof(Sybenia.Mobile.Droid.Xaml.Effects.Customize.CustomEntryEffectImp), "CustomEntryEffect")]

namespace Sybenia.Mobile.Droid.Xaml.Effects.Customize
{
    public class CustomEntryEffectImp : AbstractEffect<CustomEntryEffect, XEntry, EditText>
    {
        protected override void OnAttached()
        {
            base.OnAttached();
            SetProps();
        }

        private void SetProps()
        {
            control.ImeOptions = DeviceHelper.GetImeAction(effect._ReturnType);
            // An alignment value outside these five cases leaves the native gravity unchanged.
            // Right maps to End, which follows layout direction.
            switch (effect._TextAlignment)
            {
                case AlignmentText.Left:
                    control.Gravity = GravityFlags.Left;
                    break;
                case AlignmentText.Right:
                    control.Gravity = GravityFlags.End;
                    break;
                case AlignmentText.Start:
                    control.Gravity = GravityFlags.Start;
                    break;
                case AlignmentText.Center:
                    control.Gravity = GravityFlags.Center;
                    break;
                case AlignmentText.CenterHorizontal:
                    control.Gravity = GravityFlags.CenterHorizontal;
                    break;
            }
            // BoolEnum.None leaves the input type alone; False sets TextVariationLongMessage
            // without the flag.
            if(effect._AutoCorrect != BoolEnum.None)
            {
                control.InputType = effect._AutoCorrect == BoolEnum.True ? InputTypes.TextFlagAutoCorrect : InputTypes.TextVariationLongMessage;
            }
            // This assignment replaces the one above rather than combining with it, so when both
            // settings are given, the capitalization choice decides the input type.
            if (effect._AutoCapital != BoolEnum.None)
            {
                control.InputType = effect._AutoCapital == BoolEnum.True ? InputTypes.TextFlagCapSentences : InputTypes.TextVariationLongMessage;
            }
            // A value of -1 marks an unset padding. Values are truncated to int pixels, so 12.7
            // becomes 12, and top, right and bottom become 0.
            if(effect._LeftPadding != -1)
            {
                control.SetPadding((int)effect._LeftPadding, 0, 0, 0);
            }
            // SetPadding resets all four sides, so the left padding is passed on.
            if (effect._RightPadding != -1)
            {
                // With left 10 and right 20, the result is SetPadding(10, 0, 20, 0).
                control.SetPadding(control.PaddingLeft, 0, (int)effect._RightPadding, 0);
            }
        }
    }
}
