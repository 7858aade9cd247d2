using Xamarin.Forms;

namespace Sybenia.Mobile.Core.XControls
{
    /// <summary>
    /// An editor that grows line by line up to _MaxLines, then scrolls.
    /// </summary>
    public class XEditor : Editor
    {
        public int _MaxLines { get; set; } = 1;
    }

    /// <summary>
    /// An entry rendered by the app's own entry renderer.
    /// </summary>
    public class XEntry : Entry
    {
    }

    /// <summary>
    /// A text field whose renderer shows the keyboard as it takes the focus and hides it as it gives it up.
    /// </summary>
    public interface IInputFieldProvider
    {
        bool RequestFocus();

        void ClearFocus();
    }
}
