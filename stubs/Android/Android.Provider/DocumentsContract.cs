// Stand-in for Mono.Android's Android.Provider.DocumentsContract (no Android here): a document URI is
// "content://<authority>/document/<id>" or ".../tree/<tree id>/document/<id>", the id escaped.
using System;

namespace Android.Provider
{
    public sealed partial class DocumentsContract
    {
        static string[] Segments(Net.Uri uri)
        {
            var parsed = new System.Uri(uri.ToString());
            return Array.ConvertAll(parsed.AbsolutePath.Trim('/').Split('/'), System.Uri.UnescapeDataString);
        }

        public static bool IsDocumentUri(Content.Context context, Net.Uri uri)
        {
            // The context goes unused; Android also requires the authority to name a documents
            // provider.
            if (uri?.Scheme != "content")
                return false;
            var s = Segments(uri);
            return s.Length == 2 && s[0] == "document" || s.Length == 4 && s[0] == "tree" && s[2] == "document";
        }

        public static string GetDocumentId(Net.Uri uri)
        {
            var s = Segments(uri);
            return s.Length >= 2 && s[s.Length - 2] == "document" ? s[s.Length - 1] : throw new ArgumentException($"Invalid URI: {uri}");
        }
    }
}
