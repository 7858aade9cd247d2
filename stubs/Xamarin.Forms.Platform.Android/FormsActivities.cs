// Stand-in for Xamarin.Forms.Platform.Android's FormsAppCompatActivity and FormsApplicationActivity (the real assembly
// needs Android): the activities that show a Forms application.
using System;
using System.ComponentModel;
using Android.App;
using Android.OS;
using Android.Support.V7.App;

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>
    /// LoadApplication makes the application current and its main page's renderer the activity's content, laid out to
    /// the screen (again whenever MainPage changes). The activity's start after its creation, its start after a
    /// restart and its stop after a pause reach the application as Start, Resume and Sleep, as on Android.
    /// </summary>
    public class FormsAppCompatActivity : AppCompatActivity
    {
        enum State
        {
            None,
            Create,
            Start,
            Restart,
            Resume,
            Pause,
            Stop,
        }

        Xamarin.Forms.Application application;
        State previousState;
        State currentState;

        protected void LoadApplication(Xamarin.Forms.Application application)
        {
            this.application = application ?? throw new ArgumentNullException(nameof(application));
            Xamarin.Forms.Application.SetCurrentApplication(application);
            application.PropertyChanged += OnApplicationPropertyChanged;
            SetMainPage();
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            ChangeState(State.Create);
        }

        protected override void OnStart()
        {
            base.OnStart();
            ChangeState(State.Start);
        }

        protected override void OnRestart()
        {
            base.OnRestart();
            ChangeState(State.Restart);
        }

        protected override void OnResume()
        {
            base.OnResume();
            ChangeState(State.Resume);
        }

        protected override void OnPause()
        {
            base.OnPause();
            ChangeState(State.Pause);
        }

        protected override void OnStop()
        {
            base.OnStop();
            ChangeState(State.Stop);
        }

        void ChangeState(State state)
        {
            previousState = currentState;
            currentState = state;
            if (application == null)
            {
                return;
            }

            if (previousState == State.Create && currentState == State.Start)
            {
                application.SendStart();
            }
            else if (previousState == State.Restart && currentState == State.Start)
            {
                application.SendResume();
            }
            else if (previousState == State.Pause && currentState == State.Stop)
            {
                application.SendSleep();
            }
        }

        void OnApplicationPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Xamarin.Forms.Application.MainPage))
            {
                SetMainPage();
            }
        }

        void SetMainPage()
        {
            var page = application.MainPage;
            var renderer = Platform.CreateRendererWithContext(page, this);
            Platform.SetRenderer(page, renderer);
            SetContentView(renderer.View);
            var screen = Device.Info.ScaledScreenSize;
            page.Layout(new Rectangle(0, 0, screen.Width, screen.Height));
            renderer.UpdateLayout();
        }
    }

    /// <summary>An activity of a Forms app that shows no Forms page itself (the app's splash).</summary>
    public class FormsApplicationActivity : Activity
    {
    }
}
