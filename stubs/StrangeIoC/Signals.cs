// Replacement for StrangeIoC: signals with up to four arguments.
using System;

namespace strange.extensions.signal.impl
{
	public abstract class BaseSignal
	{
		// The signal command binder hooks here: the declared argument types and the dispatched values.
		internal Action<Type[], object[]> commands;
		protected void RunCommands(Type[] types, object[] args) { commands?.Invoke(types, args); }
	}

	// Listeners are kept once each and run before the bound commands.
	public class Signal : BaseSignal
	{
		Action listener;
		public void AddListener(Action a) { listener -= a; listener += a; }
		public void RemoveListener(Action a) { listener -= a; }
		public void Dispatch() { listener?.Invoke(); RunCommands(Type.EmptyTypes, null); }
	}

	public class Signal<T> : BaseSignal
	{
		static readonly Type[] types = { typeof(T) };
		Action<T> listener;
		public void AddListener(Action<T> a) { listener -= a; listener += a; }
		public void RemoveListener(Action<T> a) { listener -= a; }
		public void Dispatch(T a) { listener?.Invoke(a); RunCommands(types, new object[] { a }); }
	}

	public class Signal<T, U> : BaseSignal
	{
		static readonly Type[] types = { typeof(T), typeof(U) };
		Action<T, U> listener;
		public void AddListener(Action<T, U> a) { listener -= a; listener += a; }
		public void RemoveListener(Action<T, U> a) { listener -= a; }
		public void Dispatch(T a, U b) { listener?.Invoke(a, b); RunCommands(types, new object[] { a, b }); }
	}

	public class Signal<T, U, V> : BaseSignal
	{
		static readonly Type[] types = { typeof(T), typeof(U), typeof(V) };
		Action<T, U, V> listener;
		public void AddListener(Action<T, U, V> a) { listener -= a; listener += a; }
		public void RemoveListener(Action<T, U, V> a) { listener -= a; }
		public void Dispatch(T a, U b, V c) { listener?.Invoke(a, b, c); RunCommands(types, new object[] { a, b, c }); }
	}

	public class Signal<T, U, V, W> : BaseSignal
	{
		static readonly Type[] types = { typeof(T), typeof(U), typeof(V), typeof(W) };
		Action<T, U, V, W> listener;
		public void AddListener(Action<T, U, V, W> a) { listener -= a; listener += a; }
		public void RemoveListener(Action<T, U, V, W> a) { listener -= a; }
		public void Dispatch(T a, U b, V c, W d) { listener?.Invoke(a, b, c, d); RunCommands(types, new object[] { a, b, c, d }); }
	}
}
