// Stand-in for Mono.Android's Android.Text text types (no Android here): spannable text keeps its spans and their
// ranges; a text layout its line count; input types and span flags are Android's values.
using System;
using System.Collections.Generic;
using Java.Lang;

namespace Android.Text
{
    public partial class SpannableStringBuilder : Java.Lang.Object, ICharSequence
    {
        readonly string text;
        readonly List<(Java.Lang.Object What, int Start, int End, SpanTypes Flags)> spans = new List<(Java.Lang.Object, int, int, SpanTypes)>();

        public SpannableStringBuilder(string text)
        {
            this.text = text ?? string.Empty;
        }

        public IReadOnlyList<(Java.Lang.Object What, int Start, int End, SpanTypes Flags)> Spans => spans;

        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags)
        {
            if (start < 0 || end > text.Length || start > end)
                throw new IndexOutOfRangeException($"setSpan ({start} ... {end}) ends beyond length {text.Length}");
            spans.Add((what, start, end, flags));
        }

        public override string ToString() => text;
    }

    [Flags]
    public enum SpanTypes
    {
        ExclusiveExclusive = 33,
    }

    [Flags]
    public enum InputTypes
    {
        ClassText = 1,
        TextVariationLongMessage = 80,
        TextFlagCapSentences = 16384,
        TextFlagAutoCorrect = 32768,
    }

    /// <summary>A text view's laid-out text.</summary>
    public partial class Layout : Java.Lang.Object
    {
        public Layout(int lineCount)
        {
            LineCount = lineCount;
        }

        public int LineCount { get; }
    }

    public partial class TextPaint : Graphics.Paint
    {
    }
}
