// The new hero release event's bindings: its signal manager, and its popup signals to the commands that open the popups.
using rot.main.releaseNewHero;
using strange.extensions.command.api;
using strange.extensions.injector.impl;
using strange.extensions.mediation.impl;

namespace rot.main
{
	public class ReleaseNewHeroBindingConfig
	{
		public ReleaseNewHeroBindingConfig(InjectionBinder injectionBinder, ICommandBinder commandBinder, MediationBinder mediationBinder)
		{
			injectionBinder.Bind<ReleaseNewHeroSignalManager>().ToSingleton().CrossContext();
			commandBinder.Bind<ShowReleaseNewHeroPopupSignal>().To<ShowReleaseNewHeroPopupCmd>();
			commandBinder.Bind<ShowReleaseNewHeroMaterialPuchasePopupSignal>().To<ShowReleaseNewHeroMaterialPurchasePopupCmd>();
		}
	}
}
