using System;

namespace X.Forms.Core
{
	/// <summary>
	/// Gives a class the alias that XML tags use. Not inherited: a subclass is known by its own
	/// alias, or else by its type name.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	public class RegisterAttribute : Attribute
	{
		public RegisterAttribute(string alias, RegisterPlatform platform)
		{
			Alias = alias;
			Platform = platform;
		}

		public string Alias { get; }

		public RegisterPlatform Platform { get; }
	}

	/// <summary>
	/// Tells how far a "$name" reference set on this member is looked for; without it, Normal.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public class ResolveModeAttribute : Attribute
	{
		public ResolveModeAttribute(ResolveMode mode)
		{
			Mode = mode;
		}

		public ResolveMode Mode { get; }
	}
}
