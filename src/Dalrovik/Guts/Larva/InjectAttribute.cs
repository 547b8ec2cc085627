using System;

namespace Dalrovik.Guts.Larva
{
	/// <summary>
	/// Marks a property that Injector fills from the bindings of the contexts above.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class InjectAttribute : Attribute
	{
	}
}
