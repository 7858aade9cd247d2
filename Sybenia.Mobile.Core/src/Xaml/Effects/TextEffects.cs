using Sybenia.Mobile.Core.Resources;
using Xamarin.Forms;

namespace Sybenia.Mobile.Core.Xaml.Effects
{
    /// <summary>
    /// An editor without underline, with the keyboard's return key for _ReturnType and its text centred when
    /// _CenterText.
    /// </summary>
    public class CustomEditorEffect : UpdatingEffect
    {
        private ReturnType returnType;
        private bool centerText;

        public CustomEditorEffect()
            : base(nameof(CustomEditorEffect))
        {
        }

        public ReturnType _ReturnType { get => returnType; set => Set(ref returnType, value); }

        public bool _CenterText { get => centerText; set => Set(ref centerText, value); }
    }

    /// <summary>
    /// An entry's return key, text alignment, auto-correction, auto-capitalisation and side paddings (pixels; -1:
    /// left as it is), applied when the effect attaches.
    /// </summary>
    public class CustomEntryEffect : RoutingEffect
    {
        public CustomEntryEffect()
            : base("Sybenia." + nameof(CustomEntryEffect))
        {
        }

        public ReturnType _ReturnType { get; set; }

        public AlignmentText _TextAlignment { get; set; }

        public BoolEnum _AutoCorrect { get; set; }

        public BoolEnum _AutoCapital { get; set; }

        public double _LeftPadding { get; set; } = -1;

        public double _RightPadding { get; set; } = -1;
    }

    public enum AlignmentText
    {
        Left,
        Right,
        Start,
        Center,
        CenterHorizontal,
    }

    /// <summary>
    /// A switch that can also be left unset (None).
    /// </summary>
    public enum BoolEnum
    {
        None,
        True,
        False,
    }

    /// <summary>
    /// A picker shown as one centred line without underline.
    /// </summary>
    public class CustomPickerEffect : RoutingEffect
    {
        public CustomPickerEffect()
            : base("Sybenia." + nameof(CustomPickerEffect))
        {
        }
    }

    /// <summary>
    /// A button's padding in pixels (a Top of -1: the button's own).
    /// </summary>
    public class CustomizeButtonEffect : RoutingEffect
    {
        public CustomizeButtonEffect()
            : base("Sybenia." + nameof(CustomizeButtonEffect))
        {
        }

        public Thickness _Padding { get; set; } = new Thickness(-1);
    }

    /// <summary>
    /// A multi-line label showing at most _MaxLines lines (-1: no cap); the platform sets _VisibleLines to the lines
    /// it laid out.
    /// </summary>
    public class CustomizeLabelEffect : UpdatingEffect
    {
        private int maxLines = -1;

        public CustomizeLabelEffect()
            : base(nameof(CustomizeLabelEffect))
        {
        }

        public int _MaxLines { get => maxLines; set => Set(ref maxLines, value); }

        public int _VisibleLines { get; set; }
    }

    /// <summary>
    /// Closes the keyboard when the list is touched or scrolled, if _HideKeyboardWhenScrolling.
    /// </summary>
    public class CustomListViewEffect : RoutingEffect
    {
        public CustomListViewEffect()
            : base("Sybenia." + nameof(CustomListViewEffect))
        {
        }

        public bool _HideKeyboardWhenScrolling { get; set; }
    }

    /// <summary>
    /// A web view that can't be scrolled when _DisableScroll.
    /// </summary>
    public class CustomWebViewEffect : RoutingEffect
    {
        public CustomWebViewEffect()
            : base("Sybenia." + nameof(CustomWebViewEffect))
        {
        }

        public bool _DisableScroll { get; set; }
    }

    /// <summary>
    /// The app's font _Font at _FontHeight (Forms units) on a text view.
    /// </summary>
    public class FontEffect : UpdatingEffect
    {
        private FntName font;
        private double fontHeight;

        public FontEffect()
            : base(nameof(FontEffect))
        {
        }

        public FntName _Font { get => font; set => Set(ref font, value); }

        public double _FontHeight { get => fontHeight; set => Set(ref fontHeight, value); }
    }

    /// <summary>
    /// The app's font _Font, sized so its glyphs are _FontHeight (sp) high.
    /// </summary>
    public class OldFontEffect : UpdatingEffect
    {
        private FntName font;
        private double fontHeight;

        public OldFontEffect()
            : base(nameof(OldFontEffect))
        {
        }

        public FntName _Font { get => font; set => Set(ref font, value); }

        public double _FontHeight { get => fontHeight; set => Set(ref fontHeight, value); }
    }

    /// <summary>
    /// Shows _Text, whose marked runs (FntHelper.ParseText) get their own font, size and colour; the rest is in
    /// _RichFont, _RichFontHeight and _RichColor, struck through when _RichStrikethroughColor is set.
    /// </summary>
    public class RichTextEffect : UpdatingEffect
    {
        private Color richColor = Color.Default;
        private FntName richFont;
        private double richFontHeight;
        private Color richStrikethroughColor = Color.Default;
        private string text;

        public RichTextEffect()
            : base(nameof(RichTextEffect))
        {
        }

        public Color _RichColor { get => richColor; set => Set(ref richColor, value); }

        public FntName _RichFont { get => richFont; set => Set(ref richFont, value); }

        public double _RichFontHeight { get => richFontHeight; set => Set(ref richFontHeight, value); }

        public Color _RichStrikethroughColor { get => richStrikethroughColor; set => Set(ref richStrikethroughColor, value); }

        public string _Text { get => text; set => Set(ref text, value); }
    }
}
