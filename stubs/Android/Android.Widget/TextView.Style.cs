// Stand-in for Mono.Android's TextView styling, keyboard options and styled text (no Android here): plain, a text
// view keeps them; its Layout is made when it is measured (null before).
using Android.Graphics;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Java.Lang;

namespace Android.Widget
{
    public partial class TextView
    {
        public GravityFlags Gravity { get; set; } = GravityFlags.Start;

        public ImeAction ImeOptions { get; set; }

        public InputTypes InputType { get; set; } = InputTypes.ClassText;

        public PaintFlags PaintFlags { get; set; }

        public TextAlignment TextAlignment { get; set; }

        public int CurrentTextColor { get; private set; } = Color.Black.ToArgb();

        public bool IncludeFontPadding { get; private set; } = true;

        /// <summary>The styled text last set, with its spans.</summary>
        public ICharSequence TextFormatted { get; private set; }

        public new Text.Layout Layout { get; private set; }

        /// <summary>One line, or (false) as many as the text needs.</summary>
        public void SetSingleLine(bool singleLine)
        {
            SetMaxLines(singleLine ? 1 : int.MaxValue);
        }

        public void SetTextColor(Color color)
        {
            CurrentTextColor = color.ToArgb();
        }

        public void SetText(ICharSequence text, BufferType type)
        {
            TextFormatted = text;
            Text = text?.ToString();
        }

        public void SetIncludeFontPadding(bool includepad)
        {
            IncludeFontPadding = includepad;
        }
    }

    public partial class Button : TextView
    {
        public Button(Android.Content.Context context)
            : base(context)
        {
        }
    }
}
