/*
 * Tests that text effects attached to Forms elements set the native Android views the app's
 * renderers produce: typeface and size, rich-text spans and colors, line caps, keyboard action,
 * input type, alignment and paddings. Each test builds an element carrying an effect, renders it
 * through EffectTest's Render and reads properties off the native control. Several tests then
 * change an effect property on the live effect and check the same native view without rendering
 * again, so they cover both the first application and later property updates.
 */
using System.Linq;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Views.InputMethods;
using Sybenia.Mobile.Core.Resources;
using Sybenia.Mobile.Core.Xaml.Effects;
using Sybenia.Mobile.Droid.Native.Controls;
using Sybenia.Mobile.Droid.Renderers.Base.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using Color = Xamarin.Forms.Color;

namespace Sybenia.Tests.Droid.Effects
{
    /// <summary>
    /// xunit runs the classes of the "XForms" collection one after another, never in parallel.
    /// </summary>
    [Collection("XForms")]
    public class TextEffectTests : EffectTest
    {
        /// <summary>
        /// Font: 10 Forms units are 30 px. OldFont: the stand-in's glyphs are 1.2 text sizes high, so 12 sp of glyph
        /// height is a 10 sp (30 px) text size. Each loads the font's asset as its own loader names it.
        /// </summary>
        [Fact]
        public void FontAndOldFontSetTheTypefaceAndSize()
        {
            var font = new FontEffect { _Font = FntName.RobotoBold, _FontHeight = 10 };
            var label = Render<LabelRendererWrapper>(new Label { Effects = { font } }).Control;
            Assert.Equal(("RobotoBold.ttf", 30f), (label.Typeface.Asset, label.TextSize));
            // The label is not rendered again, so these checks pin what a _Font change on the live
            // effect does to the existing native typeface.
            font._Font = FntName.RobotoBlack;
            Assert.Equal("RobotoBold.ttf", label.Typeface.Asset);
            font._Font = FntName.RobotoItalic;
            Assert.Equal("Roboto-RobotoMedium.ttf", label.Typeface.Asset);

            // Besides the typeface and the 30 px size, the label must stay aligned to the text
            // start.
            var old = Render<LabelRendererWrapper>(new Label { Effects = { new OldFontEffect { _Font = FntName.RobotoBlack, _FontHeight = 12 } } }).Control;
            Assert.Equal(("RobotoBlack.ttf", 30f, Android.Views.TextAlignment.TextStart), (old.Typeface.Asset, old.TextSize, old.TextAlignment));
        }

        [Fact]
        public void RichTextStylesItsRunsFromItsMarkup()
        {
            // Stripping the tags gives "Hi there!", so the tagged run "there" spans indices 3 to
            // 8. _RichColor colors the rest of the label, and a non-default
            // _RichStrikethroughColor is expected to turn on the strike-through paint flag.
            var effect = new RichTextEffect { _Text = "Hi [font=RobotoBold color=#FF0000 size=20]there[/]!", _RichColor = Color.Blue, _RichFont = FntName.RobotoRegular, _RichFontHeight = 12, _RichStrikethroughColor = Color.Red };
            var element = new Label { Effects = { effect } };
            var label = Render<LabelRendererWrapper>(element).Control;
            // The Forms element keeps the raw markup as its Text, while the native label shows the
            // text with the tags removed.
            Assert.Equal(("Hi there!", effect._Text), (label.Text, element.Text));
            // Assert.Equal compares the whole flags value, so strike-through must be the only flag
            // set at this point.
            Assert.Equal((Color.Blue.ToAndroidArgb(), PaintFlags.StrikeThruText), (label.CurrentTextColor, label.PaintFlags));
            var spans = ((SpannableStringBuilder)label.TextFormatted).Spans;
            // Every span must cover exactly the run "there", including spans not checked one by
            // one below.
            Assert.All(spans, s => Assert.Equal((3, 8), (s.Start, s.End)));
            // A fresh TextPaint lets the span's UpdateDrawState show which typeface it gives the
            // run. The typeface span comes first, and the color span second.
            var paint = new TextPaint();
            Assert.IsType<RichTypefaceSpan>(spans[0].What).UpdateDrawState(paint);
            Assert.Equal("RobotoBold.ttf", paint.Typeface.Asset);
            Assert.Equal(Color.Red.ToAndroidArgb(), Assert.IsType<ForegroundColorSpan>(spans[1].What).ForegroundColor);

            // Resetting the strike-through color and then setting plain text on the live effect
            // must leave only anti-aliasing and no spans.
            effect._RichStrikethroughColor = Color.Default;
            effect._Text = "plain";
            Assert.Equal(("plain", PaintFlags.AntiAlias, 0), (label.Text, label.PaintFlags, ((SpannableStringBuilder)label.TextFormatted).Spans.Count));
        }

