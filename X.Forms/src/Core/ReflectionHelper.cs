/*
 * Maps names to types and sets object members by name, converting strings to each member's type.
 * Register fills two case-insensitive tables. Types implementing IComposite go under their short
 * name, every other exported type under its full name, and any type with RegisterAttribute also
 * under its alias. A member table is built per runtime type on the first SetMember call for that
 * type. GetMemberType and GetMemberResolveMode only read these tables, so they return null or
 * Normal until SetMember has run for the type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace X.Forms.Core
{
	public class ReflectionHelper
	{
		/// <summary>
		/// Ignore-case comparers let XML tag and attribute names differ in case from type names;
		/// registering the same name again replaces the earlier type.
		/// </summary>
		Dictionary<string, Type> mCompositeTypesCache = new Dictionary<string, Type>(1000, StringComparer.CurrentCultureIgnoreCase);
		Dictionary<string, Type> mCommonTypesCache = new Dictionary<string, Type>(1000, StringComparer.CurrentCultureIgnoreCase);

		Dictionary<Type, Dictionary<string, MemberInfo>> mMembersCache = new Dictionary<Type, Dictionary<string, MemberInfo>>(1000);
		public List<Assembly> mRegisteredAssemblies = new List<Assembly>();

		public void Register(Assembly assembly)
		{
			mRegisteredAssemblies.Add(assembly);

			foreach (var type in assembly.ExportedTypes)
			{
				if (typeof(IComposite).GetTypeInfo().IsAssignableFrom(type.GetTypeInfo()))
				{
					mCompositeTypesCache[type.Name] = type;
				}
				else
				{
					mCommonTypesCache[type.FullName] = type;
				}

				var att = type.GetTypeInfo().GetCustomAttribute<RegisterAttribute>();

				if (att != null)
				{
					// The alias goes into the composite table even for types that don't implement
					// IComposite, so Resolve finds them before the common table.
					mCompositeTypesCache[att.Alias] = type;
				}
			}
		}

		public Type GetMemberType(object obj, string name)
		{
			if (mMembersCache.TryGetValue(obj.GetType(), out var members))
			{
				if (members.TryGetValue(name, out var memberInfo))
				{
					var prop = memberInfo as PropertyInfo;

					if (prop != null)
					{
						return prop.PropertyType;
					}

					var field = memberInfo as FieldInfo;

					if (field != null)
					{
						return field.FieldType;
					}
				}
			}
			
			return null;
		}

		/// <summary>
		/// For a cached type, sets the member and returns true, or returns false if the name is
		/// unknown. On the first call for a type, it caches the fields and then the properties, so
		/// a property replaces a same-named field. After each of those steps it sets the member
		/// again through the cached path, and it returns true.
		/// </summary>
		public bool SetMember(object obj, string name, object val)
		{
			if (mMembersCache.TryGetValue(obj.GetType(), out var members))
			{
				if (members.TryGetValue(name, out var memberInfo))
				{
					SetMember(memberInfo, obj, val);

					return true;
				}
			}
			else
			{
				var typeFields = obj.GetType().GetRuntimeFields();

				if (typeFields.Any())
				{
					FillMembers(typeFields, obj, val);

					SetMember(obj, name, val);
				}

				var typeProps = obj.GetType().GetRuntimeProperties();

				if (typeProps.Any())
				{
					FillMembers(typeProps, obj, val);

					SetMember(obj, name, val);
				}
				
				return true;
			}

			return false;
		}

		public ResolveMode GetMemberResolveMode(object obj, string name)
		{
			if (mMembersCache.TryGetValue(obj.GetType(), out var members))
			{
				if (members.TryGetValue(name, out var memberInfo))
				{
					var mode = memberInfo.GetCustomAttribute<ResolveModeAttribute>();

					if (mode == null)
					{
						return ResolveMode.Normal;
					}

					return mode.Mode;
				}
			}

			return ResolveMode.Normal;
		}

		/// <summary>
		/// Checks run in order. A string or object target gets the text as is, and an enum uses
		/// case-sensitive Enum.Parse. Other value types use the invariant culture, so "1.5" becomes
		/// 1.5 for a double on any device, and bad text throws. A System.Type target is looked up
		/// by name, and any other reference type yields null.
		/// </summary>
		public object Parse(string str, Type type)
		{
			if (type.GetTypeInfo().IsAssignableFrom(typeof(string).GetTypeInfo()))
			{
				return str;
			}

			if (type.GetTypeInfo().IsEnum)
			{
				return Enum.Parse(type, str);
			}

			if (type.GetTypeInfo().IsValueType)
			{
				return Convert.ChangeType(str, type, System.Globalization.CultureInfo.InvariantCulture);
			}

			if (type.FullName == "System.Type")
				{
					return Resolve(str);
			}

			return null;
		}

		public T Activate<T>(string name)
		{
			return Activate<T>(name, null);
		}

		/// <summary>
		/// With null or empty args the parameterless constructor is used, and the one-argument
		/// overload passes null. An unknown name gives default(T), which is null for IComposite,
		/// instead of throwing.
		/// </summary>
		public T Activate<T>(string name, params object[] args)
		{
			T obj;

			var typeClass = Resolve(name);

			if (typeClass != null)
			{
				if (args != null && args.Any())
				{
					obj = (T)Activator.CreateInstance(typeClass, args);
				}
				else
				{
					obj = (T)Activator.CreateInstance(typeClass);
				}
			}
			else
				obj = default(T);

			return obj;
		}

		/// <summary>
		/// The composite table is searched first, so an alias or short composite name wins over a
		/// matching full type name.
		/// </summary>
		public Type Resolve(string name)
		{
			if (mCompositeTypesCache.TryGetValue(name, out var type))
			{
				return type;
			}

			if (mCommonTypesCache.TryGetValue(name, out var type2))
			{
				return type2;
			}

			return null;
		}

		/// <summary>
		/// Strings go through Parse, and any other value, including null, is assigned as is.
		/// Returns the member that was set, or null when the member is neither a field nor a
		/// property.
		/// </summary>
		MemberInfo SetMember(MemberInfo memberInfo, object obj, object val)
		{
			var field = memberInfo as FieldInfo;

			if (field != null)
			{
				if (val is string)
				{
					field.SetValue(obj, Parse((string)val, field.FieldType));
				}
				else
				{
					field.SetValue(obj, val);
				}

				return field;
			}

			var prop = memberInfo as PropertyInfo;

			if (prop != null)
			{
				if (val is string)
				{
					prop.SetValue(obj, Parse((string)val, prop.PropertyType));
				}
				else
				{
					prop.SetValue(obj, val);
				}

				return prop;
			}

			return null;
		}

		void FillMembers(IEnumerable<MemberInfo> membersInfo, object obj, object val)
		{
			Dictionary<string, MemberInfo> members;

			if (mMembersCache.TryGetValue(obj.GetType(), out var result))
			{
				members = result;
			}
			else
			{
				// Member names compare ignoring case, so an attribute named "host" sets Host.
				members = new Dictionary<string, MemberInfo>(10, StringComparer.CurrentCultureIgnoreCase);

				mMembersCache[obj.GetType()] = members;
			}
			
			foreach (var member in membersInfo)
			{
				members[member.Name] = member;
			}
		}
	}
}
