// Replacement for StrangeIoC: contexts (binders, bindings, launch) and the context view.
using strange.extensions.command.api;
using strange.extensions.context.api;
using strange.extensions.injector.impl;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace strange.extensions.context.api
{
	public interface IContext
	{
		void AddView(View view);
		void RemoveView(View view);
	}
}

namespace strange.extensions.context.impl
{
	public class ContextView : MonoBehaviour
	{
		public IContext context { get; set; }
	}

	// Making a context maps its bindings and launches it. Its command binder comes from the
	// subclass (the event-driven one of StrangeIoC is left out: nothing here uses events).
	public class MVCSContext : IContext
	{
		internal static MVCSContext firstContext;

		public InjectionBinder injectionBinder { get; protected set; }
		public ICommandBinder commandBinder { get; protected set; }
		public MediationBinder mediationBinder { get; protected set; }

		public MVCSContext(MonoBehaviour contextView = null)
		{
			firstContext = firstContext ?? this;
			if (contextView is ContextView v) v.context = this;
			addCoreComponents();
			mapBindings();
			postBindings();
			Launch();
		}

		protected virtual void addCoreComponents()
		{
			injectionBinder = new InjectionBinder();
			mediationBinder = new MediationBinder(injectionBinder);
		}

		protected virtual void mapBindings() { }
		protected virtual void postBindings() { }
		public virtual void Launch() { }

		public void AddView(View view) { mediationBinder.Mediate(view); }
		public void RemoveView(View view) { mediationBinder.Unmediate(view); }
	}
}
