// The maker's service locator: one instance per type, reachable from any code without injection.
using System;
using System.Collections.Generic;

namespace drataTo.Utils.Core
{
	public static class Service
	{
		private static readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

		// Replaces whatever was set for T before.
		public static void Set<T>(T instance)
		{
			services[typeof(T)] = instance;
		}

		// The instance set for T, or null (default) when none is.
		public static T Get<T>()
		{
			object instance;
			return services.TryGetValue(typeof(T), out instance) ? (T)instance : default(T);
		}

		public static bool IsSet<T>()
		{
			return services.ContainsKey(typeof(T));
		}

		public static void Unset<T>()
		{
			services.Remove(typeof(T));
		}
	}
}
