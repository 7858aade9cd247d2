/*
 * Applies the label effect's max-lines setting to the native TextView and reports back how many
 * lines the text really takes up. SetProps turns off single-line mode and sets the max line count
 * on attach and each time the effect raises OnUpdate. Text or width changes schedule a one-shot
 * pre-draw listener that copies the laid-out line count into the effect's VisibleLines. The
 * listener field and the waiting flag are shared by CalculateMaxLines and OnDetached, which
 * removes any listener still pending.
 */
using System.ComponentModel;
using Android.Text;
using Android.Text.Style;
using Android.Widget;
using Sybenia.Mobile.Core.Helpers;
using Sybenia.Mobile.Core.Xaml.Effects;
using Sybenia.Mobile.Droid.Native.Listeners;
using Sybenia.Mobile.Droid.Renderers.Base;
using X.Forms.Core.Framework;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Object = Java.Lang.Object;

[assembly: Xamarin.Forms.ExportEffect(typeof(Sybenia.Mobile.Droid.Xaml.Effects.Customize.CustomizeLabelEffectImp), "CustomizeLabelEffect")]

namespace Sybenia.Mobile.Droid.Xaml.Effects.Customize
{
    public class CustomizeLabelEffectImp : AbstractEffect<CustomizeLabelEffect, Label, TextView>
    {
        PreDrawListenner preDrawListener;
        /// <summary>
        /// Set when a listener is added and cleared only inside that listener's callback.
        /// </summary>
        bool waitingForPreDraw;

        protected override void OnAttached()
        {
            base.OnAttached();
            SetProps();
            effect.OnUpdate += Effect_OnUpdate;
        }

        protected override void OnElementPropertyChanged(PropertyChangedEventArgs args)
        {
            base.OnElementPropertyChanged(args);
            // Width matters because the same text wraps to a different number of lines at a new
            // width.
            if (args.PropertyName == Label.TextProperty.PropertyName ||
               args.PropertyName == VisualElement.WidthProperty.PropertyName) {
                  CalculateMaxLines();
             }
        }

        protected override void OnDetached()
        {
            base.OnDetached();

            effect.OnUpdate -= Effect_OnUpdate;
            if (preDrawListener != null) {
                // Removed from the view tree before being disposed, so the tree is not left
                // holding a disposed listener.
                control.ViewTreeObserver.RemoveOnPreDrawListener(preDrawListener);
                preDrawListener.Dispose();
                preDrawListener = null;
            }
        }

        private void SetProps()
        {
            // Turning single-line mode off lets the text wrap, so both the max line count and the
            // measured line count mean something.
            control.SetSingleLine(false);
            // A value of -1 means the max line count is left as it is.
            if (effect._MaxLines != -1) {
                control.SetMaxLines(effect._MaxLines);
            }
        }

        void CalculateMaxLines()
        {
            try {
                // Only one pre-draw listener is waiting at a time; text or width changes that come
                // before the next draw share it.
                if (waitingForPreDraw) {
                    return;
                }
                waitingForPreDraw = true;
                preDrawListener = new PreDrawListenner(() => {
                    waitingForPreDraw = false;
                    // The listener removes itself in its own callback, so each scheduled count is
                    // read on just one draw.
                    control.ViewTreeObserver.RemoveOnPreDrawListener(preDrawListener);
                    // Layout is null until the text has been laid out; in that case VisibleLines
                    // keeps its old value.
                    if (control.Layout != null) {
                        effect._VisibleLines = control.Layout.LineCount;
                    }
                });
                control.ViewTreeObserver.AddOnPreDrawListener(preDrawListener);
            } catch (System.Exception ex) {
                Logger.DebugLogAsync($"{nameof(CustomizeLabelEffectImp)}.{nameof(CalculateMaxLines)}: {ex}");
            }
        }

        void Effect_OnUpdate(string obj)
        {
            SetProps();
        }
    }
}
