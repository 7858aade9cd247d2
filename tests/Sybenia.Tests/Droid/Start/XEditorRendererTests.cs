/*
 * Two tests of XEditorRenderer, each with its own Activity and Forms.Init. The first lays out an
 * editor one line high, then checks that its height and MaxLines follow the text through the first
 * layout and later text changes. The second checks that focusing the editor leaves the soft
 * keyboard shown, whatever its state was before.
 */
using Android.App;
using Android.Content;
using Android.Views.InputMethods;
using Sybenia.Mobile.Core.XControls;
using Sybenia.Mobile.Droid.Renderers.Controls.XControls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace Sybenia.Tests.Droid.Start
{
    [Collection("XForms")]
    public class XEditorRendererTests
    {
        /// <summary>
        /// One line of the stand-in's font (14 sp at density 3) is 51 px: an editor one line high is 17 Forms units,
        /// and it grows by that per line it shows.
        /// </summary>
        [Fact]
        public void AnEditorGrowsToItsLinesOnItsFirstLayoutAndOnTextChangesUpToItsMaxLines()
        {
            var activity = new Activity();
            Forms.Init(activity, null);
            var editor = new XEditor { _MaxLines = 5, Text = "one\ntwo" };
            // Laid out one line high (17) before the renderer exists, so the first layout is what
            // makes the editor grow.
            editor.Layout(new Rectangle(0, 0, 200, 17));
            var renderer = Assert.IsType<XEditorRenderer>(Platform.CreateRendererWithContext(editor, activity));

            // On the first layout, MaxLines ends between 2 and 5 and the height is 17 for each of
            // those lines.
            renderer.UpdateLayout();
            Assert.InRange(renderer.Control.MaxLines, 2, 5);
            Assert.Equal(17 * renderer.Control.MaxLines, editor.Height);

            // Cutting the text to one line shrinks the editor back to a single 17-unit line with
            // no scroll bar.
            editor.Text = "one";
            Assert.Equal((1, 17d), (renderer.Control.MaxLines, editor.Height));
            Assert.False(renderer.Control.VerticalScrollBarEnabled);

            // Six lines are more than _MaxLines (5), and the vertical scroll bar turns on.
            editor.Text = "1\n2\n3\n4\n5\n6";
            Assert.Equal((1, 17d), (renderer.Control.MaxLines, editor.Height));
            Assert.True(renderer.Control.VerticalScrollBarEnabled);
        }

        [Fact]
        public void FocusingAnEditorShowsTheKeyboardWhetherOrNotItWasShown()
        {
            var activity = new Activity();
            Forms.Init(activity, null);
            var renderer = (IInputFieldProvider)Platform.CreateRendererWithContext(new XEditor(), activity);
            var keyboard = (InputMethodManager)activity.GetSystemService(Context.InputMethodService);

            // Both starting states are tried. The keyboard is toggled only when its state differs
            // from the one wanted.
            foreach (var shown in new[] { false, true })
            {
                if (keyboard.IsSoftInputShown != shown)
                    keyboard.ToggleSoftInput(ShowFlags.Forced, HideSoftInputFlags.None);
                Assert.True(renderer.RequestFocus());
                Assert.True(keyboard.IsSoftInputShown);
            }
        }
    }
}
