// Stand-in for App Center's Analytics and Crashes services: types handed to AppCenter.Start.
namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
    }
}
