// Replacement for StrangeIoC: commands and the signal command binder.
using System;
using System.Collections.Generic;
using strange.extensions.command.impl;
using strange.extensions.injector.impl;
using strange.extensions.signal.impl;

namespace strange.extensions.command.api
{
	public interface ICommandBinder
	{
		CommandBinding Bind<T>();
	}
}

namespace strange.extensions.command.impl
{
	public class Command
	{
		public InjectionBinder injectionBinder { get; set; }
		internal bool retained;
		internal Action next;

		public virtual void Execute() { }
		// A retained command in a sequence holds the next one back until it is released.
		public void Retain() { retained = true; }
		public void Release() { retained = false; Done(); }

		internal void Done()
		{
			Action n = next;
			next = null;
			n?.Invoke();
		}
	}

	public class CommandBinding
	{
		internal readonly List<Type> commands = new List<Type>();
		internal bool sequence;
		public CommandBinding To<T>() where T : Command { commands.Add(typeof(T)); return this; }
		public CommandBinding InSequence() { sequence = true; return this; }
	}

	// Binds a signal type to commands: the signal is the context's injected one (a singleton if
	// nothing bound it), and each of its dispatches news up, injects and executes the commands.
	public class SignalCommandBinder : strange.extensions.command.api.ICommandBinder
	{
		readonly InjectionBinder injectionBinder;
		public SignalCommandBinder(InjectionBinder injectionBinder) { this.injectionBinder = injectionBinder; }

		public CommandBinding Bind<T>()
		{
			if (injectionBinder.GetBinding<T>() == null) injectionBinder.Bind<T>().ToSingleton();
			CommandBinding b = new CommandBinding();
			((BaseSignal)(object)injectionBinder.GetInstance<T>()).commands += (types, args) =>
			{
				Dictionary<Type, object> values = new Dictionary<Type, object>();
				for (int i = 0; i < types.Length; i++) values[types[i]] = args[i];
				Run(b, 0, values);
			};
			return b;
		}

		void Run(CommandBinding b, int i, Dictionary<Type, object> values)
		{
			if (i >= b.commands.Count) return;
			Command c = (Command)Activator.CreateInstance(b.commands[i], true);
			c.injectionBinder = injectionBinder;
			injectionBinder.Inject(c, values);
			if (b.sequence) c.next = () => Run(b, i + 1, values);
			c.Execute();
			if (!b.sequence) Run(b, i + 1, values);
			else if (!c.retained) c.Done();
		}
	}
}
