// Stand-in for Mono.Android's Resources.System, GetIdentifier and GetDimensionPixelSize (no Android here): the
// platform's resources of the stand-in device, whose bars are 24 dp (status) and 48 dp (navigation) high.
using System.Collections.Generic;

namespace Android.Content.Res
{
    public partial class Resources
    {
        /// <summary>The platform's own dimensions in dp, by "package:type/name"; a resource's id is 0x01050000 + its index.</summary>
        static readonly KeyValuePair<string, float>[] platformDimensions =
        {
            new KeyValuePair<string, float>("android:dimen/status_bar_height", 24f),
            new KeyValuePair<string, float>("android:dimen/navigation_bar_height", 48f),
        };

        const int FirstDimensionId = 0x01050000;

        public static Resources System { get; } = new Resources();

        /// <summary>0 when there is no such resource, as on Android.</summary>
        public int GetIdentifier(string name, string defType, string defPackage)
        {
            var key = $"{defPackage}:{defType}/{name}";
            var index = global::System.Array.FindIndex(platformDimensions, d => d.Key == key);
            return index < 0 ? 0 : FirstDimensionId + index;
        }

        /// <summary>The dimension in whole pixels at this display's density, rounded as Android rounds it.</summary>
        public int GetDimensionPixelSize(int id)
        {
            var index = id - FirstDimensionId;
            if (index < 0 || index >= platformDimensions.Length)
                throw new global::System.InvalidOperationException($"Resource ID #0x{id:x} not found");
            return (int)(platformDimensions[index].Value * DisplayMetrics.Density + 0.5f);
        }
    }
}
