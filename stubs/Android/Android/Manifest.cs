// Stand-in for Mono.Android's Android.Manifest (no Android here): the names of the permissions the app asks for.
namespace Android
{
    public sealed partial class Manifest
    {
        public sealed partial class Permission
        {
            public const string Camera = "android.permission.CAMERA";
            public const string ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
        }
    }
}
