// Namespaces MainActivity imports and uses nothing of (DESIGN decision 8: they must exist; this is the smallest way).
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
