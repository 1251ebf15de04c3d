// The hero lock's bindings: its signal manager, its button, and its request signal for injection only (the command that sends it is not in this code base).
using strange.extensions.command.api;
using strange.extensions.injector.impl;
using strange.extensions.mediation.impl;

namespace rot.main.lockFunction
{
	public class LockFunctionBindingConfig
	{
		public LockFunctionBindingConfig(InjectionBinder injectionBinder, ICommandBinder commandBinder, MediationBinder mediationBinder)
		{
			injectionBinder.Bind<LockFunctionSignalManager>().ToSingleton().CrossContext();
			injectionBinder.Bind<ClientSendLockHeroSignal>().ToSingleton();
			mediationBinder.Bind<ButtonLockHeroesView>().To<ButtonLockHeroesMediator>();
		}
	}
}
