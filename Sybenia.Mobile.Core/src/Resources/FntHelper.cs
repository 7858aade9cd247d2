using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Sybenia.Mobile.Core.Xaml.Effects;
using Xamarin.Forms;

namespace Sybenia.Mobile.Core.Resources
{
    public static class FntHelper
    {
        /// <summary>
        /// A run of rich text: "[font=RobotoBold size=20 color=#FF0000]text[/]"; each setting may be left out.
        /// </summary>
        private static readonly Regex Run = new Regex(@"\[(?<attrs>[^\]/][^\]]*)\](?<text>.*?)\[/\]", RegexOptions.Singleline);

        /// <summary>
        /// The name of the font's file without extension: its own name, e.g. "RobotoBold".
        /// </summary>
        public static string GetFontName(FntName font)
        {
            return font.ToString();
        }

        /// <summary>
        /// The text without its run marks, and each run's place in it with its font, size and colour; what a run
        /// does not set is the effect's.
        /// </summary>
        public static RichText ParseText(string text, RichTextEffect effect)
        {
            var result = new RichText();
            var clean = new StringBuilder();
            var last = 0;
            text = text ?? string.Empty;
            foreach (Match match in Run.Matches(text))
            {
                clean.Append(text, last, match.Index - last);
                var attribute = new RichText.Attribute { Font = effect._RichFont, FontHeight = (float)effect._RichFontHeight, FontColor = effect._RichColor };
                foreach (var setting in match.Groups["attrs"].Value.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var pair = setting.Split('=');
                    var value = pair.Length == 2 ? pair[1] : throw new FormatException($"Rich text setting '{setting}' has no value");
                    switch (pair[0])
                    {
                        case "font": attribute.Font = (FntName)Enum.Parse(typeof(FntName), value); break;
                        case "size": attribute.FontHeight = float.Parse(value, CultureInfo.InvariantCulture); break;
                        case "color": attribute.FontColor = Color.FromHex(value); break;
                        default: throw new FormatException($"Unknown rich text setting '{pair[0]}'");
                    }
                }

                var start = clean.Length;
                clean.Append(match.Groups["text"].Value);
                result.Nodes.Add(new RichText.Node { Attribute = attribute, Range = new RichText.Range { Start = start, End = clean.Length } });
                last = match.Index + match.Length;
            }

            clean.Append(text, last, text.Length - last);
            result.CleanText = clean.ToString();
            return result;
        }
    }

    /// <summary>
    /// Parsed rich text: the text shown and its styled runs.
    /// </summary>
    public class RichText
    {
        public string CleanText { get; set; }

        public List<Node> Nodes { get; } = new List<Node>();

        public class Node
        {
            public Attribute Attribute { get; set; }

            public Range Range { get; set; }
        }

        public class Attribute
        {
            public FntName Font { get; set; }

            public float FontHeight { get; set; }

            public Color FontColor { get; set; }
        }

        /// <summary>
        /// Characters Start up to End (excluded).
        /// </summary>
        public class Range
        {
            public int Start { get; set; }

            public int? End { get; set; }
        }
    }
}
