// Replacement for StrangeIoC: views, mediators and the mediation binder.
using System;
using System.Collections.Generic;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.injector.impl;
using UnityEngine;

namespace strange.extensions.mediation.impl
{
	// Registers with its context when it wakes (or, failing that, when it starts): the context of
	// the nearest ContextView above it, else the first context made.
	public class View : MonoBehaviour
	{
		IContext context;
		internal readonly List<Mediator> mediators = new List<Mediator>();

		protected virtual void Awake() { Register(); }
		protected virtual void Start() { Register(); }
		protected virtual void OnDestroy()
		{
			context?.RemoveView(this);
			context = null;
		}

		void Register()
		{
			if (context != null) return;
			for (Transform t = transform; t != null && context == null; t = t.parent)
				context = t.GetComponent<ContextView>()?.context;
			context = context ?? MVCSContext.firstContext;
			context?.AddView(this);
		}
	}

	public class Mediator : MonoBehaviour
	{
		public virtual void OnRegister() { }
		public virtual void OnRemove() { }
	}

	public class MediationBinding
	{
		internal Type mediator;
		public MediationBinding To<T>() where T : Mediator { mediator = typeof(T); return this; }
	}

	public class MediationBinder
	{
		readonly InjectionBinder injectionBinder;
		readonly Dictionary<Type, MediationBinding> bindings = new Dictionary<Type, MediationBinding>();
		public MediationBinder(InjectionBinder injectionBinder) { this.injectionBinder = injectionBinder; }

		public MediationBinding Bind<T>() where T : View { return bindings[typeof(T)] = new MediationBinding(); }

		// Injects the view, then adds the bound mediator to its object, injects it with the view and calls OnRegister.
		internal void Mediate(View view)
		{
			injectionBinder.Inject(view);
			if (!bindings.TryGetValue(view.GetType(), out MediationBinding b) || b.mediator == null) return;
			Mediator m = (Mediator)view.gameObject.AddComponent(b.mediator);
			view.mediators.Add(m);
			injectionBinder.Inject(m, new Dictionary<Type, object> { { view.GetType(), view } });
			m.OnRegister();
		}

		internal void Unmediate(View view)
		{
			foreach (Mediator m in view.mediators) m.OnRemove();
			view.mediators.Clear();
		}
	}
}
