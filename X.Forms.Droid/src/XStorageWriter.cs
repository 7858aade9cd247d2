/*
 * Appends timestamped log lines to a text file in a folder under the shared public Documents
 * directory. WriteToStorageAsync checks the write-external-storage permission through
 * DeviceHelper. When the permission is granted, it takes a static lock and calls SaveToStorage,
 * which creates the folder and file as needed and adds one line. When the permission is missing,
 * it asks for it if the context is an activity, and the message is not written.
 */
namespace X.Forms.Droid
{
    using System;
    using System.IO;
    using System.Threading;
    using System.Threading.Tasks;
    using Android.Content;
    using Helpers;
    using X.Forms.Core;

    public class XStorageWriter : XIStorageWriter
    {
        private const string FAB_DOCUMENTS = "FabDocuments";
        private const string FILE_NAME = "logger.txt";
        /// <summary>
        /// Built once in the constructor from the public Documents path plus the folder name.
        /// </summary>
        private readonly string documentsPath;
        private readonly Context currentContext;
        // One write at a time: lines logged together would otherwise open the file at once and be lost.
        private static readonly SemaphoreSlim writeLock = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Stores the context and computes the path; nothing is created on disk until the first
        /// write.
        /// </summary>
        public XStorageWriter(Context context)
        {
            currentContext = context;
            documentsPath = string.Format("{0}/{1}", Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDocuments).AbsolutePath, FAB_DOCUMENTS);
        }

        public async Task WriteToStorageAsync(string message)
        {
            var permissions = new[]
            {
                Android.Manifest.Permission.WriteExternalStorage
            };
            // https://developer.android.com/reference/android/content/pm/PackageManager#checkPermission(java.lang.String,%20java.lang.String)
            // Checks whether write to external storage is available
            if (DeviceHelper.AllPermissionsGranted(permissions, currentContext))
            {
                // The lock is awaited only after the permission check passes, so calls without
                // permission never wait on it.
                await writeLock.WaitAsync();
                try
                {
                    await SaveToStorage(message);
                }
                finally
                {
                    // Released in finally so that a failed write does not block later writes.
                    writeLock.Release();
                }
            }
            else
            {
                // With a context that is not an activity, no request can be made and the message
                // is dropped.
                var activity = currentContext as Android.Support.V7.App.AppCompatActivity;
                if (activity != null)
                {
                    // The request completes asynchronously, and this message is not written
                    // afterwards even if permission is granted.
                    DeviceHelper.RequestPermission(activity, permissions, string.Empty);
                }
            }
        }

        private async Task SaveToStorage(string message)
        {
            // DateTime.Now gives local time, formatted with the current culture.
            var fullMessage = $"Time: {DateTime.Now}: {message}";
            // Creates the "FabDocuments" folder
            if (!Directory.Exists(documentsPath))
            {
                Directory.CreateDirectory(documentsPath);
            }

            // Path to the text file
            var filePath = Path.Combine(documentsPath, FILE_NAME);

            // Writes logs into the text file
            if (!File.Exists(filePath))
            {
                // The first write ends with a newline, matching what WriteLineAsync adds to later
                // lines.
                File.WriteAllText(filePath, fullMessage + Environment.NewLine);
            }
            else
            {
                // Passing true opens the file for appending; disposing the writer flushes and
                // closes it before the lock is released.
                using (var writer = new StreamWriter(filePath, true))
                {
                    await writer.WriteLineAsync(fullMessage);
                }
            }
        }
    }
}
