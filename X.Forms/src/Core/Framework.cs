/*
 * Builds a tree of composites from an XML resource embedded in a loaded assembly. Initialize must
 * run first, because Load uses the app domain it stores and writes to Logger. LoadAssembly
 * registers assemblies whose types can then be named as XML tags. Load parses the resource and
 * makes three depth-first passes over it. Build creates each node and sets its attributes as plain
 * values, Resolve replaces "$name" attributes with composites found from the root, and Start calls
 * OnStart on every node. All instances share the static ReflectionHelper, so its type and member
 * tables persist across calls.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;
using System.IO;

namespace X.Forms.Core.Framework
{
	public class Framework
	{
		/// <summary>
		/// Shared by every Framework instance and by LoadAssembly; it holds the name-to-type tables
		/// and the per-type member tables used by all three passes.
		/// </summary>
		static ReflectionHelper mReflection = new ReflectionHelper();
		static Dictionary<string, Assembly> mAssembliesCache = new Dictionary<string, Assembly>();
		static Assembly[] mAssemblies = null;
		static XIAppDomain mAppDomain = null;

		/// <summary>
		/// store may be null; Logger is written to by Load, Build and XHelpers, so this must run
		/// before any of them.
		/// </summary>
		public static void Initialize(XIAppDomain domain, XILogger logger, XIStore store = null)
		{
			mAppDomain = domain;
			Logger = logger;
			Store = store;
		}

		public static XILogger Logger { get; private set; }
		public static XIStore Store { get; private set; }

		/// <summary>
		/// Registering lets XML tags name this assembly's composite types; a name the domain cannot
		/// load throws instead of returning.
		/// </summary>
		public static void LoadAssembly(string name)
		{
			var assembly = mAppDomain.Load(name);

			if (assembly != null)
			{
				mReflection.Register(assembly);
			}
			else
				throw new Exception($"Not possible to find assembly {name}");
		}

		/// <summary>
		/// Returns an empty Composite when no assembly holds the resource; a failing pass is logged
		/// and the partly built tree is still returned.
		/// </summary>
		public Composite Load(string resource)
		{
			Assembly resAssembly = null;
			mAssemblies = mAppDomain.GetAssemblies();

			// The first assembly with a match wins; the match ignores case, and resource is
			// replaced by the exact stored name because GetManifestResourceStream is
			// case-sensitive.
			foreach (var assembly in mAssemblies)
			{
				if (assembly.GetManifestResourceNames().Any())
				{
					foreach (var name in assembly.GetManifestResourceNames())
					{
						if (name.Equals(resource, StringComparison.OrdinalIgnoreCase))
						{
							resAssembly = assembly;
							resource = name;
							break;
						}
					}
				}

				if (resAssembly != null)
					break;
			}

			if (resAssembly == null)
			{
				Logger.LogAsync("Resource assembly not found!");

				return new Composite();
			}

			// Done on every Load, so composite types in the framework's own assembly can always be
			// named in XML.
			mReflection.Register(typeof(Framework).GetAssembly());

			var resStream = resAssembly.GetManifestResourceStream(resource);

			var source = "";
			using (var reader = new StreamReader(resStream))
			{
				source = reader.ReadToEnd();
			}

			var parser = new XParserXml();
			parser.Load(source);

			var result = new Composite();

			// Each pass is wrapped on its own, so an exception escaping Build still lets Resolve
			// and Start run on whatever was built.
			TryCatchLog(() =>
			{
				XHelpers.ShowProcessOperationTime(() => { Build(result, parser.Root); },  "[Framework.Load] Build");
			});

			TryCatchLog(() =>
			{
				XHelpers.ShowProcessOperationTime(() => { Resolve(result, parser.Root); }, "[Framework.Load] Resolve");
			});

			TryCatchLog(() =>
			{
				XHelpers.ShowProcessOperationTime(() => { Start(result); }, "[Framework.Load] Start");
			});

			return result;
		}

		/// <summary>
		/// Sets the node's own attributes and calls OnBuild before any child exists. It then
		/// activates each child tag by name, builds that child fully, and only then adds it to the
		/// parent. Passing true keeps per-node timings out of the log.
		/// </summary>
		void Build(IComposite comp, XParserXml.Tag tag)
		{
			XHelpers.ShowProcessOperationTime(() => { BuildMembers(comp, tag); }, $"[Framework.Build] BuildMembers: {comp.Name}", true);
			XHelpers.ShowProcessOperationTime(() => { comp.OnBuild(); }, $"[Framework.Build] OnBuild: {comp.Name}", true);

			var tags = tag.Children.ToArray();

			for (var i = 0; i < tags.Length; i++)
			{
				var t = tags[i];

				IComposite compChild = null;

				// If Activate throws, the wrapper catches and logs it, leaving compChild null, so
				// the tag takes the unresolved branch below.
				XHelpers.ShowProcessOperationTime(() => { compChild = mReflection.Activate<IComposite>(t.Name); }, $"[Framework.Build] Activate: {t.Name}", true);

				if (compChild != null)
				{
					Build(compChild, t);

					XHelpers.ShowProcessOperationTime(() => { comp.Add(compChild); }, $"[Framework.Build] Add child: {compChild.Name}", true);
				}
				else
				{
					// Dropping the unresolved tag keeps this tag's children lined up with the
					// composite's children, which Resolve pairs by index.
					tag.Remove(t);

					Logger.LogAsync($"Not possible to resolve Tag: {t.ToString()} !");
				}
			}
		}

		/// <summary>
		/// Runs after the whole tree exists, so a "$" reference can point at any node, including
		/// one declared later. OnResolve sees the node's resolved members before its children are
		/// resolved.
		/// </summary>
		void Resolve(IComposite comp, XParserXml.Tag tag)
		{
			XHelpers.ShowProcessOperationTime(() => { ResolveMembers(comp, tag); }, "[Framework.Build] ResolveMembers", true);

			comp.OnResolve();

			var comps = comp.Children.ToArray();
			var tags = tag.Children.ToArray();

			for (var i = 0; i < comps.Length; i++)
			{
				// When a node has more children than tags, the remaining children are left
				// unresolved and the walk below this node stops.
				if (i < tags.Length)
				{
					Resolve(comps[i], tags[i]);
				}
				else
				{
					Logger.LogAsync($"Number of composites not equal to number of tags in composite of Type {comp.GetType().Name} and name {comp.Name}!");

					return;
				}
			}
		}

		Type Resolve(string name)
		{
			return mReflection.Resolve(name);
		}

		/// <summary>
		/// Pre-order walk: a parent's OnStart runs before its children's.
		/// </summary>
		void Start(IComposite comp)
		{
			XHelpers.ShowProcessOperationTime(() => { comp.OnStart(); }, $"[Framework.Start] {comp.GetType().Name}", true);

			foreach (var child in comp.Children)
			{
				Start(child);
			}
		}

		/// <summary>
		/// Each string value is converted to its member's type. A member of a composite type gets
		/// null here, for example from Storage="$main", and ResolveMembers fills it in later.
		/// </summary>
		void BuildMembers(IComposite comp, XParserXml.Tag tag)
		{
			foreach (var attr in tag.Attributes)
			{
				mReflection.SetMember(comp, attr.Name, attr.Value);
			}
		}

		void ResolveMembers(IComposite comp, XParserXml.Tag tag)
		{
			var root = comp.FindRoot();

			foreach (var attr in tag.Attributes)
			{
				// Example: Storage="$main" looks up key "main" from the root, using the Storage
				// member's type and resolve mode, and assigns whatever Find returns. A member not
				// in the cache gives a null type and is skipped, which is why BuildMembers must
				// run first to fill the member cache.
				if (attr.Value.StartsWith("$", StringComparison.CurrentCulture))
				{
					var type = mReflection.GetMemberType(comp, attr.Name);

					if (type != null)
					{
						var key = attr.Value.Remove(0, 1);

						var mode = mReflection.GetMemberResolveMode(comp, attr.Name);

						var foundItem = root.Find(key, type, mode);

						mReflection.SetMember(comp, attr.Name, foundItem);
					}
				}
			}
		}

		void TryCatchLog(Action a)
		{
			try
			{
				a.Invoke();
			}
			catch (Exception ex)
			{
				Logger.LogAsync(ex);
			}	
		}
	}
}
