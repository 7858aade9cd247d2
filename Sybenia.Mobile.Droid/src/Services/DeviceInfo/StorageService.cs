using System.IO;
using Android.Content;
using Newtonsoft.Json.Linq;
using Sybenia.Mobile.Core.ServicesPlatform.DeviceInfo;

namespace Sybenia.Mobile.Droid.Services.DeviceInfo
{
    /// <summary>
    /// Values kept by key as JSON in one file of the app's private files folder, so they outlive the app's run. A
    /// key never saved gives default(T).
    /// </summary>
    public class StorageService : IStorageService
    {
        private const string FILE_NAME = "storage.json";
        private static readonly object sync = new object();
        private readonly string filePath;

        public StorageService(Context context)
        {
            filePath = Path.Combine(context.FilesDir.AbsolutePath, FILE_NAME);
        }

        public T GetObject<T>(string key)
        {
            lock (sync)
            {
                return Read().TryGetValue(key, out var value) ? value.ToObject<T>() : default(T);
            }
        }

        public void SaveObject<T>(string key, T value)
        {
            lock (sync)
            {
                var values = Read();
                values[key] = value == null ? JValue.CreateNull() : JToken.FromObject(value);
                File.WriteAllText(filePath, values.ToString());
            }
        }

        private JObject Read()
        {
            return File.Exists(filePath) ? JObject.Parse(File.ReadAllText(filePath)) : new JObject();
        }
    }
}
