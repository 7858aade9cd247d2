/*
 * Compares two item sequences for DiffUtil. Items count as the same when their IModel UniqueId
 * values match, and as unchanged when Equals holds. Positions index straight into each sequence,
 * and both items must be IModel, since the casts otherwise give null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Support.V7.Util;
using System.Collections;
using Sybenia.Mobile.Core.Helpers;
using Sybenia.Mobile.Core.Services.Model;

namespace Sybenia.Mobile.Droid.Native.Controls.GridView
{
	public class RecyclerViewDiffUtilCallBack : DiffUtil.Callback
	{
		IEnumerable oldItemsSource;
		IEnumerable newItemsSource;

		public RecyclerViewDiffUtilCallBack(IEnumerable oldItems, IEnumerable newItems)
		{
            oldItemsSource = oldItems;
            newItemsSource = newItems;
        }

        /// <summary>
        /// Both sizes are counted again on every call.
        /// </summary>
        public override int OldListSize => oldItemsSource.Count();

        public override int NewListSize => newItemsSource.Count();


        public override bool AreContentsTheSame(int oldItemPosition, int newItemPosition)
		{
			return oldItemsSource.ElementAt(oldItemPosition).Equals(newItemsSource.ElementAt(newItemPosition));
		}

		public override bool AreItemsTheSame(int oldItemPosition, int newItemPosition)
		{
			var oldItem = (oldItemsSource.ElementAt(oldItemPosition) as IModel);
			var newItem = (newItemsSource.ElementAt(newItemPosition) as IModel);

			return oldItem.UniqueId == newItem.UniqueId;
		}

		
	}
}