        /// <summary>At 40 units (120 px) wide, 14 sp text (21 px a character) fits 5 characters a line.</summary>
        [Fact]
        public void CustomizeLabelCapsTheLinesAndReportsTheVisibleOnes()
        {
            // At five characters a line, no two of these words fit on one line, so the four words
            // need four lines and the cap of 2 applies.
            var effect = new CustomizeLabelEffect { _MaxLines = 2 };
            var element = new Label { Text = "one two three four", Effects = { effect } };
            var renderer = Render<LabelRendererWrapper>(element);
            var label = renderer.Control;
            // The visible-line count is read only after a pre-draw pass is dispatched, so the
            // effect is expected to update _VisibleLines during pre-draw.
            label.ViewTreeObserver.DispatchOnPreDraw();
            Assert.Equal((2, 2), (label.MaxLines, effect._VisibleLines));

            // Six words need six lines, so raising the cap to 5 makes both the cap and the visible
            // count 5.
            effect._MaxLines = 5;
            element.Text = "one two three four five six";
            // The new text must be laid out before the next pre-draw, or the count would come from
            // the old layout.
            renderer.UpdateLayout();
            label.ViewTreeObserver.DispatchOnPreDraw();
            Assert.Equal((5, 5), (label.MaxLines, effect._VisibleLines));
        }

        [Fact]
        public void CustomEntryEditorPickerAndButtonSetKeyboardAlignmentInputAndPaddings()
        {
            var entry = Render<EntryRendererWrapper>(new Entry { Effects = { new CustomEntryEffect { _ReturnType = ReturnType.Next, _TextAlignment = AlignmentText.Left, _AutoCorrect = BoolEnum.True, _LeftPadding = 10, _RightPadding = 20 } } }).Control;
            // The paddings come out as the same numbers in pixels, with no scaling by 3 as the
            // font size gets.
            Assert.Equal((ImeAction.Next, GravityFlags.Left, InputTypes.TextFlagAutoCorrect), (entry.ImeOptions, entry.Gravity, entry.InputType));
            Assert.Equal((10, 0, 20, 0), (entry.PaddingLeft, entry.PaddingTop, entry.PaddingRight, entry.PaddingBottom));
            // With no return type set, the action is expected to be Done. Auto-correct False with
            // AutoCapital None maps to the long-message variation only, and an effect without
            // paddings leaves the left padding at 0.
            entry = Render<EntryRendererWrapper>(new Entry { Effects = { new CustomEntryEffect { _TextAlignment = AlignmentText.Center, _AutoCorrect = BoolEnum.False, _AutoCapital = BoolEnum.None } } }).Control;
            Assert.Equal((ImeAction.Done, GravityFlags.Center, InputTypes.TextVariationLongMessage, 0), (entry.ImeOptions, entry.Gravity, entry.InputType, entry.PaddingLeft));

            var editorEffect = new CustomEditorEffect { _ReturnType = ReturnType.Send, _CenterText = true };
            var editor = Render<EditorRendererWrapper>(new Editor { Effects = { editorEffect } }).Control;
            // Along with the Send action and centered text, the editor's background is expected to
            // be removed.
            Assert.Equal((ImeAction.Send, GravityFlags.Center, null), (editor.ImeOptions, editor.Gravity, editor.Background));
            // A return type changed on the live effect reaches the rendered editor without
            // rendering it again.
            editorEffect._ReturnType = ReturnType.Search;
            Assert.Equal(ImeAction.Search, editor.ImeOptions);

            var picker = Render<PickerRenderer>(new Picker { Effects = { new CustomPickerEffect() } }).Control;
            // A default picker effect makes the picker single-line and centered, with a
            // GradientDrawable background whose stroke width is 0.
            Assert.Equal((1, GravityFlags.Center, 0), (picker.MaxLines, picker.Gravity, Assert.IsType<GradientDrawable>(picker.Background).StrokeWidth));

            var button = Render<ButtonRendererWrapper>(new Button { Effects = { new CustomizeButtonEffect { _Padding = new Thickness(1, 2, 3, 4) } } }).Control;
            // Thickness takes left, top, right and bottom in that order, and they land on the
            // matching paddings unscaled.
            Assert.Equal((1, 2, 3, 4), (button.PaddingLeft, button.PaddingTop, button.PaddingRight, button.PaddingBottom));
            button = Render<ButtonRendererWrapper>(new Button { Effects = { new CustomizeButtonEffect() } }).Control;
            Assert.Equal(0, button.PaddingTop);
        }
    }
}
