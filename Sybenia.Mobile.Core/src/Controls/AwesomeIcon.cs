using Xamarin.Forms;

namespace Sybenia.Mobile.Core.Controls
{
    /// <summary>
    /// A Font Awesome glyph (its Text) drawn as high as the icon is.
    /// </summary>
    public class AwesomeIcon : Label
    {
    }
}
