// Stand-in for Mono.Android's Android.Database.ICursor (no Android here): rows of a query, read column by column.
using System;

namespace Android.Database
{
    public partial interface ICursor
    {
        bool MoveToFirst();

        int GetColumnIndexOrThrow(string columnName);

        string GetString(int columnIndex);

        void Close();
    }

    /// <summary>A cursor over one row held in memory.</summary>
    internal sealed class RowCursor : Java.Lang.Object, ICursor
    {
        readonly string[] columns;
        readonly string[] row;

        public RowCursor(string[] columns, string[] row)
        {
            this.columns = columns;
            this.row = row;
        }

        public bool MoveToFirst() => true;

        public int GetColumnIndexOrThrow(string columnName)
        {
            var index = Array.IndexOf(columns, columnName);
            return index >= 0 ? index : throw new ArgumentException($"column '{columnName}' does not exist");
        }

        public string GetString(int columnIndex) => row[columnIndex];

        public void Close()
        {
        }
    }
}
