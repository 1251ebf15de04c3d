// The guild's bindings: its info and boss views, the flag choice popup, and the signals its replies, views and scenes share.
using rot.main.mediator;
using rot.main.signals;
using rot.main.view;
using strange.extensions.command.api;
using strange.extensions.injector.impl;
using strange.extensions.mediation.impl;

namespace rot.main.guild
{
	public class GuildBindingConfig
	{
		public GuildBindingConfig(InjectionBinder injectionBinder, ICommandBinder commandBinder, MediationBinder mediationBinder)
		{
			// Guild info edits: the change info popup listens; the flag choice dispatches the flag.
			injectionBinder.Bind<ChangeGuildFlagIdSignal>().ToSingleton();
			injectionBinder.Bind<ChangeGuildFlagColorSignal>().ToSingleton();
			injectionBinder.Bind<ChangeGuildPrivacySignal>().ToSingleton();
			commandBinder.Bind<ShowChooseGuildFlagPopupSignal>().To<ShowChooseGuildFlagPopupCmd>();
			mediationBinder.Bind<GuildChangeInfoPopup>().To<GuildChangeInfoPopupMediator>();

			// What the guild replies and notices dispatch.
			injectionBinder.Bind<GmOnEditGuildInfoSignal>().ToSingleton();
			injectionBinder.Bind<GmOnPromoteGuildMemberSuccessSignal>().ToSingleton();
			injectionBinder.Bind<MemberOnGuildLevelUpSignal>().ToSingleton();
			injectionBinder.Bind<MemberOnNotifyKickedGuildMemberSignal>().ToSingleton();
			injectionBinder.Bind<MemberOnPromoteGuildMemberSuccessSignal>().ToSingleton();
			injectionBinder.Bind<NotifyAllMemberCheckInGuildSuccessSignal>().ToSingleton();
			injectionBinder.Bind<OnChangeGuildNoticeSignal>().ToSingleton();
			injectionBinder.Bind<OnRefreshGuildInnBorrowSignal>().ToSingleton();
			injectionBinder.Bind<OnRefreshGuildInnRentSignal>().ToSingleton();
			injectionBinder.Bind<OnSendGuildJoiningRequestResponseSignal>().ToSingleton();
			injectionBinder.Bind<OnUpdateUserGuildJoinedSignal>().ToSingleton();
			commandBinder.Bind<UpdateUserGuildJoinedSignal>().To<UpdateUserGuildJoinedCmd>();
			injectionBinder.Bind<UpdateGuildJoiningRequestSignal>().ToSingleton();
			injectionBinder.Bind<UpdateGuildSuggestionSignal>().ToSingleton();
			injectionBinder.Bind<UpdateGuildTotalCoinSignal>().ToSingleton();
			injectionBinder.Bind<RefreshGuildMapSignal>().ToSingleton();
			injectionBinder.Bind<OnGuildShopBuyResponseSignal>().ToSingleton();

			// The guild town, map and preparation screens are not in this code base.
			injectionBinder.Bind<GoToGuildHomeTownSignal>().ToSingleton();
			injectionBinder.Bind<LoadSceneGuildMapSignal>().ToSingleton();
			injectionBinder.Bind<ShowGuildPreparationPopupSignal>().ToSingleton();

			// Guild boss.
			injectionBinder.Bind<ShowGuildBossChestRewardTooltipSignal>().ToSingleton();
			injectionBinder.Bind<OnUpdateGuildBossDamageResultSignal>().ToSingleton();
			injectionBinder.Bind<SetupGuildBossInitHpSignal>().ToSingleton();
			mediationBinder.Bind<GuildBossHeroPopup>().To<GuildBossHeroAndItemMediator>();
			mediationBinder.Bind<GuildBossDamageResultView>().To<GuildBossDamageResultMediator>();
			mediationBinder.Bind<GuildBossHpMarkView>().To<GuildBossHpMarkMediator>();
		}
	}
}
