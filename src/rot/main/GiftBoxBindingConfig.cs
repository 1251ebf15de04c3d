// The gift box packs' bindings: their popups are not in this code base, so their signals are bound for injection only.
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
			injectionBinder.Bind<ShowSpecialTreasurePopupSignal>().ToSingleton();
			injectionBinder.Bind<ShowEventPackagePopupSignal>().ToSingleton();
		}
	}
}
