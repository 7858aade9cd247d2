// Stand-in for the support library's Android.Support.V7.App.AlertDialog and its Builder (Xamarin.Android.Support.v7.AppCompat;
// no Android here): a dialog keeps its title, message and positive button; nothing is drawn, and pressing the button
// runs its handler.
using System;
using Android.Content;

namespace Android.Support.V7.App
{
    public partial class AlertDialog : Java.Lang.Object
    {
        /// <summary>Android's id of a dialog's positive button.</summary>
        public const int ButtonPositive = -1;

        AlertDialog()
        {
        }

        public string Title { get; private set; }

        public string Message { get; private set; }

        public string PositiveButtonText { get; private set; }

        public bool IsShowing { get; private set; }

        EventHandler<DialogClickEventArgs> positiveHandler;

        public void Show()
        {
            IsShowing = true;
        }

        /// <summary>What a tap on the positive button does: the handler runs and the dialog closes.</summary>
        public void PressPositiveButton()
        {
            positiveHandler?.Invoke(this, new DialogClickEventArgs(ButtonPositive));
            IsShowing = false;
        }

        public partial class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog;

            public Builder(Context context)
            {
                dialog = new AlertDialog();
            }

            public Builder SetTitle(string title)
            {
                dialog.Title = title;
                return this;
            }

            public Builder SetMessage(string message)
            {
                dialog.Message = message;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.PositiveButtonText = text;
                dialog.positiveHandler = handler;
                return this;
            }

            public AlertDialog Create()
            {
                return dialog;
            }
        }
    }
}
