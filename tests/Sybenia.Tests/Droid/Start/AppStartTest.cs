using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Android.Content;
using Sybenia.Mobile;
using Sybenia.Mobile.Core;
using Sybenia.Mobile.Droid;
using Sybenia.ServerStandIn;
using Sybenia.Tests.XForms;
using Sybenia.Tests.XFormsDroid;
using Xamarin.Forms;
using Xunit;
using AUri = Android.Net.Uri;

namespace Sybenia.Tests.Droid.Start
{
    /// <summary>
    /// Starts the app as example/Host does, against a stand-in server of its own: SplashActivity with a launch intent,
    /// then the MainActivity it starts. X.Forms' statics are put back afterwards (DroidTest) and the app's link shut.
    /// The link's ping loop is an async void (X.Forms); xunit waits for those after a void test method, so the tests
    /// return a Task.
    /// </summary>
    public abstract class AppStartTest : DroidTest, IAsyncLifetime
    {
        protected StandInServer Server { get; set; }

        protected static AppCommunicationService Link => FabIoC.Service<AppCommunicationService>();

        protected static IReadOnlyList<Page> Pages => Application.Current.MainPage.Navigation.NavigationStack;

        protected string LogFile => Path.Combine(Storage, "Documents", "FabDocuments", "logger.txt");

        public async Task InitializeAsync()
        {
            Server = await StandInServer.StartAsync();

            // Each start is a cold one, in a fresh process: no app is running yet.
            typeof(App).GetProperty(nameof(App.IsRunning)).SetValue(null, false);
            System.Environment.SetEnvironmentVariable(AppCommunicationService.UrlSetting, Server.Url);
        }

        public async Task DisposeAsync()
        {
            System.Environment.SetEnvironmentVariable(AppCommunicationService.UrlSetting, null);
            await LinkTests.Shut(Link, Server);

            // The link's last log lines are written in the background; DroidTest then deletes the device's storage.
            await Task.Delay(200);
        }

        protected static Intent View(string link) => new Intent(Intent.ActionView).SetData(AUri.Parse(link));

        /// <summary>The launch intent (with the link as its data) to SplashActivity, then OnCreate of what it starts.</summary>
        protected static MainActivity Create(string link = null)
        {
            var splash = new SplashActivity { Intent = View(link) };
            splash.DispatchCreate(null);
            var intent = Assert.Single(splash.StartedActivities).Intent;
            Assert.True(splash.IsFinishing);

            var main = Assert.IsType<MainActivity>(Activator.CreateInstance(intent.Component.Class));
            main.Intent = intent;
            main.DispatchCreate(null);
            return main;
        }

        /// <summary>OnStart, OnPostCreate, OnResume and OnPostResume, as Android follows OnCreate: on the app's main thread.</summary>
        protected static MainActivity Show(MainActivity main)
        {
            Device.InvokeOnMainThreadAsync(() =>
            {
                main.DispatchStart();
                main.DispatchPostCreate(null);
                main.DispatchResume();
                main.DispatchPostResume();
            }).GetAwaiter().GetResult();
            return main;
        }

        protected static MainActivity Start(string link = null) => Show(Create(link));

        /// <summary>What the action prints to the console.</summary>
        protected static string Printed(Action action)
        {
            var previous = Console.Out;
            var printed = new StringWriter();
            Console.SetOut(printed);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(previous);
            }

            return printed.ToString();
        }
    }
}
