/*
 * Thread-safe map keyed by a pair of keys, stored as a Tuple in one Dictionary. Every operation
 * takes the ReaderWriterLockSlim: lookups share a read lock and changes take the write lock.
 * TryAdd holds an upgradeable lock so that its check and its Add form one step.
 * TupleEqualityComparer combines optional comparers for either key part, and a part without one
 * uses its default comparer.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Linq;

namespace X.Forms.Core
{
	public class XDictionary<TPrimaryKey, TSubKey, TValue>
	{
		readonly Dictionary<Tuple<TPrimaryKey, TSubKey>, TValue> baseDictionary = new Dictionary<Tuple<TPrimaryKey, TSubKey>, TValue>();
		readonly ReaderWriterLockSlim readerWriterLock = new ReaderWriterLockSlim();
		public XDictionary()
		{
		}

		public XDictionary(IEqualityComparer<TPrimaryKey> primaryComparer)
		{
			baseDictionary = new Dictionary<Tuple<TPrimaryKey, TSubKey>, TValue>(new TupleEqualityComparer<TPrimaryKey, TSubKey>(primaryComparer, null));
		}

		public XDictionary(IEqualityComparer<TSubKey> subComparer)
		{
			baseDictionary = new Dictionary<Tuple<TPrimaryKey, TSubKey>, TValue>(new TupleEqualityComparer<TPrimaryKey, TSubKey>(null, subComparer));
		}

		public XDictionary(IEqualityComparer<TPrimaryKey> primaryComparer, IEqualityComparer<TSubKey> subComparer)
		{
			baseDictionary = new Dictionary<Tuple<TPrimaryKey, TSubKey>, TValue>(new TupleEqualityComparer<TPrimaryKey, TSubKey>(primaryComparer, subComparer));
		}

		/// <summary>
		/// Throws ArgumentException if the pair is already present, as Dictionary.Add does; the
		/// lock is released either way.
		/// </summary>
		public void Add(TPrimaryKey primaryKey, TSubKey subKey, TValue val)
		{
			readerWriterLock.EnterWriteLock();

			try
			{
				baseDictionary.Add(new Tuple<TPrimaryKey, TSubKey>(primaryKey, subKey), val);
			}
			finally
			{
				readerWriterLock.ExitWriteLock();
			}
		}

		public bool TryAdd(TPrimaryKey primaryKey, TSubKey subKey, TValue val)
		{
			bool result = false;

			// The check and the Add run under one upgradeable lock, so no other write comes between
			// them: a parallel add of the same pair makes this return false.
			readerWriterLock.EnterUpgradeableReadLock();

			try
			{
				if (!baseDictionary.ContainsKey(new Tuple<TPrimaryKey, TSubKey>(primaryKey, subKey)))
				{
					Add(primaryKey, subKey, val);

					result = true;
				}
				else
				{
					result = false;
				}
			}
			finally
			{
				readerWriterLock.ExitUpgradeableReadLock();
			}

			return result;
		}

		/// <summary>
		/// val is set to default first, so it is defined on every path, including a missing pair.
		/// </summary>
		public bool TryGetValue(TPrimaryKey primaryKey, TSubKey subKey, out TValue val)
		{
			val = default(TValue);

			readerWriterLock.EnterReadLock();

			try
			{
				var key = new Tuple<TPrimaryKey, TSubKey>(primaryKey, subKey);

				if (baseDictionary.ContainsKey(key))
				{
					return baseDictionary.TryGetValue(key, out val);
				}

			}
			finally
			{
				readerWriterLock.ExitReadLock();
			}

			return false;
		}

		/// <summary>
		/// Removing a pair that is not present does nothing.
		/// </summary>
		public void Remove(TPrimaryKey primaryKey, TSubKey subKey)
		{
			readerWriterLock.EnterWriteLock();

			try
			{
				baseDictionary.Remove(new Tuple<TPrimaryKey, TSubKey>(primaryKey, subKey));
			}
			finally
			{
				readerWriterLock.ExitWriteLock();
			}
		}

		/// <summary>
		/// Removes only the first entry, in enumeration order, whose value equals val; other keys
		/// mapped to the same value remain.
		/// </summary>
		public void Remove(TValue val)
		{
			readerWriterLock.EnterWriteLock();

			try
			{
				if (baseDictionary.ContainsValue(val))
				{
					var dict = baseDictionary.FirstOrDefault(f => f.Value.Equals(val));
					baseDictionary.Remove(dict.Key);
				}
			}
			finally
			{
				readerWriterLock.ExitWriteLock();
			}
		}

		/// <summary>
		/// Two tuples are equal only when both parts match under their own comparers, so with an
		/// ignore-case primary comparer ("A", 1) and ("a", 1) are one key.
		/// </summary>
		class TupleEqualityComparer<TFirstComparer, TSecondComparer> : IEqualityComparer<Tuple<TFirstComparer, TSecondComparer>>
		{
			IEqualityComparer<TFirstComparer> firstComparer;
			IEqualityComparer<TSecondComparer> secondComparer;

			public TupleEqualityComparer(IEqualityComparer<TFirstComparer> firstComparer, IEqualityComparer<TSecondComparer> secondComparer)
			{
				this.firstComparer = firstComparer ?? EqualityComparer<TFirstComparer>.Default;
				this.secondComparer = secondComparer ?? EqualityComparer<TSecondComparer>.Default;
			}

			public bool Equals(Tuple<TFirstComparer, TSecondComparer> firstCompare, Tuple<TFirstComparer, TSecondComparer> secondCompare)
			{
				return firstComparer.Equals(firstCompare.Item1, secondCompare.Item1) && secondComparer.Equals(firstCompare.Item2, secondCompare.Item2);
			}

			public int GetHashCode(Tuple<TFirstComparer, TSecondComparer> tuple)
			{
				// XOR of the part hashes stays consistent with Equals, because each part is hashed
				// by the same comparer that decides its equality.
				return firstComparer.GetHashCode(tuple.Item1) ^ secondComparer.GetHashCode(tuple.Item2);
			}
		}
	}
}
