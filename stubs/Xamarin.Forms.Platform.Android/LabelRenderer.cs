// Stand-in for Xamarin.Forms.Platform.Android's legacy LabelRenderer (the real assembly needs Android): a label is a
// text view showing the element's text.
using System;
using System.ComponentModel;
using Android.Content;
using Android.Widget;

namespace Xamarin.Forms.Platform.Android
{
    public class LabelRenderer : ViewRenderer<Label, TextView>
    {
        public LabelRenderer(Context context)
            : base(context)
        {
        }

        [Obsolete("Use the constructor that takes a Context.")]
        public LabelRenderer()
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement == null)
            {
                return;
            }

            if (Control == null)
            {
                SetNativeControl(new TextView(Context));
            }

            Control.Text = e.NewElement.Text;
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == Label.TextProperty.PropertyName)
            {
                Control.Text = Element.Text;
            }
        }
    }
}
