using System;
using System.Reflection;
using UnityEngine;

namespace Dalrovik.Guts.Larva
{
	/// <summary>
	/// Fills [Inject] properties from the bindings of the MessageContexts at and above a transform;
	/// the nearest context binding the property's type wins.
	/// </summary>
	public static class Injector
	{
		/// <summary>
		/// A property whose type nothing binds is left as it is.
		/// </summary>
		public static void Inject(object target, Transform transform)
		{
			var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			foreach (var property in target.GetType().GetProperties(flags))
			{
				if (!property.IsDefined(typeof(InjectAttribute), true))
					continue;
				var value = Resolve(property.PropertyType, transform);
				if (value != null)
					property.SetValue(target, value, null);
			}
		}

		/// <summary>
		/// What the nearest context at or above the transform binds to the type, or null.
		/// </summary>
		internal static object Resolve(Type type, Transform transform)
		{
			for (; transform != null; transform = transform.parent)
			{
				var context = transform.GetComponent<MessageContext>();
				object value;
				if (context != null && context.TryGetBinding(type, out value))
					return value;
			}
			return null;
		}
	}
}
