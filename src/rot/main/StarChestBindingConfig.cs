// The star chest's bindings: its reward popup, the map's star progress and the status signal they share.
using rot.main.starchest;
using strange.extensions.command.api;
using strange.extensions.injector.impl;
using strange.extensions.mediation.impl;

namespace rot.main
{
	public class StarChestBindingConfig
	{
		public StarChestBindingConfig(InjectionBinder injectionBinder, ICommandBinder commandBinder, MediationBinder mediationBinder)
		{
			injectionBinder.Bind<UpdateStarChestStatusSignal>().ToSingleton();
			commandBinder.Bind<ShowStarChestRewardPopupSignal>().To<ShowStarChestRewardPopupCmd>();
			mediationBinder.Bind<StarChestRewardPopup>().To<StarChestRewardPopupMediator>();
			mediationBinder.Bind<MapStarProgressView>().To<MapStarProgressMediator>();
		}
	}
}
