using Android.Content;
using Sybenia.Mobile.Core.XControls;
using Sybenia.Mobile.Droid.Renderers.Base.Controls;
using Xamarin.Forms;

[assembly: ExportRenderer(typeof(XEntry), typeof(Sybenia.Mobile.Droid.Renderers.Controls.XControls.XEntryRenderer))]

namespace Sybenia.Mobile.Droid.Renderers.Controls.XControls
{
    /// <summary>
    /// An entry's edit text, as the app renders any entry. While ManageFocus is set, the entry keeps its focus itself:
    /// MainActivity's touch dispatch then does not see it as the focused view.
    /// </summary>
    public class XEntryRenderer : EntryRendererWrapper
    {
        public XEntryRenderer(Context context) : base(context)
        {
        }

        public bool ManageFocus { get; set; }
    }
}
