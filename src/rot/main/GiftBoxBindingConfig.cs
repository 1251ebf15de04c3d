// The gift box packs' bindings: the special treasure and event package notices open their popups.
using rot.main.giftbox;
using strange.extensions.command.api;
using strange.extensions.injector.impl;
using strange.extensions.mediation.impl;

namespace rot.main
{
	public class GiftBoxBindingConfig
	{
		public GiftBoxBindingConfig(InjectionBinder injectionBinder, ICommandBinder commandBinder, MediationBinder mediationBinder)
		{
			commandBinder.Bind<ShowSpecialTreasurePopupSignal>().To<ShowSpecialTreasurePopupCmd>();
			commandBinder.Bind<ShowEventPackagePopupSignal>().To<ShowEventPackagePopupCmd>();
		}
	}
}
