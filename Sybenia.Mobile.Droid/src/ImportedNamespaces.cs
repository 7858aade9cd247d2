// Namespaces MainActivity imports and uses nothing of: its `using` lines need them to exist.
namespace Sybenia.Mobile.Core.Models.Base
{
}

namespace Sybenia.Mobile.Core.Models.Navigation
{
}

namespace Stripe.Android.Controller
{
}

// Imported by the Xaml effects, nothing of them used.
namespace Sybenia.Mobile.Core.Architecture
{
}

namespace X.Forms.Droid.Views
{
}

namespace X.Forms.Core.Framework.Extensions
{
}
