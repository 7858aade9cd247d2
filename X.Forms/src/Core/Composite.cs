using System;
using System.Collections.Generic;
using System.Linq;

namespace X.Forms.Core
{
	/// <summary>
	/// Plain tree node: Name comes from the XML "name" attribute, Add makes this the child's Parent,
	/// and children keep their insertion order (Framework pairs them with tags by index).
	/// </summary>
	public class Composite : IComposite
	{
		readonly List<IComposite> mChildren = new List<IComposite>();

		public string Name { get; set; }

		public IComposite Parent { get; private set; }

		/// <summary>
		/// A copy, so a child may be added or removed while the caller walks it.
		/// </summary>
		public IEnumerable<IComposite> Children
		{
			get
			{
				lock (mChildren)
				{
					return mChildren.ToArray();
				}
			}
		}

		public virtual void OnBuild()
		{
		}

		public virtual void OnResolve()
		{
		}

		public virtual void OnStart()
		{
		}

		public void Add(IComposite composite)
		{
			if (composite == null)
				return;

			lock (mChildren)
			{
				mChildren.Add(composite);
			}

			if (composite is Composite child)
			{
				child.Parent = this;
			}
		}

		public bool Remove(IComposite composite)
		{
			bool removed;

			lock (mChildren)
			{
				removed = mChildren.Remove(composite);
			}

			if (removed && composite is Composite child && child.Parent == this)
			{
				child.Parent = null;
			}

			return removed;
		}

		/// <summary>
		/// Removes the first child of the type, as Remove(IComposite) removes one.
		/// </summary>
		public bool Remove(Type type)
		{
			var child = GetChild(type);

			return child != null && Remove(child);
		}

		public bool Remove(string name, Type type)
		{
			var child = GetChild(name, type);

			return child != null && Remove(child);
		}

		public IComposite GetChild(Type type)
		{
			return GetChildren(type).FirstOrDefault();
		}

		public IComposite GetChild(string name, Type type)
		{
			return GetChildren(name, type).FirstOrDefault();
		}

		/// <summary>
		/// Null when no child has the name and type.
		/// </summary>
		public T GetChild<T>(string name) where T : class
		{
			return GetChild(name, typeof(T)) as T;
		}

		public IEnumerable<IComposite> GetChildren(Type type)
		{
			return Children.Where(c => type.IsInstanceOfType(c)).ToArray();
		}

		public IEnumerable<IComposite> GetChildren(string name, Type type)
		{
			return Children.Where(c => type.IsInstanceOfType(c) && string.Equals(c.Name, name, StringComparison.Ordinal)).ToArray();
		}
	}
}
