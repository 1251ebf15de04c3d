// Replacement for StrangeIoC: the injection binder, its bindings and the [Inject] attribute.
using System;
using System.Collections.Generic;
using System.Reflection;

// Marks a public property the binder fills; a name picks a binding made with ToName.
[AttributeUsage(AttributeTargets.Property)]
public class Inject : Attribute
{
	public readonly object name;
	public Inject() { }
	public Inject(object name) { this.name = name; }
}

// Marks a method run once the [Inject] properties are filled.
[AttributeUsage(AttributeTargets.Method)]
public class PostConstruct : Attribute { }

namespace strange.extensions.injector.impl
{
	public class InjectionBinding
	{
		internal readonly Type key;
		internal object name, value;
		internal Type type;
		internal bool singleton, hasValue, injected;
		Dictionary<(Type, object), InjectionBinding> table;

		internal InjectionBinding(Dictionary<(Type, object), InjectionBinding> table, Type key)
		{
			this.key = type = key;
			Move(table, null);
		}

		public InjectionBinding To<T>() { type = typeof(T); return this; }
		public InjectionBinding ToValue(object o) { value = o; hasValue = true; return this; }
		public InjectionBinding ToSingleton() { singleton = true; return this; }
		public InjectionBinding ToName(object n) { Move(table, n); return this; }
		// Moves the binding to the table every context's binder reads.
		public InjectionBinding CrossContext() { Move(InjectionBinder.cross, name); return this; }

		void Move(Dictionary<(Type, object), InjectionBinding> to, object n)
		{
			if (table != null && table.TryGetValue((key, name), out InjectionBinding b) && b == this)
				table.Remove((key, name));
			table = to;
			name = n;
			to[(key, n)] = this;
		}
	}

	public class InjectionBinder
	{
		internal static readonly Dictionary<(Type, object), InjectionBinding> cross = new Dictionary<(Type, object), InjectionBinding>();
		readonly Dictionary<(Type, object), InjectionBinding> local = new Dictionary<(Type, object), InjectionBinding>();

		// A new binding replaces any earlier one of the same type.
		public InjectionBinding Bind<T>() { return new InjectionBinding(local, typeof(T)); }

		public InjectionBinding GetBinding<T>(object name = null) { return Find(typeof(T), name); }

		public void Unbind<T>(object name = null)
		{
			if (!local.Remove((typeof(T), name))) cross.Remove((typeof(T), name));
		}

		public T GetInstance<T>(object name = null) { return (T)GetInstance(typeof(T), name); }

		// A value or a made singleton is handed over (injected the first time); otherwise a new instance.
		public object GetInstance(Type t, object name = null)
		{
			InjectionBinding b = Find(t, name) ?? throw new InvalidOperationException("No injection binding for " + t + (name == null ? "" : " named " + name));
			if (b.hasValue)
			{
				if (!b.injected) { b.injected = true; Inject(b.value); }
				return b.value;
			}
			object o = Activator.CreateInstance(b.type, true);
			if (b.singleton) { b.value = o; b.hasValue = b.injected = true; }
			return Inject(o);
		}

		// Fills the [Inject] properties; values (by exact type) win over bindings for unnamed ones.
		public object Inject(object o, Dictionary<Type, object> values = null)
		{
			if (o == null) return null;
			foreach (PropertyInfo p in o.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				Inject a = p.GetCustomAttribute<Inject>();
				if (a == null) continue;
				p.SetValue(o, a.name == null && values != null && values.TryGetValue(p.PropertyType, out object v) ? v : GetInstance(p.PropertyType, a.name));
			}
			foreach (MethodInfo m in o.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance))
				if (m.IsDefined(typeof(PostConstruct))) m.Invoke(o, null);
			return o;
		}

		InjectionBinding Find(Type t, object name)
		{
			return local.TryGetValue((t, name), out InjectionBinding b) || cross.TryGetValue((t, name), out b) ? b : null;
		}
	}
}
