/*
 * Exercises X.Forms core helpers. XTimer.Delay must run its action on the main thread unless its
 * handle is disposed first. The two-key XDictionary must reject a duplicate key pair, under its
 * first-key comparer and under concurrent adds. The event helpers must subscribe to and clear
 * events by name, private ones included.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using X.Forms.Core;
using X.Forms.Core.Extensions;
using Xamarin.Forms;
using Xunit;

namespace Sybenia.Tests.XForms
{
    /// <summary>
    /// Joins the shared X.Forms collection, so these tests run one at a time on the single platform
    /// start.
    /// </summary>
    [Collection("XForms")]
    public class HelperTests
    {
        [Fact]
        public async Task DelayRunsTheActionLaterOnTheMainThreadUnlessDisposed()
        {
            // Null means the timer has not fired yet; otherwise it records whether the callback
            // saw the main thread.
            bool? onMainThread = null;
            var cancelled = false;

            XTimer.Delay(TimeSpan.FromMilliseconds(50), () => onMainThread = !Device.IsInvokeRequired);
            // Disposing the handle right away must cancel this action before its 50 ms elapse.
            XTimer.Delay(TimeSpan.FromMilliseconds(50), () => cancelled = true).Dispose();
            Assert.Null(onMainThread);

            Assert.True(await XFormsFixture.WaitUntil(() => onMainThread != null), "ran");
            Assert.True(onMainThread);
            // Waits well past the 50 ms after the first timer fired, so a disposed timer that
            // still ran would have set the flag by now.
            await Task.Delay(100);
            Assert.False(cancelled);
        }

        [Fact]
        public void TheDictionaryKeysByBothKeys()
        {
            // The first key compares case-insensitively, so "room", "ROOM" and "Room" are one key.
            var dictionary = new XDictionary<string, int, string>(StringComparer.OrdinalIgnoreCase, null);
            dictionary.Add("room", 1, "a");

            Assert.True(dictionary.TryAdd("room", 2, "b"));
            // Fails because ("room", 1) already exists under the ignore-case comparer.
            Assert.False(dictionary.TryAdd("ROOM", 1, "c"));
            // Add, unlike TryAdd, throws on a pair that is already present.
            Assert.Throws<ArgumentException>(() => dictionary.Add("Room", 2, "d"));
            Assert.True(dictionary.TryGetValue("ROOM", 2, out var value));
            Assert.Equal("b", value);

            dictionary.Remove("room", 1);
            // Removes an entry by its value ("b" is stored under ("room", 2)); afterward neither
            // pair remains.
            dictionary.Remove("b");
            Assert.False(dictionary.TryGetValue("room", 1, out _));
            Assert.False(dictionary.TryGetValue("room", 2, out _));

            // Threads adding the same pair at once: one adds it, the others are told it is there.
            for (var round = 0; round < 200; round++)
            {
                // The barrier releases all four tasks together, so their TryAdd calls race on the
                // same pair.
                var start = new Barrier(4);
                var adds = Enumerable.Range(0, 4).Select(i => Task.Factory.StartNew(() => { start.SignalAndWait(); return dictionary.TryAdd("room", round, "e"); }, TaskCreationOptions.LongRunning));
                // Exactly one of the four results must be true. Rounds 1 and 2 were removed above,
                // so each round's pair starts absent.
                Assert.Single(Task.WhenAll(adds.ToArray()).Result, true);
            }
        }

        /// <summary>
        /// Has one private event and one public event, so the name-based helpers are tested on
        /// both.
        /// </summary>
        class Source
        {
            event EventHandler Hidden;

            public event EventHandler Shown;

            public void Raise()
            {
                Hidden?.Invoke(this, EventArgs.Empty);
                // After the clear, Shown has no handlers; the second Raise must not throw here.
                Shown.InvokeSafely(this, EventArgs.Empty);
            }
        }

        [Fact]
        public void EventHelpersAddAndClearInvocations()
        {
            var source = new Source();
            int hidden = 0, shown = 0;
            source.Shown += (s, e) => shown++;
            // Subscribes the private event through the helper, since it cannot be subscribed from
            // outside.
            source.EventAddInvocation("Hidden", (s, e) => hidden++);
            source.Raise();

            source.EventClearInvocations("Shown");
            source.EventClearInvocations("Hidden");
            source.Raise();

            // Each counter stays at 1 because the second Raise found both events cleared.
            Assert.Equal(1, hidden);
            Assert.Equal(1, shown);
        }
    }
}
