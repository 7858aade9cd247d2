// Stand-in for Xamarin.Forms.Platform.Android's renderers of the stock controls the app's effects and wrappers work
// on (the real assembly needs Android): each control is its Android widget, showing the element's text where it has
// one; a list shows a row of text per item, a web view and a picker show nothing of their content.
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using Android.Content;
using EditText = Android.Widget.EditText;
using IListAdapter = Android.Widget.IListAdapter;
using TextView = Android.Widget.TextView;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AButton = Android.Widget.Button;
using AListView = Android.Widget.ListView;
using AView = Android.Views.View;
using AViewGroup = Android.Views.ViewGroup;
using AWebView = Android.Webkit.WebView;

[assembly: ExportRenderer(typeof(Button), typeof(ButtonRenderer))]
[assembly: ExportRenderer(typeof(Entry), typeof(EntryRenderer))]
[assembly: ExportRenderer(typeof(Label), typeof(LabelRenderer))]
[assembly: ExportRenderer(typeof(Picker), typeof(PickerRenderer))]
[assembly: ExportRenderer(typeof(WebView), typeof(WebViewRenderer))]
[assembly: ExportRenderer(typeof(ListView), typeof(ListViewRenderer))]
[assembly: ExportRenderer(typeof(ScrollView), typeof(ScrollViewRenderer))]

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>A renderer whose control is made when it gets its element, and shows the element's text property.</summary>
    public abstract class TextRenderer<TElement, TControl> : ViewRenderer<TElement, TControl>
        where TElement : View
        where TControl : TextView
    {
        readonly BindableProperty textProperty;

        protected TextRenderer(Context context, BindableProperty textProperty)
            : base(context)
        {
            this.textProperty = textProperty;
        }

        protected abstract TControl CreateControl();

        protected override void OnElementChanged(ElementChangedEventArgs<TElement> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null)
            {
                if (Control == null)
                {
                    SetNativeControl(CreateControl());
                }

                // Only the text property is copied, whereas Xamarin.Forms renderers also apply the
                // element's font, colours and other properties.
                Control.Text = (string)e.NewElement.GetValue(textProperty);
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == textProperty.PropertyName)
            {
                Control.Text = (string)Element.GetValue(textProperty);
            }
        }
    }

    public class ButtonRenderer : TextRenderer<Button, AButton>
    {
        public ButtonRenderer(Context context)
            : base(context, Button.TextProperty)
        {
        }

        protected override AButton CreateControl() => new AButton(Context);
    }

    public class EntryRenderer : TextRenderer<Entry, FormsEditText>
    {
        public EntryRenderer(Context context)
            : base(context, Entry.TextProperty)
        {
        }

        [Obsolete("Use the constructor that takes a Context.")]
        public EntryRenderer()
            : base(Forms.Context, Entry.TextProperty)
        {
        }

        protected override FormsEditText CreateControl() => new FormsEditText(Context);
    }

    public class LabelRenderer : TextRenderer<Label, TextView>
    {
        public LabelRenderer(Context context)
            : base(context, Label.TextProperty)
        {
        }

        [Obsolete("Use the constructor that takes a Context.")]
        public LabelRenderer()
            : base(Forms.Context, Label.TextProperty)
        {
        }

        protected override TextView CreateControl() => new TextView(Context);
    }

    public class PickerRenderer : TextRenderer<Picker, EditText>
    {
        public PickerRenderer(Context context)
            : base(context, Picker.TitleProperty)
        {
        }

        /// <summary>
        /// The edit text shows only the title, whereas Xamarin.Forms shows the selected item's text
        /// and uses the title as a hint.
        /// </summary>
        protected override EditText CreateControl() => new EditText(Context);
    }

    public class WebViewRenderer : ViewRenderer<WebView, AWebView>
    {
        public WebViewRenderer(Context context)
            : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<WebView> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null && Control == null)
            {
                SetNativeControl(new AWebView(Context));
            }
        }
    }

    public class ListViewRenderer : ViewRenderer<ListView, AListView>
    {
        public ListViewRenderer(Context context)
            : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<ListView> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null && Control == null)
            {
                SetNativeControl(new AListView(Context) { Adapter = new ItemsAdapter(e.NewElement) });
            }
        }

        /// <summary>A text view per item of the list's ItemsSource.</summary>
        sealed class ItemsAdapter : Java.Lang.Object, IListAdapter
        {
            readonly ListView list;

            public ItemsAdapter(ListView list)
            {
                this.list = list;
            }

            public int Count => (list.ItemsSource as IEnumerable)?.Cast<object>().Count() ?? 0;

            public AView GetView(int position, AView convertView, AViewGroup parent)
            {
                // A new text view holding the item's ToString is built on every call, ignoring
                // convertView, whereas Xamarin.Forms renders the list's item template cells.
                return new TextView(parent.Context) { Text = list.ItemsSource.Cast<object>().ElementAt(position)?.ToString() };
            }
        }
    }

    public class ScrollViewRenderer : VisualElementRenderer<ScrollView>
    {
        public ScrollViewRenderer(Context context)
            : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<ScrollView> e)
        {
            base.OnElementChanged(e);
            OnElementChanged(new VisualElementChangedEventArgs(e.OldElement, e.NewElement));
        }

        protected virtual void OnElementChanged(VisualElementChangedEventArgs e)
        {
        }
    }

    public class VisualElementChangedEventArgs : ElementChangedEventArgs<VisualElement>
    {
        public VisualElementChangedEventArgs(VisualElement oldElement, VisualElement newElement)
            : base(oldElement, newElement)
        {
        }
    }
}
