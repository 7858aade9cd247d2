// The host: it plays Android's part for the app, and no more. It launches the app's launcher activity (SplashActivity,
// [Activity(MainLauncher = true)]) with a launch intent (a link on the command line is its data), follows the activity
// that one starts, takes it from OnCreate to OnPostResume (after OnCreate, on the app's main thread, as Android does),
// waits a few seconds for the app's link to its server, hands `--push <json>` to the running MainActivity as a tapped
// notification does (a new intent with the PUSH_RECEIVE_EVENT extra), then pauses and stops it, and prints what the app
// did: its lifecycle, its link, its pages, the streams a broadcast page had the streaming SDK play, and its log.
// Start the stand-in server first: dotnet run --project stubs/Server -- 5000
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Java.Interop;
using Sybenia.Mobile;
using Sybenia.Mobile.Core;
using Sybenia.Mobile.Core.Pages.Broadcast;
using Sybenia.Mobile.Core.Services.Navigation.External;
using Sybenia.Mobile.Droid;
using Xamarin.Forms;
using AUri = Android.Net.Uri;

namespace Sybenia.Host
{
    public static class Program
    {
        const string PushExtra = "PUSH_RECEIVE_EVENT";

        public static async Task<int> Main(string[] args)
        {
            string link = null, push = null;
            for (var i = 0; i < args.Length; i++)
            {
                if (args[i] == "--push" && i + 1 < args.Length)
                {
                    push = args[++i];
                }
                else
                {
                    link = args[i];
                }
            }

            // The device's storage, where the app's log goes: a fresh folder for this run.
            var storage = Path.Combine(Path.GetTempPath(), "sybenia-host-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("SYBENIA_EXTERNAL_STORAGE", storage);

            var launch = new Intent(Intent.ActionView).SetData(AUri.Parse(link));
            var launcher = typeof(MainActivity).Assembly.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            var splash = (Activity)Activator.CreateInstance(launcher);
            splash.Intent = launch;
            Say($"{launcher.Name}.OnCreate, data {launch.DataString ?? "(none)"}");
            splash.DispatchCreate(null);

            var (next, _) = splash.StartedActivities.Single();
            Say($"{launcher.Name} started {next.Component.Class.Name}, data {next.DataString ?? "(none)"}; finishing: {splash.IsFinishing}");
            var main = (Activity)Activator.CreateInstance(next.Component.Class);
            main.Intent = next;
            main.DispatchCreate(null);
            Say($"{next.Component.Class.Name}.OnCreate done");

            // From here on, as on Android, the activity's lifecycle runs on the app's main thread (Forms.Init made it).
            FabIoC.Service<IActivityLifeCycle>().ActivityStateChanged += (sender, state) => Say($"ActivityState {state}");
            await Device.InvokeOnMainThreadAsync(() =>
            {
                main.DispatchStart();
                main.DispatchPostCreate(null);
                main.DispatchResume();
                main.DispatchPostResume();
            });

            var server = FabIoC.Service<AppCommunicationService>();
            for (var waited = 0; waited < 3000 && !server.IsConnected; waited += 100)
            {
                await Task.Delay(100);
            }

            Say(server.IsConnected ? $"link to {server.Url}: connected" : $"link to {server.Url}: not connected (is the server running? dotnet run --project stubs/Server -- 5000)");
            if (push != null)
            {
                Say($"{next.Component.Class.Name}.OnNewIntent, {PushExtra} extra {push}");
                await Device.InvokeOnMainThreadAsync(() => main.DispatchNewIntent(new Intent().PutExtra(PushExtra, push)));
            }

            var replay = FabIoC.Service<ExternalNavigationService>().Replay;
            if (replay != null)
            {
                var answered = await Task.WhenAny(replay, Task.Delay(3000)) == replay && replay.Status == TaskStatus.RanToCompletion;
                var reply = answered ? replay.Result : null;
                Say(answered ? $"Replay.get {reply.Request.id}: {reply.Ok?.cmd ?? reply.Error?.cmd ?? reply.Unknown?.cmd} {reply.Unknown?.text}" : "Replay.get: no answer");
            }

            var pages = ((NavigationPage)Xamarin.Forms.Application.Current.MainPage).Navigation.NavigationStack;
            Say("pages: " + (pages.Count == 0 ? "(none pushed)" : string.Join(", ", pages.Select(p => p is BroadcastPage b ? $"BroadcastPage {b.StreamId}" : p.GetType().Name))));

            await Device.InvokeOnMainThreadAsync(() =>
            {
                main.DispatchPause();
                main.DispatchStop();
            });
            await Task.Delay(500);

            if (pages.Any(p => p is BroadcastPage))
            {
                // What reached the streaming SDK's R5Stream, as the JVM recorded it.
                var plays = PlainJvm.Calls.Where(c => c.Class == "com/garrefen/streaming/R5Stream" && c.Member == "play").Select(c => c.Args[0]).ToList();
                Say("streams played: " + (plays.Count == 0 ? "(none)" : string.Join(", ", plays)));
            }

            var log = Path.Combine(storage, "Documents", "FabDocuments", "logger.txt");
            var logged = File.Exists(log) ? File.ReadAllText(log) : "";

            Say($"the app's log ({log}):");
            Console.WriteLine(logged);

            return 0;
        }

        static void Say(string line) => Console.WriteLine("[host] " + line);
    }
}
