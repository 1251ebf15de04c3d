// MainContext's further bindings: sign-in and account choice, auto repeat, skill priority, and the general signals nothing else binds.
using Assets.Scripts.command.AutoRepeat;
using rot.main.autoRepeat;
using rot.main.login;
using rot.main.signals;
using strange.extensions.command.api;
using strange.extensions.injector.impl;
using strange.extensions.mediation.impl;

namespace rot.main
{
	/// <summary>
	/// All the work happens in the constructor: creating the object registers its bindings with the
	/// three binders passed in, and the object keeps nothing afterwards.
	/// </summary>
	public class MainContextExtendBindingConfig
	{
		public MainContextExtendBindingConfig(InjectionBinder injectionBinder, ICommandBinder commandBinder, MediationBinder mediationBinder)
		{
			// Sign-in: the screens before the login, the account data checks and the config download after it.
			commandBinder.Bind<ShowTermOfServiceContainerSignal>().To<ShowTermOfServiceContainerCmd>();
			commandBinder.Bind<ShowTermOfServicePopupSignal>().To<ShowTermOfServicePopupCmd>();
			commandBinder.Bind<ShowStartGameContainerSignal>().To<ShowStartGameContainerCmd>();
			commandBinder.Bind<ShowChoosePlatformPopupSignal>().To<ShowChoosePlatformPopupCmd>();
			commandBinder.Bind<ShowUserDataSelectionPopupSignal>().To<ShowUserDataSelectionPopupCmd>();
			commandBinder.Bind<ShowSelectSocialWarningPopupSignal>().To<ShowSelectSocialWarningPopupCmd>();
			// Each Bind<Signal>().To<Command>() makes every dispatch of that signal run a new
			// instance of the command, with the signal's arguments injected into it.
			commandBinder.Bind<SendCheckUserDataSignal>().To<SendCheckUserDataCommand>();
			commandBinder.Bind<SendCheckSocialDataSignal>().To<SendCheckSocialDataCommand>();
			commandBinder.Bind<BindGameAccountToSocialSignal>().To<BindGameAccountToSocialCommand>();
			commandBinder.Bind<CheckCacheOrDownloadConfigSignal>().To<CheckCacheOrDownloadConfigCmd>();
			commandBinder.Bind<LoadCacheConfigSignal>().To<LoadCacheConfigCmd>();
			// Signals bound ToSingleton have no command. One shared instance is injected wherever
			// it is asked for, so whoever dispatches it and whoever listens hold the same object.
			injectionBinder.Bind<HideChoosePlatformPopupSignal>().ToSingleton();
			commandBinder.Bind<SendTapToPlaySignal>().To<SendTapToPlayCmd>();
			injectionBinder.Bind<LoginCompletedSignal>().ToSingleton();
			injectionBinder.Bind<OnBindingSuccessSignal>().ToSingleton();
			commandBinder.Bind<OpenUrlDownloadAppSignal>().To<OpenUrlDownloadAppCmd>();
			injectionBinder.Bind<SaveConnectionLostParameterSignal>().ToSingleton();
			commandBinder.Bind<ShowCountdownConfirmPopupSignal>().To<ShowCountdownConfirmPopupCmd>();
			// Each mediation binding attaches a mediator of the paired type to a view of that type
			// when the view registers with the context; a view type missing here gets no mediator.
			mediationBinder.Bind<SignInScreenView>().To<SignInScreenMediator>();
			mediationBinder.Bind<ChoosePlatformPopup>().To<ChoosePlatformPopupMediator>();
			mediationBinder.Bind<UserDataSelectionPopup>().To<UserDataSelectionPopupMediator>();
			mediationBinder.Bind<UserBindingPopup>().To<UserBindingPopupMediator>();

			// Auto repeat of the scenario battles.
			commandBinder.Bind<StartAutoRepeatSignal>().To<StartAutoRepeatCmd>();
			// Start and stop are separate commands, and each is built anew per dispatch, so any
			// state they share has to live in an injected object rather than in a command.
			commandBinder.Bind<StopAutoRepeatSignal>().To<StopAutoRepeatCmd>();
			commandBinder.Bind<CheckAndStartScenarioSignal>().To<CheckAndStartScenarioCmd>();
			commandBinder.Bind<ShowPrepareAutoPlayPopupSignal>().To<ShowPrepareAutoPlayPopupCmd>();
			// HidePrepareAutoPlayPopupSignalSignal is a singleton, not a command signal, so any
			// reaction to it comes from listeners added on the shared instance.
			injectionBinder.Bind<HidePrepareAutoPlayPopupSignalSignal>().ToSingleton();
			injectionBinder.Bind<AutoClickReplaySignal>().ToSingleton();
			injectionBinder.Bind<AutoStartDungeonSignal>().ToSingleton();
			mediationBinder.Bind<AutoRepeatButtonView>().To<AutoRepeatButtonMediator>();
			mediationBinder.Bind<ResultAutoRepeatButtonView>().To<ResultAutoRepeatButtonMediator>();
			mediationBinder.Bind<PrepareAutoPlayPopup>().To<PrepareAutoPlayPopupMediator>();

			// Skill priority of a team.
			commandBinder.Bind<ShowSkillPriorityPopupSignal>().To<ShowSkillPriorityPopupCmd>();
			injectionBinder.Bind<ChangeUIToChangeSkilPrioritySignal>().ToSingleton();
			mediationBinder.Bind<SkillPriorityPopup>().To<SkillPriorityPopupMediator>();
			mediationBinder.Bind<SkillPriorityCardView>().To<SkillPriorityCardMediator>();

			// Inventory sorting, arena, friends' clovers and the web event.
			injectionBinder.Bind<ReSortInventorySignal>().ToSingleton();
			// Both inventory sort signals are shared singletons, so one dispatch reaches every
			// listener in the context.
			injectionBinder.Bind<SorInventoryWithCustomRule>().ToSingleton();
			commandBinder.Bind<ValidateEnterArenaKeySignal>().To<ValidateEnterArenaKeyCmd>();
			injectionBinder.Bind<UpdateArenaDataSignal>().ToSingleton();
			// This group mixes command signals and singleton signals. Which kind a signal is
			// decides whether dispatching it runs a command bound here or only calls its
			// listeners.
			commandBinder.Bind<CheckCloverReachLimitSignal>().To<CheckCloverReachLimitCmd>();
			commandBinder.Bind<ShowWebEventPopupSignal>().To<ShowWebEventPopupCmd>();
		}
	}
}
