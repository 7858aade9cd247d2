// Namespaces the renderers import and use nothing of: their `using` lines need them to exist.
namespace Sybenia.Mobile.Droid.Receivers
{
}

namespace Sybenia.Mobile.Core.Models
{
}

namespace X.Forms.Core.Automation
{
}

namespace X.Forms.Core.Controls
{
}

namespace Java.Security
{
}

namespace Javax.Crypto.Spec
{
}

namespace Com.Google.Android.Exoplayer2.Drm
{
}

namespace X.Forms.Core.Shared
{
    /// <summary>
    /// X.Forms' point type, named by MovableContainerRenderer's alias only; the alias's target must exist.
    /// </summary>
    public struct PointF
    {
    }
}
