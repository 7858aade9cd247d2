/*
 * Closes the soft keyboard when the user touches or scrolls the native ListView, as long as the
 * effect's _HideKeyboardWhenScrolling is on and the list is not refreshing. Touch events are
 * passed through unhandled so the list still scrolls.
 */
using Android.Views;
using Android.Widget;
using Sybenia.Mobile.Core.Xaml.Effects;
using Xamarin.Forms;

[assembly: Xamarin.Forms.ExportEffect(typeof(Sybenia.Mobile.Droid.Xaml.Effects.Customize.CustomListViewEffectImp), "CustomListViewEffect")]

namespace Sybenia.Mobile.Droid.Xaml.Effects.Customize
{
    public class CustomListViewEffectImp : AbstractEffect<CustomListViewEffect, Xamarin.Forms.ListView, global::Android.Widget.ListView>
    {
        protected override void OnAttached()
        {
            base.OnAttached();
            control.Scroll += OnScrolled;
            control.Touch += OnTouch;
            control.NestedScrollingEnabled = true;
        }

        protected override void OnDetached()
        {
            control.Scroll -= OnScrolled;
            control.Touch -= OnTouch;
            base.OnDetached();
        }

        void OnTouch(object sender, Android.Views.View.TouchEventArgs args)
        {
            // Leaving the event unhandled lets the ListView process the touch normally.
            args.Handled = false;
            if (effect._HideKeyboardWhenScrolling && !element.IsRefreshing) {
                Sybenia.Mobile.Core.Helpers.FabHelper.CloseKeyboard();
            }
        }

        void OnScrolled(object sender, global::Android.Widget.AbsListView.ScrollEventArgs args)
        {
            if (effect._HideKeyboardWhenScrolling && !element.IsRefreshing) {
                var child = control.GetChildAt(0);
                // Estimates the scroll offset as the first visible position times the child height
                // minus the child's top. For example, position 2, height 100 and top −30 give 230,
                // which closes the keyboard; at the very top the offset is 0.
                if (child != null && -child.Top + control.FirstVisiblePosition * child.Height > 0) {
                    Sybenia.Mobile.Core.Helpers.FabHelper.CloseKeyboard();
                }
            }
        }
    }
}
