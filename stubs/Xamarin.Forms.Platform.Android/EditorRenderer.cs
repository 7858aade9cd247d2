// Stand-in for Xamarin.Forms.Platform.Android's EditorRenderer and FormsEditText (the real assembly needs Android): an
// editor is an edit text showing the element's text.
using System;
using System.ComponentModel;
using Android.Content;
using Android.Widget;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsEditText : EditText
    {
        public FormsEditText(Context context)
            : base(context)
        {
        }
    }

    public class EditorRenderer : ViewRenderer<Editor, FormsEditText>
    {
        public EditorRenderer(Context context)
            : base(context)
        {
        }

        [Obsolete("Use the constructor that takes a Context.")]
        public EditorRenderer()
        {
        }

        protected override FormsEditText CreateNativeControl()
        {
            return new FormsEditText(Context);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Editor> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement == null)
            {
                return;
            }

            if (Control == null)
            {
                SetNativeControl(CreateNativeControl());
            }

            // Only the text is copied, whereas Xamarin.Forms also applies the editor's font,
            // colours, placeholder and keyboard.
            Control.Text = e.NewElement.Text;
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == Editor.TextProperty.PropertyName)
            {
                Control.Text = Element.Text;
            }
        }
    }
}
