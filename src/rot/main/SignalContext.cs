using strange.extensions.command.impl;
using strange.extensions.context.impl;
using UnityEngine;

namespace rot.main
{
	// A context whose commands are bound to signals; Launch dispatches its StartSignal.
	public class SignalContext : MVCSContext
	{
		public SignalContext(MonoBehaviour contextView = null) : base(contextView)
		{
		}

		protected override void addCoreComponents()
		{
			base.addCoreComponents();
			commandBinder = new SignalCommandBinder(injectionBinder);
		}

		public override void Launch()
		{
			base.Launch();
			injectionBinder.GetInstance<StartSignal>().Dispatch();
		}
	}
}
