using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android;
using Android.Content.PM;
using X.Forms.Core.Framework;
using X.Forms.Droid;
using Xunit;

namespace Sybenia.Tests.XFormsDroid
{
    [Collection("XForms")]
    public class LogTests : DroidTest
    {
        /// <summary>
        /// Lies under the per-test Storage folder that DroidTest creates and deletes.
        /// </summary>
        string LogFile => Path.Combine(Storage, "Documents", "FabDocuments", "logger.txt");

        /// <summary>The log file's lines that end with the given text (other parts of the app may log meanwhile).</summary>
        string[] Lines(string end) => File.Exists(LogFile) ? File.ReadAllLines(LogFile).Where(l => l.EndsWith(end, StringComparison.Ordinal)).ToArray() : new string[0];

        [Fact]
        public async Task LogLinesLandTimeStampedInTheDeviceDocuments()
        {
            Infrastructure.Initialize(new AppActivity());
            // A fresh id per test, so lines from other tests or from background logging cannot
            // match.
            var id = Guid.NewGuid().ToString("N");

            // "{0}" is filled in before writing, so the file line ends with "first <id>".
            await Logger.LogAsync("first {0}", id);
            await Logger.LogAsync("second " + id);

            var first = Regex.Match(Assert.Single(Lines("first " + id)), "^Time: (.+): first ");
            Assert.True(first.Success);
            // The stamp must parse as a time within a minute of now.
            Assert.InRange(DateTime.Parse(first.Groups[1].Value), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
            Assert.Matches("^Time: .+: second ", Assert.Single(Lines("second " + id)));
        }

        [Fact]
        public async Task WithoutPermissionTheLineIsDroppedAndPermissionRequested()
        {
            DevicePermissions.Deny(Manifest.Permission.WriteExternalStorage);
            Infrastructure.Initialize(new AppActivity());
            var id = Guid.NewGuid().ToString("N");

            await Logger.LogAsync("dropped " + id);

            Assert.Empty(Lines("dropped " + id));
            Assert.Contains(DevicePermissions.Requests, r => r.Permissions.SequenceEqual(new[] { Manifest.Permission.WriteExternalStorage }) && r.RequestCode == 101);

            // Granting after the denial lets the next line through, showing the permission is
            // checked for each line.
            DevicePermissions.Grant(Manifest.Permission.WriteExternalStorage);
            await Logger.LogAsync("kept " + id);
            Assert.Single(Lines("kept " + id));
        }
    }
}
