// The hero lock's bindings: its signal manager, its button, and its request signal with the command that sends it.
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
			commandBinder.Bind<ClientSendLockHeroSignal>().To<ClientSendLockHeroCmd>();
			mediationBinder.Bind<ButtonLockHeroesView>().To<ButtonLockHeroesMediator>();
		}
	}
}
