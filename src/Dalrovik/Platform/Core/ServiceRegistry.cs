using System;
using System.Collections.Generic;

namespace Dalrovik.Platform.Core
{
	/// <summary>
	/// The platform services of the running program, one per interface type; the start of the
	/// program registers them, the game asks for them and gets null for one not there.
	/// </summary>
	public static class ServiceRegistry
	{
		private static readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

		public static void RegisterService<T>(T service) where T : class
		{
			services[typeof(T)] = service;
		}

		public static void UnregisterService<T>() where T : class
		{
			services.Remove(typeof(T));
		}

		public static T GetService<T>() where T : class
		{
			object service;
			return services.TryGetValue(typeof(T), out service) ? (T)service : null;
		}
	}
}
