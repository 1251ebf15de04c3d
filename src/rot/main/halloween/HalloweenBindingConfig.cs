// The Halloween event's bindings: its signal manager, and its popup signal opening the exchange shop.
using strange.extensions.command.api;
using strange.extensions.injector.impl;
using strange.extensions.mediation.impl;

namespace rot.main.halloween
{
	public class HalloweenBindingConfig
	{
		public HalloweenBindingConfig(InjectionBinder injectionBinder, ICommandBinder commandBinder, MediationBinder mediationBinder)
		{
			injectionBinder.Bind<HalloweenSignalManager>().ToSingleton().CrossContext();
			commandBinder.Bind<ShowHalloweenPopupSignal>().To<ShowHalloweenPopupCmd>();
		}
	}
}
