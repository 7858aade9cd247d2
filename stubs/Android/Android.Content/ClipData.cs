// Stand-in for Mono.Android's Android.Content.ClipData (no Android here): the URIs an intent carries with its grants.
using System;

namespace Android.Content
{
    public partial class ClipData : Java.Lang.Object
    {
        readonly Item item;

        ClipData(Item item)
        {
            this.item = item;
        }

        public static ClipData NewRawUri(string label, Net.Uri uri)
        {
            return new ClipData(new Item { Uri = uri });
        }

        /// <summary>A raw-URI clip holds one item.</summary>
        public Item GetItemAt(int index)
        {
            return index == 0 ? item : throw new IndexOutOfRangeException();
        }

        public partial class Item : Java.Lang.Object
        {
            public Net.Uri Uri { get; internal set; }
        }
    }
}
