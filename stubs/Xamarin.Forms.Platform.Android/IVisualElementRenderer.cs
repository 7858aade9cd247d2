// Stand-in for Xamarin.Forms.Platform.Android's IVisualElementRenderer and ElementChangedEventArgs (the real assembly
// needs Android): what renders a Forms element as an Android view.
using System;
using AView = Android.Views.View;
using AViewGroup = Android.Views.ViewGroup;

namespace Xamarin.Forms.Platform.Android
{
    public interface IVisualElementRenderer : IRegisterable, IDisposable
    {
        VisualElement Element { get; }

        VisualElementTracker Tracker { get; }

        AViewGroup ViewGroup { get; }

        AView View { get; }

        void SetElement(VisualElement element);

        void UpdateLayout();
    }

    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }

        public TElement NewElement { get; }
    }
}
