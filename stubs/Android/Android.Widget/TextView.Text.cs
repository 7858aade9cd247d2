// Stand-in for Mono.Android's TextView text, size, font and lines (no Android here): a text view keeps what is set and
// measures its text in the stand-in's font: a line is 1.2 text sizes high, a character half a text size wide, and the
// text wraps at the width its measure spec allows; its layout then has those lines, up to MaxLines.
using System;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public partial class TextView
    {
        string text = string.Empty;

        /// <summary>Android's default text size, 14 sp.</summary>
        public TextView(Context context)
            : base(context)
        {
            TextSize = 14 * Density;
        }

        float Density => Context?.Resources.DisplayMetrics.Density ?? 1f;

        public string Text
        {
            get => text;
            set => text = value ?? string.Empty;
        }

        public void SetText(string text, BufferType type)
        {
            Text = text;
        }

        /// <summary>In pixels.</summary>
        public float TextSize { get; private set; }

        public void SetTextSize(ComplexUnitType unit, float size)
        {
            TextSize = unit == ComplexUnitType.Px ? size : size * Density;
        }

        public Typeface Typeface { get; set; } = Typeface.Default;

        public int MinLines { get; private set; }

        public int MaxLines { get; private set; } = int.MaxValue;

        public void SetMaxLines(int maxLines)
        {
            MaxLines = maxLines;
        }

        public void SetLines(int lines)
        {
            MinLines = MaxLines = lines;
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            var charWidth = TextSize / 2;
            var paragraphs = Text.Split('\n');
            var widest = (int)Math.Ceiling(paragraphs.Max(p => p.Length) * charWidth);
            var available = MeasureSpec.GetSize(widthMeasureSpec);
            var width = MeasureSpec.GetMode(widthMeasureSpec) switch
            {
                MeasureSpecMode.Exactly => available,
                MeasureSpecMode.AtMost => Math.Min(widest, available),
                _ => widest,
            };
            var lines = paragraphs.Sum(p => width <= 0 ? 1 : Math.Max(1, (int)Math.Ceiling(p.Length * charWidth / width)));
            var height = Math.Clamp(lines, MinLines, MaxLines) * (int)Math.Ceiling(TextSize * 1.2f);
            Layout = new Text.Layout(Math.Min(lines, MaxLines));
            var heightMode = MeasureSpec.GetMode(heightMeasureSpec);
            if (heightMode != MeasureSpecMode.Unspecified)
            {
                height = heightMode == MeasureSpecMode.Exactly ? MeasureSpec.GetSize(heightMeasureSpec) : Math.Min(height, MeasureSpec.GetSize(heightMeasureSpec));
            }

            SetMeasuredDimension(width, height);
        }

        public enum BufferType
        {
            Normal = 0,
            Spannable = 1,
        }
    }
}
