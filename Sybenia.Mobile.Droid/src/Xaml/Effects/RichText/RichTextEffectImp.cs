/*
 * Renders an effect's marked-up text on a native Button, EditText or TextView with a base color,
 * font and strikethrough flag. The text is parsed into clean text plus nodes, and each node's
 * range gets its own typeface and color span. The rendering runs on attach and again whenever the
 * effect raises OnUpdate, until OnDetached unsubscribes.
 */
using System.Threading.Tasks;
using Android.Graphics;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using Android.Widget;
using Sybenia.Mobile.Core.Helpers;
using Sybenia.Mobile.Core.Xaml.Effects;
using Sybenia.Mobile.Droid.Native.Controls;
using Sybenia.Mobile.Droid.Xaml.Effects.Font;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using View = Android.Views.View;
using Button = Android.Widget.Button;
using Color = Xamarin.Forms.Color;
using Logger = X.Forms.Core.Framework.Logger;

[assembly: Xamarin.Forms.ExportEffect(typeof(Sybenia.Mobile.Droid.Xaml.Effects.RichText.RichTextEffectImp), "RichTextEffect")]

namespace Sybenia.Mobile.Droid.Xaml.Effects.RichText
{
    public class RichTextEffectImp : AbstractEffect
    {
        /// <summary>
        /// Set in OnAttached and cleared in OnDetached; SetRichText reads it throughout.
        /// </summary>
        RichTextEffect effect;

        protected override void OnAttached()
        {
            this.effect = GetEffect<RichTextEffect>();

            this.effect.OnUpdate += this.SetRichText;

            SetRichText();
        }

        protected override void OnDetached()
        {
            this.effect.OnUpdate -= this.SetRichText;
            this.effect = null;
        }
        /// <summary>
        /// The property name is not used, so every update re-renders color, font, text and flags.
        /// </summary>
        private async void SetRichText(string propName = null)
        {
            // Get the color
            Android.Graphics.Color color = effect._RichColor.ToAndroid();

            View nativeView = (View)this.Control;

            if(nativeView == null)
                throw new Exception("RichTextEffect Control == null");

            // Button and EditText both derive from TextView, so they must be matched before the
            // TextView case.
            switch (nativeView)
            {
                case Button editor:
                {
                    var btnLabel = editor;

                    if (await GetFont() is Android.Graphics.Typeface txtFnt)
                        btnLabel.Typeface = txtFnt;

                    btnLabel.SetTextColor(color);
                    btnLabel.SetText(await ParseText(), TextView.BufferType.Spannable);
                    // A non-default strikethrough color turns on strikethrough, replacing all
                    // paint flags including anti-aliasing; Default sets anti-aliasing only.
                    btnLabel.PaintFlags = effect._RichStrikethroughColor == Color.Default ? PaintFlags.AntiAlias : PaintFlags.StrikeThruText;
                }
                    break;
                case EditText btnEditor:
                {
                    var editor = btnEditor;

                    if (await GetFont() is Android.Graphics.Typeface txtFnt)
                        editor.Typeface = txtFnt;

                    editor.SetTextColor(color);
                    editor.SetText(await ParseText(), TextView.BufferType.Spannable);
                    editor.PaintFlags = effect._RichStrikethroughColor == Color.Default ? PaintFlags.AntiAlias : PaintFlags.StrikeThruText;
                }
                    break;
                case TextView labelEditor:
                {
                    var label = labelEditor;

                    // The label is passed to the font helper instead of its result being assigned
                    // here, and the Forms Label's text is also set, so this case assumes the
                    // element is a Label.
                    await GetFont(label);
                    ((Label)Element).Text = effect._Text;

                    label.SetTextColor(color);
                    label.SetText(await ParseText(), TextView.BufferType.Spannable);
                    label.PaintFlags = effect._RichStrikethroughColor == Color.Default ? PaintFlags.AntiAlias : PaintFlags.StrikeThruText;
                }
                    break;
                default:
                    throw new Exception($"RichTextEffect not working with {Control.GetType()}");
            }
        }

        /// <summary>
        /// Font and height come from the effect; the textView is passed through to FontHelper.
        /// </summary>
        private async Task<Typeface> GetFont(TextView textView = null)
        {
            return await FontHelper.GetFontAsync(effect._RichFont, (float)effect._RichFontHeight, false, textView);
        }

        private async Task<SpannableStringBuilder> ParseText()
        {
            // The parse returns text with the markup removed, plus nodes whose ranges index into
            // that clean text.
            var parsePhrase = Core.Resources.FntHelper.ParseText(effect._Text, effect);

            SpannableStringBuilder result = new SpannableStringBuilder(parsePhrase.CleanText);

            foreach (Core.Resources.RichText.Node node in parsePhrase.Nodes)
            {
                // Exclusive bounds keep text typed at either edge from taking the span, e.g. a
                // node range 0–5 styles characters 0 to 4. End must have a value.
                result.SetSpan(new RichTypefaceSpan(await FontHelper.GetFontAsync(node.Attribute.Font, node.Attribute.FontHeight)), node.Range.Start, node.Range.End.Value, SpanTypes.ExclusiveExclusive);

                result.SetSpan(new ForegroundColorSpan(node.Attribute.FontColor.ToAndroid()), node.Range.Start, node.Range.End.Value, SpanTypes.ExclusiveExclusive);
            }

            return result;
        }
    }
}
