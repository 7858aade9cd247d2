using Android.App;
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
        /// One line of the stand-in's font (14 sp at density 3) is 51 px: an editor one line high is 45 Forms units,
        /// and it grows by that per line it shows.
        /// </summary>
        [Fact]
        public void AnEditorGrowsToItsLinesOnItsFirstLayoutAndOnTextChangesUpToItsMaxLines()
        {
            var activity = new Activity();
            Forms.Init(activity, null);
            var editor = new XEditor { _MaxLines = 5, Text = "one\ntwo" };
            editor.Layout(new Rectangle(0, 0, 200, 45));
            var renderer = Assert.IsType<XEditorRenderer>(Platform.CreateRendererWithContext(editor, activity));

            renderer.UpdateLayout();
            Assert.InRange(renderer.Control.MaxLines, 2, 5);
            Assert.Equal(45 * renderer.Control.MaxLines, editor.Height);

            editor.Text = "one";
            Assert.Equal((1, 45d), (renderer.Control.MaxLines, editor.Height));
            Assert.False(renderer.Control.VerticalScrollBarEnabled);

            editor.Text = "1\n2\n3\n4\n5\n6";
            Assert.Equal((1, 45d), (renderer.Control.MaxLines, editor.Height));
            Assert.True(renderer.Control.VerticalScrollBarEnabled);
        }
    }
}
