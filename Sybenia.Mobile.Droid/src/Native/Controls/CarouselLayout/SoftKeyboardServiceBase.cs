/*
 * Declares a soft keyboard show/hide event; InvokeVisibilityChanged raises it and does nothing
 * when no handler is attached.
 */
using System;

namespace Sybenia.Mobile.Droid.Native.Controls.CarouselLayout
{
    public class SoftKeyboardEventArgs : EventArgs
    {
        public SoftKeyboardEventArgs(bool isVisible) => IsVisible = isVisible;

        public bool IsVisible { get; private set; }
    }

    public abstract class SoftKeyboardServiceBase
    {
        public virtual event EventHandler<SoftKeyboardEventArgs> VisibilityChanged;

        public void InvokeVisibilityChanged(SoftKeyboardEventArgs args) => VisibilityChanged?.Invoke(this, args);
    }
}
