// The new hero release event's bindings: its signal manager, and its popup signals for injection only (the popups are not in this code base).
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
			injectionBinder.Bind<ShowReleaseNewHeroPopupSignal>().ToSingleton();
			injectionBinder.Bind<ShowReleaseNewHeroMaterialPuchasePopupSignal>().ToSingleton();
		}
	}
}
