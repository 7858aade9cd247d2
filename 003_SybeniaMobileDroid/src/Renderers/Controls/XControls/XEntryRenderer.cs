using Android.Content;
using Sybenia.Mobile.Core.XControls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(XEntry), typeof(Sybenia.Mobile.Droid.Renderers.Controls.XControls.XEntryRenderer))]

namespace Sybenia.Mobile.Droid.Renderers.Controls.XControls
{
    /// <summary>
    /// An entry's edit text. While ManageFocus is set, the entry keeps its focus itself: MainActivity's touch
    /// dispatch then does not see it as the focused view.
    /// </summary>
    public class XEntryRenderer : ViewRenderer<XEntry, FormsEditText>
    {
        public XEntryRenderer(Context context) : base(context)
        {
        }

        public bool ManageFocus { get; set; }

        protected override void OnElementChanged(ElementChangedEventArgs<XEntry> e)
        {
            base.OnElementChanged(e);
            if (Control == null)
            {
                SetNativeControl(new FormsEditText(Context));
            }
        }
    }
}
