using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace X.Forms.Core
{
	/// <summary>
	/// Lookups across a composite tree, used by Framework when it resolves "$name" references.
	/// </summary>
	public static class CompositeExtensions
	{
		/// <summary>
		/// The top of the Parent chain; a node without a parent is its own root.
		/// </summary>
		public static IComposite FindRoot(this IComposite composite)
		{
			var root = composite;

			while (root?.Parent != null)
			{
				root = root.Parent;
			}

			return root;
		}

		/// <summary>
		/// Finds the composite named key that is a type, starting with this one. Normal looks at this
		/// node and its children only; Deep goes down the whole tree, nearest levels first. Null when
		/// nothing matches.
		/// </summary>
		public static IComposite Find(this IComposite composite, string key, Type type, ResolveMode mode)
		{
			if (composite == null)
				return null;

			var level = new List<IComposite> { composite };
			var depth = 0;

			while (level.Any())
			{
				var found = level.FirstOrDefault(c => string.Equals(c.Name, key, StringComparison.Ordinal) && type.IsInstanceOfType(c));

				if (found != null)
					return found;

				if (mode == ResolveMode.Normal && depth == 1)
					break;

				level = level.SelectMany(c => c.Children).ToList();
				depth++;
			}

			return null;
		}

		public static Assembly GetAssembly(this Type type)
		{
			return type.GetTypeInfo().Assembly;
		}
	}
}
