/*
 * Shared framework types: purchase result states, a composite tree contract, platform and
 * resolve-mode enums, and interfaces for assembly loading, logging, storage writing and an in-app
 * store. The composite contract names children by type, or by name and type, and its Remove
 * overloads report success as a bool. The store reports products and purchases through callbacks
 * that carry a flag, while buying, consuming, invalidating and disconnecting return tasks.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace X.Forms.Core
{
	public enum BuyResultState
	{
		Success = 0,

		Error = 1,

		AlreadyBought = 2,

		UserCancelled = 3,

		/// <summary>
		/// The last three members are aliases with the same values as Error, AlreadyBought and
		/// UserCancelled, so a switch cannot list an alias beside its original, and ToString on
		/// such a value may give either name.
		/// </summary>
		Failure = Error,

		Alredy = AlreadyBought,

		Cancelled = UserCancelled
	}

	public interface IComposite
	{
		void OnBuild();

		void OnResolve();

		void OnStart();

		string Name { get; }

		IComposite Parent { get; }

		IEnumerable<IComposite> Children { get; }

		void Add(IComposite composite);

		bool Remove(IComposite composite);

		bool Remove(Type type);

		bool Remove(string name, Type type);

		IComposite GetChild(Type type);

		IComposite GetChild(string name, Type type);

		IEnumerable<IComposite> GetChildren(Type type);

		IEnumerable<IComposite> GetChildren(string name, Type type);
	}

	public enum RegisterPlatform
	{
		Generic = 0,

		Android = 1,

		iOS = 2
	}

	public enum ResolveMode
	{
		Normal = 0,

		Deep = 1
	}

	public enum TestEnum
	{
		cool = 0,

		ok = 1,

		cancel = 2
	}

	public interface XIAppDomain
	{
		Assembly Load(string name);
		Assembly[] GetAssemblies();
	}

	public interface XILogger
	{
		bool DisableLogs { get; set; }

		System.Threading.Tasks.Task LogAsync(string message, bool ignoreDisable = false);

		/// <summary>
		/// With several optional and params overloads, the arguments given decide which LogAsync a
		/// call binds to, so a leading bool argument is taken as ignoreDisable rather than as a
		/// format parameter.
		/// </summary>
		System.Threading.Tasks.Task LogAsync(string message, bool ignoreDisable = false, params object[] parameters);

		System.Threading.Tasks.Task LogAsync(string message, params object[] parameters);

		System.Threading.Tasks.Task LogAsync(Exception exception, bool ignoreDisable = false);

		System.Threading.Tasks.Task DebugLogAsync(object message, bool ignoreDisable = false);
	}

	public interface XIStorageWriter
	{
		System.Threading.Tasks.Task WriteToStorageAsync(string message);
	}

	public interface XIStore
	{
		/// <summary>
		/// Both parameters are optional, so Init() takes the default key and no simulation.
		/// </summary>
		void Init(string publicKey = default(string), bool simulate = false);

		void Connect(Action<bool> result);

		void GetProducts(IEnumerable<string> skus, Action<IEnumerable<XProduct>, bool> result);

		void GetPurchases(Action<IEnumerable<XPurchase>, bool> result);

		System.Threading.Tasks.Task Invalidate(XPurchase purchase);

		void RestorePurchases(Action<IEnumerable<XProduct>> result);

		System.Threading.Tasks.Task Disconnect();

		System.Threading.Tasks.Task<XBuyResult> BuyAsync(XProduct purchase);

		System.Threading.Tasks.Task<XConsumeResult> ConsumeAsync(XPurchase purchase);
	}
}
