// Stand-in for Xamarin.InAppBilling's InAppBillingServiceConnection (not served by NuGet): binds to the stand-in Play
// store; the outcome of Connect arrives afterwards as an event, as the service binding's would.
using System;
using System.Threading.Tasks;
using Android.App;

namespace Xamarin.InAppBilling
{
    public class InAppBillingServiceConnection
    {
        readonly Activity activity;
        readonly string publicKey;

        public InAppBillingServiceConnection(Activity activity, string publicKey)
        {
            this.activity = activity;
            this.publicKey = publicKey;
        }

        public event Action OnConnected;

        public event Action OnDisconnected;

        public event Action<InAppBillingErrorType, string> OnInAppBillingError;

        /// <summary>Set while connected; null before Connect succeeds and after Disconnect.</summary>
        public InAppBillingHandler BillingHandler { get; private set; }

        public bool Connected { get; private set; }

        public void Connect()
        {
            Task.Run(() =>
            {
                if (!StandInPlayStore.BillingAvailable)
                {
                    OnInAppBillingError?.Invoke(InAppBillingErrorType.BillingNotSupported, "In-app billing is not available on this device");
                    return;
                }

                BillingHandler = new InAppBillingHandler(activity, publicKey);
                Connected = true;
                StandInPlayStore.Bind(1);
                OnConnected?.Invoke();
            });
        }

        public void Disconnect()
        {
            if (!Connected)
                return;

            Connected = false;
            BillingHandler = null;
            StandInPlayStore.Bind(-1);
            OnDisconnected?.Invoke();
        }
    }
}
