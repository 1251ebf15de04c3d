// The hopscotch event's bindings: its signal manager, and its popup signal for injection only (the popup is not in this code base).
using strange.extensions.command.api;
using strange.extensions.injector.impl;
using strange.extensions.mediation.impl;

namespace rot.main.hopscotchX
{
	public class HopscotchXBindingConfig
	{
		public HopscotchXBindingConfig(InjectionBinder injectionBinder, ICommandBinder commandBinder, MediationBinder mediationBinder)
		{
			injectionBinder.Bind<HopscotchXSignalManager>().ToSingleton().CrossContext();
			injectionBinder.Bind<ShowHopscotchXPopupSignal>().ToSingleton();
		}
	}
}
