/*
 * Checks how XLogger formats lines, how it honours DisableLogs, and that a failing writer does not
 * throw out of LogAsync. It also checks the timing lines from XHelpers.ShowProcessOperationTime,
 * which go to the fixture's shared log.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using X.Forms.Core;
using Xunit;

namespace Sybenia.Tests.XForms
{
    [Collection("XForms")]
    public class LoggingTests
    {
        [Fact]
        public async Task TheLoggerWritesFormattedLinesAndHonoursDisableLogs()
        {
            var writer = new RecordingWriter();
            var logger = new XLogger(writer);

            // Numbered placeholders are filled in: the result is "[Send] - hello of 2!".
            await logger.LogAsync("[Send] - {0} of {1}!", "hello", 2);
            // A message with no numbered placeholders keeps its braces, and the argument is
            // appended after a space.
            await logger.LogAsync("braces {x} stay", "p");
            await logger.LogAsync(new InvalidOperationException("boom"));

            logger.DisableLogs = true;
            await logger.LogAsync("hidden");
            await logger.DebugLogAsync("hidden too");
            // The true argument forces this line through despite DisableLogs. The final count of
            // four shows both hidden lines were dropped.
            await logger.LogAsync("shown", true);

            var lines = writer.Lines.ToArray();
            Assert.Equal("[Send] - hello of 2!", lines[0]);
            Assert.Equal("braces {x} stay p", lines[1]);
            Assert.StartsWith("System.InvalidOperationException: boom", lines[2]);
            Assert.Equal("shown", lines[3]);
            Assert.Equal(4, lines.Length);

            writer.Fail = true;
            // The writer now throws IOException. The test passes only if this await completes
            // without that exception escaping.
            await logger.LogAsync("lost", true);
        }

        [Fact]
        public async Task TimedActionsLogTheirOwnElapsedTimeAndSwallowFailures()
        {
            XHelpers.ShowProcessOperationTime(() =>
            {
                Thread.Sleep(40);
                XHelpers.ShowProcessOperationTime(() => Thread.Sleep(40), "[T] inner");
            }, "[T] outer");
            // With showMilliseconds false, the time is written in seconds to three decimals,
            // ending in " s".
            XHelpers.ShowProcessOperationTime(() => { }, "[T] seconds", showMilliseconds: false);
            // The third argument set to true suppresses the timing line; Find returns null for it
            // below.
            XHelpers.ShowProcessOperationTime(() => { }, "[T] quiet", true);
            // The throwing action yields default(int), 0. The exception is logged and no timing
            // line is written for it.
            var result = XHelpers.ShowProcessOperationTime<int>(() => throw new InvalidOperationException("[T] failed"), "[T] failing");

            var inner = Milliseconds(await XFormsFixture.Log.Wait("[T] inner: "));
            var outer = Milliseconds(await XFormsFixture.Log.Wait("[T] outer: "));
            // Outer includes its own 40 ms sleep plus inner's, so inner is at least 40 and at most
            // outer minus 40.
            Assert.InRange(inner, 40, outer - 40);
            Assert.Matches(@"^\[T\] seconds: \d+\.\d{3} s$", await XFormsFixture.Log.Wait("[T] seconds: "));
            Assert.Equal(0, result);
            Assert.NotNull(await XFormsFixture.Log.Wait("System.InvalidOperationException: [T] failed"));
            Assert.Null(XFormsFixture.Log.Find("[T] quiet"));
            Assert.Null(XFormsFixture.Log.Find("[T] failing"));
        }

        static long Milliseconds(string line)
        {
            Assert.NotNull(line);
            // From "[T] inner: 41 ms" the group captures "41".
            return long.Parse(Regex.Match(line, @": (\d+) ms$").Groups[1].Value);
        }
    }
}
