/*
 * Sets up the main StrangeIoC context. mapBindings registers shared services, singleton signals,
 * signal-to-command mappings and view-to-mediator pairs, so a signal dispatched under this context
 * runs the commands listed for it. Managers marked CrossContext are shared with other contexts,
 * while signals are plain ToSingleton, so each class that injects one inside this context gets the
 * same instance to listen on or dispatch. Start-up, scene entry and battle entry use InSequence
 * chains: each command waits for the one before it to finish, may hold the chain open while it
 * works, and ends the chain if it fails; the StartSignal chain runs fifteen such steps, from the
 * routine runner to the override effects. Most other signals map to a single command, and much of
 * the network traffic is split into a send command, a reply command and a status command per
 * feature. The last steps pass the same three binders to several feature binding configs so that
 * their bindings join this context.
 */
using rot.main.gamestate;
using UnityEngine;
using strange.extensions.context.impl;
using strange.extensions.context.api;
using drataTo.Utils.Core;
using rot.main.logic;
using rot.utils;
using rot.command;
using rot.main.telvodexager;
using rot.telvoDexager.userData;
using rot.main.systems;
using rot.main.view; 
using rot.main.mediator;
using rot.main.signals;
using rot.net;
using strange.extensions.signal.impl;
using rot.main.guild;
using rot.main.hopscotchX;
using rot.main.halloween;
using rot.main.lockFunction;
using Assets.Scripts.command;
namespace rot.main
{
    public partial class MainContext : SignalContext
    {
       
        /// <summary>
        /// Runs during context start-up, before the context launches, so every binding here exists
        /// before the first signal is dispatched. Order inside the method matters only where one
        /// binding builds on another. For example, OnBattleReadySignal is bound for injection
        /// before its command binding, and the feature configs near the end receive binders that
        /// already hold everything above them.
        /// </summary>
        protected override void mapBindings()
        {
            // Lets SignalContext register its own bindings first; every binding below is added on
            // top of them in the same injection, command and mediation binders.
            base.mapBindings();
            // GameObject.Find runs once, here, and needs an active object named Connector in a
            // loaded scene. If there is none, it returns null and the GetComponent call throws
            // NullReferenceException, which leaves the rest of mapBindings unrun. If the object
            // exists but lacks an ROTConnector component, null becomes the bound value.
            // CrossContext makes this one component the ROTConnector that every context injects.
            injectionBinder.Bind<ROTConnector>().ToValue(GameObject.Find("Connector").GetComponent<ROTConnector>()).ToSingleton().CrossContext();
            // ToSingleton creates the RoutineRunner on its first injection and hands that same
            // object to every later request; CrossContext extends that sharing to the other
            // contexts.
            injectionBinder.Bind<IRoutineRunner>().To<RoutineRunner>().ToSingleton().CrossContext();
            // Binding the class to itself works like a plain Bind with no To: the concrete
            // GameStateMachine is the key, so consumers must inject GameStateMachine and not an
            // interface it might implement.
            injectionBinder.Bind<GameStateMachine>().To<GameStateMachine>().ToSingleton().CrossContext();
            // Shared across contexts like the state machine above, so every context that injects
            // GameEngine gets this one object and whatever state it holds.
            injectionBinder.Bind<GameEngine>().To<GameEngine>().ToSingleton().CrossContext();
            // With no To, each manager from here to DelaySendSelectTeamManager is bound to its own
            // concrete type. Injecting an interface that a manager implements would not find it
            // through these bindings.
            injectionBinder.Bind<WaitResponseManager>().ToSingleton().CrossContext();
            injectionBinder.Bind<FrameTimeSubscriber>().ToSingleton().CrossContext();
            // A single SignalManager serves every context. InitSignalManagerCmd, fourth in the
            // StartSignal chain, comes after the game engine step and before localization.
            injectionBinder.Bind<SignalManager>().ToSingleton().CrossContext();
            // NetworkEventListener and NetworkPackageProcessing on the next line are each one
            // shared object. Any state they keep between events therefore lives as long as that
            // instance and is not rebuilt when another context injects them.
            injectionBinder.Bind<NetworkEventListener>().ToSingleton().CrossContext();
            injectionBinder.Bind<NetworkPackageProcessing>().ToSingleton().CrossContext();
            // CacheServerRequestData is shared the same way, so data cached through one context is
            // the same data another context reads.
            injectionBinder.Bind<CacheServerRequestData>().ToSingleton().CrossContext();
            injectionBinder.Bind<DelaySendSelectTeamManager>().ToSingleton().CrossContext();
            // The only binding in this block without CrossContext. Other contexts cannot inject it
            // through this binding, while inside this context it is still a single instance.
            injectionBinder.Bind<FinishSetupMainContext>().ToSingleton();
            injectionBinder.Bind<AnalyticsWrapper>().ToSingleton().CrossContext();
            // GetPaymentService() is evaluated once, while bindings are mapped, and the object it
            // returns becomes the IPaymentService that every context receives. Changing the
            // service later needs a new binding; it does not happen by calling the method again.
            injectionBinder.Bind<IPaymentService>().ToValue(GetPaymentService()).ToSingleton().CrossContext();
            // Serialization goes through the Service locator instead of the injector. This
            // JsonSerialization is stored with Service.Set and is not bound in injectionBinder by
            // this line, so code must fetch it from Service; a field marked [Inject] would not be
            // filled from here.
            ISerialization iSerialization = new JsonSerialization();
            Service.Set<ISerialization>(iSerialization);

            // Signals bound with ToSingleton share one instance per type inside this context,
            // which is what lets a listener added in one class hear a Dispatch made in another.
            // None of the signal bindings here use CrossContext, so another context does not
            // receive these instances through them.
            injectionBinder.Bind<FinishBattleSignal>().ToSingleton();
            injectionBinder.Bind<PopupResultSignal>().ToSingleton();
            injectionBinder.Bind<AddBossIDSignal>().ToSingleton();
			injectionBinder.Bind<ConsumeCoinSignal>().ToSingleton();
            injectionBinder.Bind<ChangeBattleSceneFinishSignal>().ToSingleton();
            // OnClickInventoryTabSignal, ChangeInventoryTabSignal and
            // ChangeEquipmentInventoryTabSignal have no command binding anywhere in this method,
            // so a dispatch of any of them affects only the classes that injected it and added a
            // listener.
            injectionBinder.Bind<OnClickInventoryTabSignal>().ToSingleton();
            injectionBinder.Bind<ChangeInventoryTabSignal>().ToSingleton();
            injectionBinder.Bind<ChangeEquipmentInventoryTabSignal>().ToSingleton();
            injectionBinder.Bind<QuickMoveToFloorSignal>().ToSingleton();
            injectionBinder.Bind<ChangeScenarioModeSignal>().ToSingleton();
            // The three message signals here are listener-only, unlike SendReadMessageSignal and
            // its reply and status signals further down, which run commands.
            injectionBinder.Bind<OnRemoveMessageSignal>().ToSingleton();
            injectionBinder.Bind<OnStopReadMessageSignal>().ToSingleton();
            injectionBinder.Bind<OnReadMessageFailSignal>().ToSingleton();
            injectionBinder.Bind<OnHeroDismissAllSuccessSignal>().ToSingleton();
            injectionBinder.Bind<ReshowHeroPreviewInBookSignal>().ToSingleton();
            injectionBinder.Bind<HideStarChestRewardPopupSignal>().ToSingleton();
            // Written with its full namespace because rot.main.signals.friend is not among the
            // using directives. The friend signals further down reach the same namespace through
            // the shorter signals.friend form, which C# resolves relative to the enclosing
            // rot.main.
            injectionBinder.Bind<rot.main.signals.friend.SendCloverSuccesSignal>().ToSingleton();
          
            // The hide signals from here to HideArenaFormationPopupSignal run no command, so a
            // popup closes through them only if it or its mediator listens. The comparer,
            // briefing, combine-scroll and cave-formation popups further down differ: their hide
            // signals run commands.
            injectionBinder.Bind<HideHeroInfoPopupSignal>().ToSingleton();
            injectionBinder.Bind<HideHeroUpgradePopupSignal>().ToSingleton();
            injectionBinder.Bind<HideHeroAndItemPopupSignal>().ToSingleton();
            injectionBinder.Bind<HideEquipmentInfoPopupSignal>().ToSingleton();
            injectionBinder.Bind<HideBattleMenuPopupSignal>().ToSingleton();
            injectionBinder.Bind<HideCampaignMenuPopupSignal>().ToSingleton();
            injectionBinder.Bind<HideArenaFormationPopupSignal>().ToSingleton();
            // Three region signals exist: this one, WorldMapChangeRegionSignal on the next line,
            // and ChangeWorldmapRegionSignal near the end. Each is its own singleton, so
            // dispatching one does not reach listeners of the others.
            injectionBinder.Bind<MoveToWorldMapRegion>().ToSingleton();
            injectionBinder.Bind<WorldMapChangeRegionSignal>().ToSingleton();
            injectionBinder.Bind<SaveInventoryScrollPointSignal>().ToSingleton();
            // OnReceiveResponseSignal is shared inside this context only. Unlike
            // WaitResponseManager, it is not visible to other contexts through this binding.
            injectionBinder.Bind<OnReceiveResponseSignal>().ToSingleton();
            injectionBinder.Bind<UpdateOfflineModeLogSignal>().ToSingleton();
            injectionBinder.Bind<HideSelectServerPopupSignal>().ToSingleton();
            // AddCombineMaterialSignal is listener-only, while CheckCombineRequiredSignal and
            // SelectCombineScrollSignal further down run commands.
            injectionBinder.Bind<AddCombineMaterialSignal>().ToSingleton();
            injectionBinder.Bind<rot.main.signals.HideCombinePopupSignal>().ToSingleton();
            // AddHeroToTeamSignal, SwapHeroInTeamSignal, CancelAddHeroToTeamSignal and
            // DismissHeroSignal are injection-only. They are separate from the SendHero and
            // QuickHero signals below that run commands, so dispatching them runs no command from
            // this context.
            injectionBinder.Bind<AddHeroToTeamSignal>().ToSingleton();
            injectionBinder.Bind<SwapHeroInTeamSignal>().ToSingleton();
            injectionBinder.Bind<CancelAddHeroToTeamSignal>().ToSingleton();
            injectionBinder.Bind<DismissHeroSignal>().ToSingleton();
            // The only binding in this block without ToSingleton. Every injection of
            // IUserDataSource gets a fresh UserDataConfigSource, so no state is shared between two
            // classes that inject it.
            injectionBinder.Bind<IUserDataSource>().To<UserDataConfigSource>();
            injectionBinder.Bind<ChangeToDFloorSignal>().ToSingleton();
            injectionBinder.Bind<ChangeToDTowerSignal>().ToSingleton();
            // Bound for injection first, then given BattleReadyCmd on the line after next.
            // Dispatching the instance that listeners inject also runs that command, once per
            // dispatch.
            injectionBinder.Bind<OnBattleReadySignal>().ToSingleton();
            // The battle's ready point (the end of the start camera, or of the arena's set-up).
            commandBinder.Bind<OnBattleReadySignal>().To<BattleReadyCmd>();
            // The auto and auto-skill signals are listener-only here; their buttons reach them
            // through the AutoButtonView and AutoSkillButtonView mediators bound later.
            injectionBinder.Bind<ActivateAutoSignal>().ToSingleton();
            injectionBinder.Bind<ActivateAutoSkillSignal>().ToSingleton();
            // LoadLevelCompleted, LoadLevelUpdateProgress and LoadLevelAssetName are
            // listener-only. They are separate from UpdateLoadingProgressCompletedSignal, which
            // runs a command, so a listener on one of them is not reached by dispatching that
            // signal.
            injectionBinder.Bind<LoadLevelCompletedSignal>().ToSingleton();
            injectionBinder.Bind<LoadLevelUpdateProgressSignal>().ToSingleton();
            injectionBinder.Bind<LoadLevelAssetNameSignal>().ToSingleton();
            // The PvP and second-arena result set-up signals run no command here; the commands
            // that finish those battles hang off FinishPvpBattleSignal and the second-arena end
            // signals further down.
            injectionBinder.Bind<SetupPvPResultSignal>().ToSingleton();
            injectionBinder.Bind<RefreshPvpGameSpeedSignal>().ToSingleton();
            injectionBinder.Bind<SetupSecondArenaResultSignal>().ToSingleton();
            injectionBinder.Bind<MineProducedUpdateSignal>().ToSingleton();
            // Fade, flash, boss-effect and particle signals are shared singletons, so one dispatch
            // reaches every listener in this context at once.
            injectionBinder.Bind<FadeSceneSignal>().ToSingleton();
            injectionBinder.Bind<FlashScreenSignal>().ToSingleton();
            injectionBinder.Bind<UITriggerBossEffectSignal>().ToSingleton();
            injectionBinder.Bind<ReShowMovePartcleLoopOnPathSignal>().ToSingleton();
            // shopsignals is a relative namespace, looked up from rot.main outward, and the later
            // shop bindings use the same prefix.
            injectionBinder.Bind<shopsignals.OnBuyLuckyCoinSuccessSignal>().ToSingleton();
            injectionBinder.Bind<UpdateWorldMapDifficultySignal>().ToSingleton();
            // OnChangeLaguageSettingSignal and OnRefreshLanguageSettingUISignal are listener-only.
            // ChangeLanguageSettingSignal, bound under SETTING, is the signal that runs
            // ChangeLanguageSettingCmd.
            injectionBinder.Bind<OnChangeLaguageSettingSignal>().ToSingleton();
            injectionBinder.Bind<OnRefreshLanguageSettingUISignal>().ToSingleton();
            injectionBinder.Bind<OnResultTitleAnimEndSignal>().ToSingleton();
            injectionBinder.Bind<OnShowResultHeroExpSignal>().ToSingleton();

            // START
            commandBinder.Bind<StartSignal>().InSequence()
               .To<InitRoutineRunnerCmd>()

               .To<InitLoggerCmd>() //must be before InitStaticData
               .To<InitGameEngineCmd>() //must be before InitStateMachineCmd
               .To<InitSignalManagerCmd>()
               .To<InitLocalizationCmd>() //must be before InitStaticData
               .To<InitStaticDataCommand>()

               .To<InitPopupBackManagerCmd>()
               .To<InitAssetMgrCmd>()//must be before InitTelvoDexager
               .To<InitTelvoDexager>()//must be after InitLocalization + InitAssetMgrCmd
               .To<InitStateMachineCmd>()
               .To<InitDungeonDataCmd>()

               .To<InitGameSceneDataCmd>()
               .To<InitCacheDataCmd>()
               .To<NetworkConfigCommand>()
               .To<InitOverrideEffectCmd>()
            ;

            //INIT MAIN SCENE
            commandBinder.Bind<FinishLoadSceneMainSinal>().InSequence()
               .To<UpdateLoadingProgressCompletedCmd>();

            //INIT SELECT HERO SCENE
            commandBinder.Bind<FinishLoadSelectHeroSceneSignal>().InSequence()
               .To<UpdateLoadingProgressCompletedCmd>();

            //INIT VISIT SCENE
            commandBinder.Bind<FinishLoadSceneVisitSignal>().InSequence()
               .To<UpdateLoadingProgressCompletedCmd>();

            //Loading
            commandBinder.Bind<StartBattleArenaSignal>().InSequence()

                .To<InitEntityWorldCmd>()//must be before InitTemplateCmd
                .To<InitTemplateCmd>()//must be before InitSpawnerCmd and InitBossCmd
                .To<GoToNextDungeonSceneCmd>()
                .To<LoadMapCmd>()

                .To<InitCooldownManagerCmd>()
                .To<InitDungeonCdCmd>()
                .To<InitCamShakerCmd>()

                .To<SetupLeaderCmd>()

                .To<CheckReleaseSequenceCmd>()
                .To<InitBattleSceneSystemsCmd>()
                .To<InitDungeonSystemCmd>()
                .To<InitInterfaceCmd>()
                .To<SetupCamStartBattleCmd>()
                .To<ChangeBattleSceneFinishCmd>()
                
                .To<UpdateLoadingProgressCompletedCmd>();

            // This chain has seven steps, where StartBattleArenaSignal above has fifteen. It keeps
            // the entity world, templates, map load, camera shaker, release check, start camera
            // and loading-progress steps. It skips GoToNextDungeonSceneCmd, the cooldown and
            // leader steps, the systems and interface steps, and ChangeBattleSceneFinishCmd.
            // Because it is InSequence, UpdateLoadingProgressCompletedCmd, the seventh step, runs
            // only after the six before it complete.
            commandBinder.Bind<StartDailyDungeonSignal>().InSequence()
                .To<InitEntityWorldCmd>()//must be before InitTemplateCmd
                .To<InitTemplateCmd>()//must be before InitSpawnerCmd and InitBossCmd
                .To<LoadMapCmd>()

                .To<InitCamShakerCmd>()

                .To<CheckReleaseSequenceCmd>()
                .To<SetupCamStartBattleCmd>()
                .To<UpdateLoadingProgressCompletedCmd>();

            // The same seven commands in the same order as the daily-dungeon chain. Being a
            // separate binding, an edit to one chain does not carry over to the other.
            commandBinder.Bind<StartTutorialDungeonSignal>().InSequence()
                .To<InitEntityWorldCmd>()//must be before InitTemplateCmd
                .To<InitTemplateCmd>()//must be before InitSpawnerCmd and InitBossCmd
                .To<LoadMapCmd>()

                .To<InitCamShakerCmd>()

                .To<CheckReleaseSequenceCmd>()
                .To<SetupCamStartBattleCmd>()
                .To<UpdateLoadingProgressCompletedCmd>();

            // PvP entry. It differs from the scenario sequences in several ways.
            // InitPvpDungeonDataCmd takes the place of GoToNextDungeonSceneCmd, and
            // InitPvpDamageManagerCmd runs before the cooldown manager. There is no
            // SetupBattleFieldCmd, SetupLeaderCmd, InitSwapperCmd or InitBattleArenaCmd, and RVO
            // is set up straight after the camera shaker. InitDratatoRandomCmd runs just before
            // FinishInitPvpSceneCmd, and no ChangeBattleSceneFinishCmd or collected-reward step
            // follows.
            commandBinder.Bind<EnterPvPArenaSignal>().InSequence()

                .To<InitEntityWorldCmd>()//must be before InitTemplateCmd
                .To<InitTemplateCmd>()//must be before InitSpawnerCmd and InitBossCmd
                .To<InitPvpDungeonDataCmd>()
                .To<LoadMapCmd>()
                .To<PvPLoadMapAndCharacterCmd>()

                .To<InitPvpObjectPoolCmd>()
                .To<InitPvpDamageManagerCmd>()
                .To<InitCooldownManagerCmd>()
                .To<InitPvpCdCmd>()
                
                .To<InitCamShakerCmd>()

                .To<InitPvpBattleSceneCmd>()
                .To<CheckReleaseSequenceCmd>()
                .To<InitBattleSceneSystemsCmd>()
                .To<InitPvpSystemsCmd>()
                .To<InitPvpInterfaceCmd>()
                .To<InitDratatoRandomCmd>()
                .To<FinishInitPvpSceneCmd>()

                .To<UpdateLoadingProgressCompletedCmd>();

            // Sixteen steps shaped like the PvP chain above, with three changes.
            // InitOfflineDungeonDataCmd stands where InitPvpDungeonDataCmd does, no
            // PvPLoadMapAndCharacterCmd follows LoadMapCmd, and InitCaveBattleSystemsCmd replaces
            // InitPvpSystemsCmd with no interface step after it. If the third step fails, the
            // thirteen after it, including UpdateLoadingProgressCompletedCmd, never run. The
            // crusade chain below keeps this skeleton, with InitCrusadeDungeonDataCmd third,
            // seventeen steps in all.
            commandBinder.Bind<EnterCaveBattleArenaSignal>().InSequence()
                .To<InitEntityWorldCmd>()//must be before InitTemplateCmd
                .To<InitTemplateCmd>()//must be before InitSpawnerCmd and InitBossCmd
                .To<InitOfflineDungeonDataCmd>()
                .To<LoadMapCmd>()

                .To<InitPvpObjectPoolCmd>()
                .To<InitPvpDamageManagerCmd>()
                .To<InitCooldownManagerCmd>()
                .To<InitPvpCdCmd>()
                
                .To<InitCamShakerCmd>()

                .To<InitPvpBattleSceneCmd>()
                .To<CheckReleaseSequenceCmd>()
                .To<InitBattleSceneSystemsCmd>()
                .To<InitCaveBattleSystemsCmd>()
                .To<InitDratatoRandomCmd>()
                .To<FinishInitPvpSceneCmd>()
                
                .To<UpdateLoadingProgressCompletedCmd>();

           //Enter Crusade Battle
            commandBinder.Bind<EnterCrusadeBattleSignal>().InSequence()

                .To<InitEntityWorldCmd>()//must be before InitTemplateCmd
                .To<InitTemplateCmd>()//must be before InitSpawnerCmd and InitBossCmd
                .To<InitCrusadeDungeonDataCmd>()
                .To<LoadMapCmd>()

                .To<InitPvpObjectPoolCmd>()
                .To<InitPvpDamageManagerCmd>()
                .To<InitCooldownManagerCmd>()
                .To<InitPvpCdCmd>()
                
                .To<InitCamShakerCmd>()

                .To<InitPvpBattleSceneCmd>()
                .To<CheckReleaseSequenceCmd>()
                .To<InitBattleSceneSystemsCmd>()
                .To<InitCrusadeSystemsCmd>()
                .To<InitCrusadeInterfaceCmd>()
                .To<InitDratatoRandomCmd>()
                .To<FinishInitPvpSceneCmd>()

                .To<UpdateLoadingProgressCompletedCmd>();

            //REGION ENTER TOWER ARENA
            commandBinder.Bind<EnterTowerArenaSignal>().InSequence()

                .To<InitEntityWorldCmd>()//must be before InitTemplateCmd
                .To<InitTemplateCmd>()//must be before InitSpawnerCmd and InitBossCmd

                .To<GoToNextDungeonSceneCmd>()
                .To<LoadMapCmd>()

                .To<InitCooldownManagerCmd>()
                .To<InitCamShakerCmd>()

                .To<SetupLeaderCmd>()
                .To<CheckReleaseSequenceCmd>()

                .To<InitTowerBattleSceneCmd>()
                .To<InitBattleSceneSystemsCmd>()
                .To<InitTowerSystemCmd>()
                .To<InitTowerInterfaceCmd>()
                .To<SetupTowerCamCmd>()
                .To<ChangeBattleSceneFinishCmd>()
                .To<UpdateLoadingProgressCompletedCmd>();

            // Only two steps: the camera shaker and the release check. No entity world, templates
            // or map are created, unlike EnterTowerArenaSignal above, whose fifteen steps add the
            // scene, leader, tower systems, interface and SetupTowerCamCmd. Anything else this
            // chain relies on must already exist when it is dispatched.
            commandBinder.Bind<EnterTowerTutorialSignal>().InSequence()
                .To<InitCamShakerCmd>()
                .To<CheckReleaseSequenceCmd>();

            // Six steps: the daily-dungeon skeleton without SetupCamStartBattleCmd, so this chain
            // never sets up the start camera before UpdateLoadingProgressCompletedCmd closes the
            // loading.
            commandBinder.Bind<StartDefenseDungeonSignal>().InSequence()

                .To<InitEntityWorldCmd>()//must be before InitTemplateCmd
                .To<InitTemplateCmd>()//must be before InitSpawnerCmd and InitBossCmd

                .To<LoadMapCmd>()

                .To<InitCamShakerCmd>()

                .To<CheckReleaseSequenceCmd>()

                .To<UpdateLoadingProgressCompletedCmd>();

            // The same six commands, in the same order, as the defense chain above. It is a
            // separate binding, so a step added to one chain does not appear in the other.
            commandBinder.Bind<StartGuildDungeonSignal>().InSequence()
                .To<InitEntityWorldCmd>() //must be before InitTemplateCmd
                .To<InitTemplateCmd>() //must be before InitSpawnerCmd and InitBossCmd
                .To<LoadMapCmd>()
                .To<InitCamShakerCmd>()
                .To<CheckReleaseSequenceCmd>()
                .To<UpdateLoadingProgressCompletedCmd>();

            // Changes scene inside a running battle. With no InitEntityWorldCmd or
            // InitTemplateCmd, it works with the world and templates that already exist. It ends
            // with BattleReadyCmd as its own sixth step, so that command waits for
            // ChangeBattleSceneFinishCmd to complete instead of waiting for a dispatch of
            // OnBattleReadySignal.
            commandBinder.Bind<ChangeBattleSceneSignal>().InSequence()
                .To<GoToNextDungeonSceneCmd>()
                .To<LoadMapCmd>()
  
                .To<SetupLeaderCmd>()
                .To<CheckReleaseSequenceCmd>()

                .To<ChangeBattleSceneFinishCmd>()

                .To<BattleReadyCmd>();
                
            // Advances a tower wave in two steps with no map load. ChangeTowerWaveCmd starts only
            // after GoToNextDungeonSceneCmd completes.
            commandBinder.Bind<GotoNextTowerWaveSignal>().InSequence()
                .To<GoToNextDungeonSceneCmd>()
                .To<ChangeTowerWaveCmd>();
                
            //  EXIT 

            commandBinder.Bind<ExitBattleSceneSignal>()
               .To<ClearEnityWorldCmd>()
               .To<ClearBattleFieldCmd>()
               .To<ClearSwapperEntityCmd>();

            // Not InSequence, and it creates only the entity world, with no templates or map. The
            // exit binding above is also not InSequence, so its three clear commands run one after
            // another without waiting for a retained command to release.
            commandBinder.Bind<OpenMapEditorSignal>()
               .To<InitEntityWorldCmd>();

            // Without InSequence, RewardGenerationCmd starts as soon as LoadDungeonDataCmd's
            // Execute returns. If LoadDungeonDataCmd retains itself to wait for data, reward
            // generation does not wait for it.
            commandBinder.Bind<LoadDungeonDataSignal>()
                .To<LoadDungeonDataCmd>()
                .To<RewardGenerationCmd>();

            //common transaction command
            commandBinder.Bind<UserSyncGoldSignal>().To<UserSyncGoldCmd>();
            // Registered with the command binder but given no command, so a dispatch runs nothing
            // from here and its effect comes only from listeners.
            commandBinder.Bind<UnlockNextFloorSignal>();
            // The gold, gem, floor, experience and level-up commands are independent bindings. The
            // order in which they run depends only on the order callers dispatch their signals;
            // nothing here chains them.
            commandBinder.Bind<UserSyncGemSignal>().To<UserSyncGemCmd>();
            commandBinder.Bind<SavePlayFloorSignal>().To<SavePlayFloorCmd>();
            commandBinder.Bind<UserSetExpSignal>().To<UserSetExpCmd>();
            commandBinder.Bind<UserLevelUpSignal>().To<UserLevelUpCmd>();

            // Runs once per dispatch. A second FinishGetUserDataSignal runs the command again; no
            // binding here guards against that.
            commandBinder.Bind<FinishGetUserDataSignal>().To<FinishGetUserDataCmd>();
            // ReLoginCmd and LogoutCmd are separate bindings that are not chained, so a flow that
            // needs both must dispatch both signals.
            commandBinder.Bind<ReLoginSignal>().To<ReLoginCmd>();
            commandBinder.Bind<LogoutSignal>().To<LogoutCmd>();

            commandBinder.Bind<LoginRequirementCompleteSignal>().To<LoginRequirementCompleteCmd>();

            //requests
            commandBinder.Bind<SendRankingLeaderboardRequestSignal>()
                .To<rot.command.Network.send.SendRankingLeaderboardRequestCommand>();

            // The receive command lives in rot.command.Network.receive, while its send partner
            // above comes from rot.command.Network.send.
            commandBinder.Bind<OnReceiveRankingLeaderboardSignal>()
                .To<rot.command.Network.receive.OnReceiveRankingLeaderboardCommand>();
            
            // This send command comes from Assets.Scripts.command.Network.send, so request
            // commands live in more than one namespace; check the qualifier before assuming where
            // a command is declared.
            commandBinder.Bind<SendChangeRankingTitleSignal>()
                .To<Assets.Scripts.command.Network.send.SendChangeRankingTitleCmd>();
            commandBinder.Bind<OnReceiveChangeRankingTitleSignal>()
                .To<rot.command.Network.receive.OnReceiveChangeRankingTitleCommand>();
            // Not qualified, so OnChangeRankingTitleStatusCmd is found through the using
            // directives at the top; if two imported namespaces declared the same name, this line
            // would not compile.
            commandBinder.Bind<OnChangeRankingTitleStatusSignal>()
                .To<OnChangeRankingTitleStatusCmd>();
            
            // The three worship signals each have one command with no namespace prefix. Their
            // order comes only from when each signal is dispatched.
            commandBinder.Bind<SendWorshipSignal>()
                .To<SendWorshipCommand>();
            commandBinder.Bind<OnWorshipStatusSignal>()
                .To<OnWorshipStatusCommand>();
            commandBinder.Bind<OnWorshipSuccessfullySignal>()
                .To<OnWorshipSuccessfullyCommand>();
            
            // The top-player, worship-reward and ranking notifications have a single command each,
            // with no send binding before them, so they run whenever their signal is dispatched.
            commandBinder.Bind<OnNotifyTopPlayerOnlineSignal>()
                .To<OnNotifyTopPlayerOnlineCmd>();

            commandBinder.Bind<OnNotifyWorshipRewardSignal>()
                .To<OnNotifyWorshipRewardCmd>();

            commandBinder.Bind<OnNotifyUpdateRankingSignal>()
                .To<OnNotifyUpdateRankingCmd>();

            // A one-command InSequence binding, complete when InitSettingCmd releases.
            // InitSettingCmd is also bound to InitSettingSignal under SETTING, so it runs once for
            // each dispatch of either signal.
            commandBinder.Bind<FinishDownloadConfigSignal>().InSequence()
                .To<InitSettingCmd>();

            // From here to OpenTeamEditorSignal, each in-battle or scene action maps one signal to
            // one command outside any sequence. Dispatching one while a battle chain is running
            // does not wait for that chain.
            commandBinder.Bind<PauseGameTimeSignal>().To<PauseGameTimeCmd>();
            commandBinder.Bind<ReviveLeaderSignal>().To<ReviveLeaderCmd>();
            commandBinder.Bind<DisableAISignal>().To<DisableAICmd>();
            commandBinder.Bind<ShakeCameraSignal>().To<ShakeCameraCmd>();
            commandBinder.Bind<DisableCamFollowSignal>().To<DisableCamFollowCmd>();
            // The signal and command names differ: FocusSkillSignal runs CameraFocusSkillCmd,
            // which is the name to search when tracing camera focus.
            commandBinder.Bind<FocusSkillSignal>().To<CameraFocusSkillCmd>();
            commandBinder.Bind<SetupCamPosOnLeaderSignal>().To<SetupCamPosOnLeaderCmd>();
            commandBinder.Bind<PlayVictoryAnimForTeamSignal>().To<PlayVictoryAnimForTeamCmd>();
            commandBinder.Bind<RetainSequenceByLoadModelSignal>().To<RetainSequenceByLoadModelCmd>();
            commandBinder.Bind<ShowVictoryCongratsPopupSignal>().To<ShowVictoryCongratsPopupCmd>();
            // Signal and command names do not always match. PopupReviveSignal runs
            // ShowReviveSelectionPopupCmd, and PopupRewardSignal, five lines down, runs
            // ReceiveVictoryRewardCmd.
            commandBinder.Bind<PopupReviveSignal>().To<ShowReviveSelectionPopupCmd>();
            commandBinder.Bind<PopupPauseSignal>().To<ShowPausePopupCmd>();
            commandBinder.Bind<SaveMapSignal>().To<SaveMapCmd>();
            // The same LoadMapCmd that most battle chains run. Dispatched through this signal it
            // has no steps before it, so no InitEntityWorldCmd or InitTemplateCmd runs first in
            // this binding.
            commandBinder.Bind<LoadMapSignal>().To<LoadMapCmd>();
            commandBinder.Bind<ChangeGameModeSignal>().To<ChangeGameModeCmd>();
            commandBinder.Bind<PopupRewardSignal>().To<ReceiveVictoryRewardCmd>();
            // Reward and item additions are two separate commands. Adding a reward does not run
            // AddItemToInventoryCmd through these bindings unless that signal is also dispatched.
            commandBinder.Bind<AddRewardToInventorySignal>().To<AddRewardToInventoryCmd>();
            commandBinder.Bind<AddItemToInventorySignal>().To<AddItemToInventoryCmd>();
            commandBinder.Bind<ClaimTowerRewardSignal>().To<ClaimTowerRewardCmd>();
            // Tower-of-devil requests and their callback are separate one-command bindings; the
            // callback command runs only when StartTowerOfDevilRequestCallBack is dispatched.
            commandBinder.Bind<SendStartTowerOfDevilRequest>().To<SendStartTowerOfDevilRequestCmd>();
            commandBinder.Bind<StartTowerOfDevilRequestCallBack>().To<StartTowerOfDevilRequestCallBackCmd>();
            commandBinder.Bind<SendDevilAcquiredRequest>().To<SendDevilAcquiredRequestCmd>();
            commandBinder.Bind<FinishTowerBattleSignal>().To<FinishTowerBattleCmd>();
            commandBinder.Bind<OnFinishChangeSceneSignal>().To<OnFinishChangeSceneCmd>();
            // The names differ here too: OpenTeamEditorSignal runs InitTeamEditorCmd.
            commandBinder.Bind<OpenTeamEditorSignal>().To<InitTeamEditorCmd>();

            // Each scene-load signal has its own command, and none of them opens the loading
            // screen here, unlike GoToNodeSignal and FinishSaveStartPvpDataSignal below, which run
            // OpenLoadingScreenCmd first.
            commandBinder.Bind<LoadSceneTeamEditorSignal>().To<LoadSceneTeamEditorCmd>();
            commandBinder.Bind<LoadSignInSceneSignal>().To<LoadSignInSceneCmd>();
            // The signal name is spelled LoadSceneWordMapSignal, while the command is
            // LoadSceneWorldMapCmd; search for both spellings when tracing the world-map load.
            commandBinder.Bind<LoadSceneWordMapSignal>().To<LoadSceneWorldMapCmd>();
            commandBinder.Bind<LoadSceneCrusadeMapSignal>().To<LoadSceneCrusadeMapCmd>();
            commandBinder.Bind<LoadMainSceneSignal>().To<LoadMainSceneCmd>();
            commandBinder.Bind<OpenLoadingScreenSignal>().To<OpenLoadingScreenCmd>();
            commandBinder.Bind<LoadSelectHeroSceneSignal>().To<LoadSelectHeroSceneCmd>();

            // The PvP start callback runs only CacheStartPvpParameterCmd. Entering the arena is a
            // separate binding, FinishSaveStartPvpDataSignal, two bindings down.
            commandBinder.Bind<StartPvpRequestCallback>().To<CacheStartPvpParameterCmd>();
            // The same command closes most scene and battle chains. Binding it to its own signal
            // lets loading be marked complete outside those chains, once per dispatch.
            commandBinder.Bind<UpdateLoadingProgressCompletedSignal>().To<UpdateLoadingProgressCompletedCmd>();

            // InSequence means GoToPvpArenaCmd starts only after OpenLoadingScreenCmd completes.
            // If the loading-screen command retains itself, the arena command waits for its
            // release, and if it fails, the arena command does not run.
            commandBinder.Bind<FinishSaveStartPvpDataSignal>().InSequence()
                .To<OpenLoadingScreenCmd>()
                .To<GoToPvpArenaCmd>();

            // Same two-step shape as the PvP entry, with GoToNodeCmd running after the loading
            // screen command completes.
            commandBinder.Bind<GoToNodeSignal>().InSequence()
                .To<OpenLoadingScreenCmd>()
                .To<GoToNodeCmd>();
            
            // Opens only the loading screen. The world-map load after it is not part of this
            // binding, and FinishLoadWorldMapSignal below is what marks its progress complete.
            commandBinder.Bind<OpenWorldmapByLoadingSignal>().InSequence()
                .To<OpenLoadingScreenCmd>();

            commandBinder.Bind<FinishLoadWorldMapSignal>().InSequence()
                .To<UpdateLoadingProgressCompletedCmd>();

            // Changing the dungeon team id is a local command with no reply or status signal bound
            // beside it.
            commandBinder.Bind<ChangeDungeonTeamIdSignal>()
                .To<ChangeDungeonTeamIdCmd>();

            commandBinder.Bind<InstantiateTeamViewSignal>()
                .To<InstantiateTeamViewCmd>();

            commandBinder.Bind<InitTeamDataSignal>()
                .To<InitTeamDataCmd>();

            // The names differ: ShowTeamModifyMaskPopupSignal runs ShowModifyTeamMaskPopupCmd, and
            // the hide side, HideTeamMofifyMaskPopupSignal near the end, is listener-only.
            commandBinder.Bind<ShowTeamModifyMaskPopupSignal>()
                .To<ShowModifyTeamMaskPopupCmd>();

            // Selecting and resetting a mate are separate commands, and neither is chained, so a
            // reset never runs automatically before a new selection.
            commandBinder.Bind<SelectMateSignal>()
                .To<SelectMateCmd>();

            commandBinder.Bind<ResetSelectMateSignal>()
                .To<ResetSelectMateCmd>();

            commandBinder.Bind<InjectMainScreenSignal>()
                .To<InjectMainScreenCmd>();

            // The names differ: ShowMainScreenPopupSignal runs ShowMainPanelPopupCmd.
            commandBinder.Bind<ShowMainScreenPopupSignal>()
                .To<ShowMainPanelPopupCmd>();

            // From here on, each Show popup signal maps to one command, so opening a popup takes a
            // single Dispatch. Two dispatches run the command twice, so any guard against a
            // duplicate popup has to sit inside the command.
            commandBinder.Bind<ShowHeroInfoPopupSignal>()
                .To<ShowHeroInfoPopupCmd>();

            // The names differ on this line and the next two: ShowDungeonHeroPopupCmd serves the
            // dungeon hero info signal, and ShowInventoryPoupCmd the inventory signal.
            commandBinder.Bind<ShowDungeonHeroInfoPopupSignal>()
                .To<ShowDungeonHeroPopupCmd>();

            commandBinder.Bind<ShowInventoryPopupSignal>()
                .To<ShowInventoryPoupCmd>();

            commandBinder.Bind<ShowHeroUpgradePopupSignal>()
                .To<ShowHeroUpgradePopupCmd>();

            // The general and upgrade confirm popups are separate commands, so a change to one
            // dialog does not reach the other.
            commandBinder.Bind<ShowConfirmPopupSignal>()
                .To<ShowConfirmPopupCmd>();

            commandBinder.Bind<ShowUpgradeConfirmPopupSignal>()
                .To<ShowUpgradeConfirmPopupCmd>();

            commandBinder.Bind<ShowHeroCombinePopupSignal>()
                .To<ShowHeroCombinePopupCmd>();

            commandBinder.Bind<ShowErrorPopupSignal>()
                .To<ShowErrorPopupCmd>();

            commandBinder.Bind<ShowCombineResultPopupSignal>()
                .To<ShowCombineResultPopupCmd>();

            commandBinder.Bind<ShowHeroAndItemPopupSignal>()
                .To<ShowHeroAndItemPopupCmd>();

            commandBinder.Bind<ShowChestShopPopupSignal>()
                .To<ShowChestShopPopupCmd>();

            commandBinder.Bind<ShowAchievementPopupSignal>()
                .To<ShowAchievementPopupCmd>();

            commandBinder.Bind<ShowMainQuestExtensionSignal>()
                .To<ShowMainQuestExtensionCmd>();

            commandBinder.Bind<ShowDialogPopupSignal>()
                .To<ShowDialogPopupCmd>();

            commandBinder.Bind<ShowMainQuestNotiPopupSignal>()
                .To<ShowMainQuestNotiPopupCmd>();
            
            commandBinder.Bind<ShowCompleteMainQuestNotiPopupSignal>()
                .To<ShowCompleteMainQuestNotiPopupCmd>();

            // The names differ: ShowHeroTeamMatePopupSignal runs ShowHeroTeamMateCmd.
            commandBinder.Bind<ShowHeroTeamMatePopupSignal>()
                .To<ShowHeroTeamMateCmd>();

            commandBinder.Bind<ShowMateListMemberPopupSignal>()
                .To<ShowMateListMemberPopupCmd>();

            commandBinder.Bind<ShowCombineConfirmPopupSignal>()
                .To<ShowCombineConfirmPopupCmd>();

            commandBinder.Bind<ShowArenaFormationPopupSignal>()
                .To<ShowArenaFormationPopupCmd>();

            commandBinder.Bind<ShowCurrentArenaFormationPopupSignal>()
                .To<ShowCurrentArenaFormationPopupCmd>();

            commandBinder.Bind<InstantiateUserResourcesPanelSignal>()
                .To<InstantiateUserResourcesPanelCmd>();

            commandBinder.Bind<ShowBattleMenuPopupSignal>()
                .To<ShowBattleMenuPopupCmd>();
            
            commandBinder.Bind<ShowCampaignMenuPopupSignal>()
                .To<ShowCampaignMenuPopupCmd>();

            commandBinder.Bind<ShowTowerOfDevilUISignal>()
                .To<ShowTowerOfDevilUICmd>();

            commandBinder.Bind<ShowDevilPiecePopupSignal>()
                .To<ShowDevilPiecePopupCmd>();

            commandBinder.Bind<ShowCacheHeroInfoPopupSignal>()
                .To<ShowCacheHeroInfoPopupCmd>();
            
            commandBinder.Bind<ShowEquipmentInfoPopupSignal>()
                .To<ShowEquipmentInfoPopupCmd>();

            commandBinder.Bind<ShowMultiSellConfirmPopupSignal>()
                .To<ShowMultiSellConfirmPopupCmd>();

            // Both showing and hiding the comparer run commands, so closing it goes through
            // HideEquipmentComparerPopupCmd. By contrast, HideEquipmentInfoPopupSignal near the
            // top has no command.
            commandBinder.Bind<ShowEquipmentComparerPopupSignal>()
                .To<ShowEquipmentComparerPopupCmd>();

            commandBinder.Bind<HideEquipmentComparerPopupSignal>()
                .To<HideEquipmentComparerPopupCmd>();

            commandBinder.Bind<ShowEquipmentPopupSignal>()
                .To<ShowEquipmentPopupCmd>();

            // The hide signal for the equipment popup above is named HideEquipEquipmentPopupSignal
            // and runs HideEquipEquipmentPopupCmd.
            commandBinder.Bind<HideEquipEquipmentPopupSignal>()
                .To<HideEquipEquipmentPopupCmd>();

            commandBinder.Bind<ShowChatPopupSignal>()
                .To<ShowChatPopupCmd>();
            
            commandBinder.Bind<ShowDungeonBriefingPopupSignal>()
                .To<ShowDungeonBriefingPopupCmd>();

             // Like the comparer, the briefing popup has a command both for showing and for
             // hiding.
             commandBinder.Bind<HideDungeonBriefingPopupSignal>()
                .To<HideDungeonBriefingPopupCmd>();

             commandBinder.Bind<ShowUpgradeSuccessPopupSignal>()
                .To<ShowUpgradeSuccessPopupCmd>();

             commandBinder.Bind<ShowHeroCombineScrollPopupSignal>()
                .To<ShowHeroCombineScrollPopupCmd>();

             // The combine-scroll popup is also closed through a command, which runs once per
             // dispatch.
             commandBinder.Bind<HideHeroCombineScrollPopupSignal>()
                .To<HideHeroCombineScrollPopupCmd>();

             commandBinder.Bind<ShowCombineScrollInfoPopupSignal>()
                .To<ShowCombineScrollInfoPopupCmd>();

             commandBinder.Bind<ShowFriendPopupSignal>()
                .To<ShowFriendPopupCmd>();

             commandBinder.Bind<ShowMessagePopupSignal>()
                .To<ShowMessagePopupCmd>();

             commandBinder.Bind<ShowStatisticsPopupSignal>()
                .To<ShowStatisticsPopupCmd>();

             commandBinder.Bind<ShowItemReceivePopupSignal>()
                .To<ShowItemReceivePopupCmd>();

             commandBinder.Bind<InstantiateTeamFormationSignal>()
                .To<InstantiateTeamFormationCmd>();

             commandBinder.Bind<ShowSkillBaseInfoPopupSignal>()
                .To<ShowSkillBaseInfoPopupCmd>();

             commandBinder.Bind<ShowEquipmentSimpleInfoPopupSignal>()
                .To<ShowEquipmentSimpleInfoPopupCmd>();

             commandBinder.Bind<ShowWaitingResponsePopupSignal>()
                .To<ShowWaitingResponsePopupCmd>();

            commandBinder.Bind<ShowCollectGiftPopupSignal>()
                .To<ShowCollectGiftPopupCmd>();

            commandBinder.Bind<ShowOfflineModeLogPopupSignal>()
                .To<ShowOfflineModeLogPopupCmd>();

            // The command name changes case, ShowSigninPopupCmd against ShowSignInPopupSignal;
            // searches must match the exact spelling.
            commandBinder.Bind<ShowSignInPopupSignal>()
                .To<ShowSigninPopupCmd>();

            commandBinder.Bind<ShowArenaRulePopupSignal>()
                .To<ShowArenaRulePopupCmd>();

            // The command is written with the rot.command namespace in full, so this binding names
            // exactly the type in rot.command even though that namespace is also imported.
            commandBinder.Bind<ShowRaidPreparationPopupSignal>()
                .To<rot.command.ShowRaidPreparationPopupCmd>();

            commandBinder.Bind<ShowRaidSuccessfulPopupSignal>()
                .To<ShowRaidSuccessfulPopupCmd>();

            commandBinder.Bind<ShowSettingPopupSignal>()
                .To<ShowSettingPopupCmd>();

            commandBinder.Bind<ShowSupportPopupSignal>()
                .To<ShowSupportPopupCmd>();

            commandBinder.Bind<ShowSelectServerPopupSignal>()
                .To<ShowSelectServerPopupCmd>();

            commandBinder.Bind<ShowWarningPopupSignal>()
                .To<ShowWarningPopupCmd>();

            commandBinder.Bind<ShowInventoryExpansionPopupSignal>()
                .To<ShowInventoryExpansionPopupCmd>();

            commandBinder.Bind<ShowKeyRecoveryInfoSignal>()
                .To<ShowKeyRecoveryInfoCmd>();

            commandBinder.Bind<ShowHeroRankupPopupSignal>()
                .To<ShowHeroRankupPopupCmd>();
            commandBinder.Bind<ShowRankupResultPopupSignal>()
                .To<ShowRankupResultPopupCmd>();
            commandBinder.Bind<ShowScrollPlacePopupSignal>()
                .To<ShowScrollPlacePopupCmd>();
            commandBinder.Bind<ShowHeroCombineResultPopupSignal>()
                .To<ShowHeroCombineResultPopupCmd>();
            commandBinder.Bind<ShowEquipmentRankupResultPopupSignal>()
                .To<ShowEquipmentRankupResultPopupCmd>();

            commandBinder.Bind<ShowCrusadeIslandInfoPopupSignal>()
                .To<ShowCrusadeIslandInfoPopupCmd>();

            commandBinder.Bind<ShowCrusadeOpenChestPopupSignal>()
                .To<ShowCrusadeOpenChestPopupCmd>();
            commandBinder.Bind<ShowChallengeFailedPopupSignal>()
                .To<ShowChallengeFailedPopupCmd>();

            commandBinder.Bind<ShowDevilAcquireResultPopupSignal>()
                .To<ShowDevilAcquireResultPopupCmd>();

            commandBinder.Bind<ShowHeroCombinePreparePopupSignal>()
                .To<ShowHeroCombinePreparePopupCmd>();

            commandBinder.Bind<ShowSummonResultPopupSignal>()
                .To<ShowSummonResultPopupCmd>();

            commandBinder.Bind<ShowDungeonInfoPopupSignal>()
                .To<ShowDungeonInfoPopupCmd>();

            commandBinder.Bind<ShowWorldMapPopupSignal>()
                .To<ShowWorldMapPopupCmd>();

            commandBinder.Bind<ShowHeroPreviewInBookPopupSignal>()
                .To<ShowHeroPreviewInBookPopupCmd>();

            commandBinder.Bind<ShowBookPopupSignal>()
                .To<ShowBookPopupCmd>();

            // The combine check runs on its own, with no sequence tying it to the scroll selection
            // on the next binding.
            commandBinder.Bind<CheckCombineRequiredSignal>()
                .To<CheckCombineRequiredCmd>();

            // The signal is qualified with rot.main.signals, the same namespace the using
            // directives already import, so this names that exact type.
            commandBinder.Bind<rot.main.signals.SelectCombineScrollSignal>()
                .To<SelectCombineScrollCmd>();

            // Separate from NetworkConfigCommand, the fourteenth of the fifteen StartSignal steps,
            // so InitNetworkConnectionCmd runs only when InitNetworkConnectionSignal is
            // dispatched.
            commandBinder.Bind<InitNetworkConnectionSignal>()
                .To<InitNetworkConnectionCmd>();

            // These nine signals, down to OnExtensionResponseSignal, carry connection, login,
            // user-variable, room and extension events into commands. Each runs its command once
            // per dispatch, in the order the signals are dispatched.
            commandBinder.Bind<OnConnectionSignal>()
                .To<OnConnectionCommand>();

            commandBinder.Bind<OnConnectionLostSignal>()
                .To<OnConnectionLostCommand>();

            commandBinder.Bind<OnLoginSignal>()
                .To<OnLoginCommand>();

            commandBinder.Bind<OnLoginErrorSignal>()
                .To<OnLoginErrorCommand>();

            commandBinder.Bind<OnUserUpdateVariablesSignal>()
                .To<OnUserUpdateVariablesCommand>();

            commandBinder.Bind<OnRoomJoinSignal>()
                .To<OnRoomJoinCommand>();

            commandBinder.Bind<OnUserEnterRoomSignal>()
                .To<OnUserEnterRoomCommand>();

            commandBinder.Bind<OnUserExitRoomSignal>()
                .To<OnUserExitRoomCommand>();

            commandBinder.Bind<OnExtensionResponseSignal>()
                .To<OnExtensionResponseCommand>();

            // Login sending is a single command. Its outcome arrives through OnLoginSignal or
            // OnLoginErrorSignal above, each with its own command.
            commandBinder.Bind<SendLoginSignal>()
                .To<SendLoginCommand>();
 
            // Scenario start, end and revive each use three bindings: a Send signal, an On signal
            // and an On...StatusReceived signal, each with its own command. The reply and status
            // commands are independent, so each must handle its own case.
            commandBinder.Bind<SendScenarioBattleStartSignal>()
                .To<SendScenarioBattleStartCommand>();

            commandBinder.Bind<OnScenarioBattleStartSignal>()
                .To<OnScenarioBattleStartCommand>();

            commandBinder.Bind<OnScenarioBattleStartStatusReceivedSignal>()
                .To<OnScenarioBattleStartStatusReceivedCommand>();

            commandBinder.Bind<SendScenarioBattleEndSignal>()
                .To<SendScenarioBattleEndCommand>();

            commandBinder.Bind<OnScenarioBattleEndSignal>()
                .To<OnScenarioBattleEndCommand>();

            commandBinder.Bind<OnScenarioBattleEndStatusReceivedSignal>()
                .To<OnScenarioBattleEndStatusReceivedCommand>();

            commandBinder.Bind<SendScenarioReviveSignal>()
                .To<SendScenarioReviveCommand>();

            commandBinder.Bind<OnScenarioReviveSignal>()
                .To<OnScenarioReviveCommand>();

            commandBinder.Bind<OnScenarioReviveStatusReceivedSignal>()
                .To<OnScenarioReviveStatusReceivedCommand>();

            // Finishing a dungeon battle is a local command, separate from
            // SendScenarioBattleEndSignal above.
            commandBinder.Bind<FinishDungeonBattleSignal>()
               .To<FinishDungeonBattleCmd>();

            // SendSyvotoCmd and receiveSyvotoCmd are independent bindings; nothing here makes the
            // receive command wait for the send command.
            commandBinder.Bind<SendSyvotoSignal>()
                .To<SendSyvotoCmd>();

            commandBinder.Bind<ReceiveSyvotoSignal>()
                .To<receiveSyvotoCmd>();

            /// Elite Mode
            commandBinder.Bind<SendScenarioEliteStartRequestSignal>()
                .To<SendScenarioEliteStartRequestCmd>();

            /// using raid ticket
            commandBinder.Bind<SendUsingRaidTicketRequestSignal>()
                .To<SendUsingRaidTicketRequestCmd>();

            // Single and multiple raid-ticket use are two separate flows, each with its own reply
            // and status commands, so a change to one does not affect the other.
            commandBinder.Bind<OnUsingRaidTicketReceivedSignal>()
                .To<OnUsingRaidTicketReceivedCmd>();

            commandBinder.Bind<OnUseRaidTicketStatusSignal>()
                .To<rot.command.Network.receive.OnUseRaidTicketStatusCommand>();

            // The multiple-ticket send command is taken from Assets.Scripts.command.Network.send
            // and its replies from rot.command.Network.receive.
            commandBinder.Bind<SendUseMultipleRaidTicketSignal>()
                .To<Assets.Scripts.command.Network.send.SendUseMultipleRaidTicketCommand>();

            commandBinder.Bind<OnUseMultipleRaidTicketSignal>()
                .To<rot.command.Network.receive.OnUseMultipleRaidTicketCommand>();

            commandBinder.Bind<OnUseMultipleRaidTicketStatusSignal>()
                .To<rot.command.Network.receive.OnUseMultipleRaidTicketStatusCommand>();

            commandBinder.Bind<SendHeroAddSignal>()
                .To<SendHeroAddCommand>();

            // The Quick add, switch and dismiss commands are separate bindings from the Send add,
            // switch and dismiss flows, so changing the Send path leaves the Quick path as it is.
            commandBinder.Bind<QuickHeroAddToTeamSignal>()
                .To<QuickHeroAddToTeamCmd>();

            commandBinder.Bind<QuickHeroSwitchSIgnal>()
                .To<QuickHeroSwitchCmd>();

            commandBinder.Bind<QuickHeroDismissSignal>()
                .To<QuickHeroDismissCmd>();

            // Hero add, dismiss and switch each pair a reply command with a status command. The
            // two run independently, once for each of their signals.
            commandBinder.Bind<OnHeroAddSignal>()
                .To<OnHeroAddCommand>();
            commandBinder.Bind<OnHeroAddStatusReceivedSignal>()
                .To<OnHeroAddStatusReceivedCommand>();

            commandBinder.Bind<SendHeroDismissSignal>()
                .To<SendHeroDismissCommand>();

            commandBinder.Bind<OnHeroDismissSignal>()
                .To<OnHeroDismissCommand>();

            commandBinder.Bind<OnHeroDismissStatusReceivedSignal>()
                .To<OnHeroDismissStatusReceivedCommand>();

            commandBinder.Bind<SendHeroSwitchSignal>()
                .To<SendHeroSwitchCommand>();

            commandBinder.Bind<OnHeroSwitchSignal>()
                .To<OnHeroSwitchCommand>();

            commandBinder.Bind<OnHeroSwitchStatusReceivedSignal>()
                .To<OnHeroSwitchStatusReceivedCommand>();

            // Team update has a send binding only; the replies in this block cover add, dismiss,
            // switch, sell and combine.
            commandBinder.Bind<SendHeroUpdateTeamSignal>()
                .To<SendHeroUpdateTeamCommand>();

            commandBinder.Bind<OnSellHeroReceivedSignal>()
                .To<OnSellHeroReceivedCommand>();

            commandBinder.Bind<OnSellHeroStatusReceivedSignal>()
                .To<OnSellHeroStatusReceivedCommand>();

            commandBinder.Bind<OnCombineHeroReceivedSignal>()
                .To<OnCombineHeroReceivedCommand>();

            commandBinder.Bind<OnCombineHeroStatusReceivedSignal>()
                .To<OnCombineHeroStatusReceivedCommand>();

            // Dismiss-all runs DissmissAllCmd; OnHeroDismissAllSuccessSignal, near the top, is a
            // separate listener-only signal.
            commandBinder.Bind<DissmissAllSignal>()
                .To<DissmissAllCmd>();

            commandBinder.Bind<SendHeroUnequipItemRequestSignal>()
                .To<SendHeroUnequipItemRequestCommand>();

            commandBinder.Bind<OnHeroUnequipItemReceivedSignal>()
                .To<OnHeroUnequipItemReceivedCommand>();

            commandBinder.Bind<OnHeroUnequipItemStatusReceivedSignal>()
                .To<OnHeroUnequipItemStatusReceivedCommand>();

            // Equipping pairs a reply command with a status command, as unequipping does above,
            // but it has no send binding in this block.
            commandBinder.Bind<OnHeroEquipItemSignal>()
                .To<OnHeroEquipItemCommand>();

            commandBinder.Bind<OnHeroEquipItemStatusSignal>()
                .To<OnHeroEquipItemStatusCommand>();

            // Team selection sends through SendTeamSelectCommand; DelaySendSelectTeamManager,
            // bound at the top, is a separate shared manager.
            commandBinder.Bind<SendTeamSelectSignal>()
                .To<SendTeamSelectCommand>();

            commandBinder.Bind<OnTeamSelectStatusSignal>()
                .To<OnTeamSelectStatusCommand>();

            // The disassemble, equipment-using and disassemble-success popups are three
            // independent commands.
            commandBinder.Bind<ShowHeroDisassemblePopupSignal>()
                .To<ShowHeroDisassemblePopupCmd>();

            commandBinder.Bind<ShowHeroEquipmentUsingPopupSignal>()
                .To<ShowHeroEquipmentUsingPopupCmd>();

            commandBinder.Bind<ShowHeroDisassembleSuccessPopupSignal>()
                .To<ShowHeroDisassembleSuccessPopupCmd>();

            // Selling equipment uses commands found through the using directives, while enhancing,
            // three bindings down, names its send and receive namespaces in full.
            commandBinder.Bind<SendEquipmentSellSignal>()
                .To<SendEquipmentSellCommand>();
            commandBinder.Bind<OnEquipmentSellSignal>()
                .To<OnEquipmentSellCommand>();
            commandBinder.Bind<OnEquipmentSellStatusSignal>()
                .To<OnEquipmentSellStatusCommand>();

            commandBinder.Bind<SendEquipmentEnhanceSignal>()
                .To<Assets.Scripts.command.Network.send.SendEquipmentEnhanceCommand>();
            commandBinder.Bind<OnEquipmentEnhanceSignal>()
                .To<rot.command.Network.receive.OnEquipmentEnhanceCommand>();
            commandBinder.Bind<OnEquipmentEnhanceStatusSignal>()
                .To<rot.command.Network.receive.OnEquipmentEnhanceStatusCommand>();

            // Switch-mate fetching is a request triad; OnUpdateSwitchMateSignal near the end is a
            // separate listener-only signal.
            commandBinder.Bind<SendGetSwitchMatesSignal>()
                .To<SendGetSwitchMatesCommand>();
            commandBinder.Bind<OnGetSwitchMatesSignal>()
                .To<OnGetSwitchMatesCommand>();
            commandBinder.Bind<OnGetSwitchMatesStatusSignal>()
                .To<OnGetSwitchMatesStatusCommand>();
            
            // Tower start and tower end each have a send, a reply and a status binding. Acquiring
            // a hero in the tower, further down, has only a reply and a status binding.
            commandBinder.Bind<SendTowerStartSignal>()
                .To<SendTowerStartCommand>();

            commandBinder.Bind<OnTowerStartSignal>()
                .To<OnTowerStartCommand>();

            commandBinder.Bind<OnTowerStartStatusSignal>()
                .To<OnTowerStartStatusCommand>();

            commandBinder.Bind<SendTowerEndSignal>()
                .To<SendTowerEndCommand>();

            commandBinder.Bind<OnTowerEndSignal>()
                .To<OnTowerEndCommand>();
            commandBinder.Bind<OnTowerEndStatusSignal>()
                .To<OnTowerEndStatusCommand>();

            commandBinder.Bind<OnTowerAcquireHeroSignal>()
                .To<OnTowerAcquireHeroCommand>();
            commandBinder.Bind<OnTowerAcquireHeroStatusSignal>()
                .To<OnTowerAcquireHeroStatusCommand>();

            // Reading a message is a request triad, while OnRemoveMessageSignal,
            // OnStopReadMessageSignal and OnReadMessageFailSignal near the top are listener-only.
            commandBinder.Bind<SendReadMessageSignal>()
                .To<rot.command.Network.send.SendReadMessageCommand>();

            commandBinder.Bind<OnReadMessageSignal>()
                .To<rot.command.Network.receive.OnReadMessageCommand>();

            commandBinder.Bind<OnReadMessageStatusSignal>()
                .To<rot.command.Network.receive.OnReadMessageStatusCommand>();

            commandBinder.Bind<ShowOfflineModePopupSignal>()
                .To<ShowOfflineModePopupCmd>();

            // AddNewGoldCaveSignal, AddNewGoldCavePlunderSignal and UpdateCaveArrowAndTittleSignal
            // are registered with the command binder but given no command, so a dispatch affects
            // only their listeners.
            commandBinder.Bind<AddNewGoldCaveSignal>();
            
            commandBinder.Bind<AddNewGoldCavePlunderSignal>();

            commandBinder.Bind<UpdateCaveArrowAndTittleSignal>();

            // The cave team formation popup has a command for showing, for hiding and, further
            // down, for re-showing through ReShowCaveTeamFormationPopupSignal.
            commandBinder.Bind<ShowCaveTeamFormationPopupSignal>()
                .To<ShowCaveTeamFormationPopupCmd>();

            commandBinder.Bind<HideCaveTeamFormationPopupSignal>()
                .To<HideCaveTeamFormationPopupCmd>();

            // The names differ: SendCaveBattleStartSuccessSgnal runs OnCaveBattleStartSuccesCmd,
            // which is not one of the network send commands.
            commandBinder.Bind<SendCaveBattleStartSuccessSgnal>()
                .To<OnCaveBattleStartSuccesCmd>();

            // Finishing a cave battle is a single local command, separate from the sixteen-step
            // EnterCaveBattleArenaSignal chain that builds the battle.
            commandBinder.Bind<FinishCaveBattleSignal>()
                .To<FinishCaveBattleCmd>();

            commandBinder.Bind<ShowMiningClaimRewardPopupSignal>()
                .To<ShowMiningClaimRewardPopupCmd>();

            // Reading the defense record is a request triad. The result popup on the binding after
            // it is a separate command and is not chained to the reply.
            commandBinder.Bind<SendMiningReadDefenseRecordSignal>()
                .To<rot.command.Network.send.SendMiningReadDefenseRecordCommand>();
            commandBinder.Bind<OnMiningReadDefenseRecordSignal>()
                .To<rot.command.Network.receive.OnMiningReadDefenseRecordCommand>();
            commandBinder.Bind<OnMiningReadDefenseRecordStatusSignal>()
                .To<rot.command.Network.receive.OnMiningReadDefenseRecordStatusCommand>();

            commandBinder.Bind<ShowReadOMRecordResultPopupSignal>()
                .To<rot.command.ShowReadOMRecordResultPopupCmd>();

            commandBinder.Bind<ShowOfflineModeRulePopupSignal>()
                .To<ShowOfflinemodeRulePopupCmd>();

            // The user info popup and the change-name popup are separate commands. The name itself
            // is sent through SendChangeDisplayNameSignal further down.
            commandBinder.Bind<ShowUserInfoPopupSignal>()
                .To<ShowUserInfoPopupCmd>();

            commandBinder.Bind<ShowChangeNamePopupSignal>()
                .To<ShowChangeNamePopupCmd>();

            // Buying an item is a request triad. OnSecretShopAppearSignal after it has only a
            // receive command, with no send binding.
            commandBinder.Bind<SendBuyItemSignal>()
                .To<rot.command.Network.send.SendBuyItemCommand>();

            commandBinder.Bind<OnBuyItemSignal>()
                .To<rot.command.Network.receive.OnBuyItemCommand>();

            commandBinder.Bind<OnBuyItemStatusSignal>()
                .To<rot.command.Network.receive.OnBuyItemStatusCommand>();

            commandBinder.Bind<OnSecretShopAppearSignal>()
                .To<rot.command.Network.receive.OnSecretShopAppearCommand>();

            // This send command comes from a third namespace, rot.net.model.send, besides the two
            // other send namespaces in this method.
            commandBinder.Bind<SendFriendRequestSignal>()
                .To<rot.net.model.send.SendFriendRequestCommand>();

            // Sending a clover is a request triad. SendCloverSuccesSignal, near the top, is a
            // separate listener-only signal.
            commandBinder.Bind<SendCloverSignal>()
                .To<rot.command.Network.send.SendCloverCommand>();

            commandBinder.Bind<OnSendCloverSignal>()
                .To<rot.command.Network.receive.OnSendCloverCommand>();

            commandBinder.Bind<OnSendCloverStatusSignal>()
                .To<rot.command.Network.receive.OnSendCloverStatusCommand>();

            commandBinder.Bind<OnReadUserDetailInfoSignal>()
                .To<rot.command.Network.receive.OnReadUserDetailInfoCommand>();

            commandBinder.Bind<OnReadUserDetailInfoStatusSignal>()
                .To<rot.command.Network.receive.OnReadUserDetailInfoStatusCommand>();

            //new friend
            commandBinder.Bind<OnReceiveFriendRequestSignal>()
                .To<rot.command.Network.receive.OnReceiveFriendRequestCmd>();

            // signals.friend is resolved relative to rot.main, so these three signals come from
            // rot.main.signals.friend.
            commandBinder.Bind<signals.friend.VisitUserSignal>()
                .To<VisitUserCmd>();

            commandBinder.Bind<signals.friend.ShowVisitUserConfirmPopupSignal>()
                .To<ShowVisitUserConfirmPopupCmd>();

            commandBinder.Bind<signals.friend.ShowFriendInfoSignal>()
                .To<ShowFriendInfoCmd>();

            //----- SHOP ----
            injectionBinder.Bind<shopsignals.OnRefreshChestShopSignal>().ToSingleton();
            // The draw-shop and special-shop signals on these lines are listener-only, while the
            // shop popups from the next line on run commands.
            injectionBinder.Bind<shopsignals.OnOpenDrawShopCardSignal>().ToSingleton();
            injectionBinder.Bind<shopsignals.OnDrawHighGradeCardSignal>().ToSingleton();
            injectionBinder.Bind<shopsignals.OnRefreshShopSpecialSignal>().ToSingleton();
            // The names differ: ShowGemShopPopupSignal runs ShowGemShopCmd, and the arena shop
            // line after it follows the same pattern.
            commandBinder.Bind<shopsignals.ShowGemShopPopupSignal>().To<ShowGemShopCmd>();
            commandBinder.Bind<ShowArenaShopPopupSignal>().To<ShowArenaShopCmd>();
            commandBinder.Bind<ShowSecretShopPopupSignal>().To<ShowSecretShopPopupCmd>();
            commandBinder.Bind<ShowCrusadeShopPopupSignal>().To<ShowCrusadeShopPopupCmd>();
            commandBinder.Bind<ShowCombineScrollBuyConfirmPopupSignal>().To<ShowCombineScrollBuyConfirmPopupCmd>();
            commandBinder.Bind<ShowEquipmentBuyConfirmPopupSignal>().To<ShowEquipmentBuyConfirmPopupCmd>();
            commandBinder.Bind<ShowHeroBuyConfirmPopupSignal>().To<ShowHeroBuyConfirmPopupCmd>();
            commandBinder.Bind<ShowCouponBuyConfirmPopupSignal>().To<ShowCouponBuyConfirmPopupCmd>();
            commandBinder.Bind<shopsignals.ShowDrawShopPopupSignal>().To<ShowDrawShopPopupCmd>();
            // Two ways to open the draw shop: ShowDrawShopPopupSignal on the line above and this
            // signal, which runs a different command. Callers pick the behaviour by which signal
            // they dispatch.
            commandBinder.Bind<shopsignals.ShowDrawShopWithCheckTutorialSignal>().To<ShowDrawShopWithCheckTutorialcmd>();
            commandBinder.Bind<shopsignals.ShowResourcesShopPopupSignal>().To<ShowResourcesShopPopupCmd>();

            // A mediation binding attaches the named mediator to each view of that type that
            // registers with this context; a view class with no such line gets no mediator.
            mediationBinder.Bind<DrawShopBoughtPopup>().To<DrawShopBoughtMediator>();
            mediationBinder.Bind<NewDrawShopCardView>().To<NewDrawShopCardMediator>();
            mediationBinder.Bind<SpecialShopTabContainer>().To<SpecialShopTabContainerMediator>();
            //----- END SHOP ----
            commandBinder.Bind<ShowUserLevelUpPopupSignal>().To<ShowUserLevelUpPopupCmd>();

            // Reading the hero book has a reply and a status command but no send binding among
            // these lines.
            commandBinder.Bind<OnReadHeroBookSignal>().To<rot.command.Network.receive.OnReadHeroBookCommand>();
            commandBinder.Bind<OnReadHeroBookStatusSignal>().To<rot.command.Network.receive.OnReadHeroBookStatusCommand>();

            // The analytics start-up command comes from rot.command.Network.send, and tracking and
            // display-name changes from Assets.Scripts.command.Network.send.
            commandBinder.Bind<InitAnalyticsServiceSignal>().To<rot.command.Network.send.InitAnalyticsServiceCommand>();
            commandBinder.Bind<SendTrackSignal>().To<Assets.Scripts.command.Network.send.SendTrackCommand>();
            commandBinder.Bind<SendChangeDisplayNameSignal>().To<Assets.Scripts.command.Network.send.SendChangeDisplayNameCommand>();

            //chat
            commandBinder.Bind<SendRoomListSignal>().To<Assets.Scripts.command.Network.send.SendRoomListCommand>();
            // Chat room listing, room joining and public messages each pair a reply command with a
            // status command, and room listing and joining also have a send command.
            commandBinder.Bind<OnRoomListSignal>().To<rot.command.Network.receive.OnRoomListCommand>();
            commandBinder.Bind<OnRoomListStatusSignal>().To<rot.command.Network.receive.OnRoomListStatusCommand>();

            commandBinder.Bind<SendJoinRoomSignal>().To<Assets.Scripts.command.Network.send.SendJoinRoomCommand>();
            commandBinder.Bind<OnJoinRoomSignal>().To<rot.command.Network.receive.OnJoinRoomCommand>();
            commandBinder.Bind<OnJoinRoomStatusSignal>().To<rot.command.Network.receive.OnJoinRoomStatusCommand>();

            commandBinder.Bind<OnPublicMessageSignal>().To<rot.command.Network.receive.OnPublicMessageCommand>();
            commandBinder.Bind<OnPublicMessageStatusSignal>().To<rot.command.Network.receive.OnPublicMessageStatusCommand>();

            // Config download spans four signals: this one, the request on the next line,
            // OnDownloadConfigStatusReceivedSignal further down, and FinishDownloadConfigSignal,
            // whose one-step sequence runs InitSettingCmd.
            commandBinder.Bind<OnDownloadConfigReceivedSignal>().To<OnDownloadConfigReceivedCommand>();
            commandBinder.Bind<SendDownloadConfigRequestSignal>().To<SendDownloadConfigRequestCommand>();

            // The quick chest shop opens through its own command, separate from
            // ShowChestShopPopupSignal above.
            commandBinder.Bind<QuickShowChestShopSignal>().To<QuickShowChestShopCmd>();

            commandBinder.Bind<ChestShopBuyRequestSignal>().To<rot.command.Network.send.ChestShopBuyRequestCommand>();
            // The names differ: ChestShopBuyRespondSignal runs OnChestShopBuyRespondCommand.
            commandBinder.Bind<ChestShopBuyRespondSignal>().To<OnChestShopBuyRespondCommand>();

            // Each shop kind has its own buy-reply command, mostly from
            // rot.command.Network.receive; the defense and gold shop replies resolve through the
            // using directives instead.
            commandBinder.Bind<OnMerchantShopBuyRespondSignal>().To<rot.command.Network.receive.OnMerchantBuyRespondCmd>();
            commandBinder.Bind<OnArenaShopBuyRespondSignal>().To<rot.command.Network.receive.OnArenaShopBuyRespondCmd>();
            commandBinder.Bind<OnDefenseShopBuyResponseSignal>().To<OnDefenseShopBuyResponseCmd>();
            commandBinder.Bind<OnSecretShopBuyRespondSignal>().To<rot.command.Network.receive.OnSecretShopBuyRespondCmd>();
            commandBinder.Bind<OnResetSecretShopRespondSignal>().To<rot.command.Network.receive.OnResetSecretShopRespondCmd>();
            commandBinder.Bind<OnCrusadeShopBuyRespondSignal>().To<rot.command.Network.receive.OnCrusadeShopBuyRespondCmd>();
            commandBinder.Bind<shopsignals.OnGoldShopBuyRespondSignal>().To<OnGoldShopBuyRespondCmd>();

            // Buying through IAP and updating a delayed IAP result are independent commands.
            commandBinder.Bind<shopsignals.BuyIAPSignal>().To<BuyIAPCmd>();
            commandBinder.Bind<shopsignals.UpdateResultDelayIAPSuccessSignal>().To<UpdateResultDelayIAPSuccessCmd>();

            //achievement
            commandBinder.Bind<MetricAchievementSignal>().To<MetricAchievementCmd>();
            // Achievements mix local commands with network reply and status commands;
            // PopulateAchievementFromUserDataCommand runs once per dispatch of its signal.
            commandBinder.Bind<AchievementRewardReceivedSignal>().To<AchievementRewardReceivedCmd>();
            commandBinder.Bind<AchievementServerRespondSignal>().To<AchievementServerRespondCmd>();
            commandBinder.Bind<AchievementShortcutSignal>().To<AchievementShortcutCmd>();
            commandBinder.Bind<OnAchievementUpdateMetricSignal>().To<rot.command.Network.receive.OnAchievementUpdateMetricCommand>();
            commandBinder.Bind<OnAchievementUpdateMetricStatusSignal>().To<rot.command.Network.receive.OnAchievementUpdateMetricStatusCommand>();
            commandBinder.Bind<OnAchievementClaimSignal>().To<rot.command.Network.receive.OnAchievementClaimCommand>();
            commandBinder.Bind<OnAchievementClaimStatusSignal>().To<rot.command.Network.receive.OnAchievementClaimStatusCommand>();
            commandBinder.Bind<PopulateAchievementFromUserDataSignal>().To<PopulateAchievementFromUserDataCommand>();

            // Registered with no command, so showing the crusade map through this signal relies on
            // listeners.
            commandBinder.Bind<ShowCrusadeMapPopupSignal>();
            // Crusade start and end are request triads. Opening a treasure has a reply and a
            // status binding, and new-node notices have a single command.
            commandBinder.Bind<SendStartCrusadeSignal>().To<Assets.Scripts.command.Network.send.SendStartCrusadeCommand>();
            commandBinder.Bind<OnStartCrusadeSignal>().To<rot.command.Network.receive.OnStartCrusadeCommand>();
            commandBinder.Bind<OnStartCrusadeStatusSignal>().To<rot.command.Network.receive.OnStartCrusadeStatusCommand>();
            commandBinder.Bind<SendEndCrusadeSignal>().To<Assets.Scripts.command.Network.send.SendEndCrusadeCommand>();
            commandBinder.Bind<OnEndCrusadeSignal>().To<rot.command.Network.receive.OnEndCrusadeCommand>();
            commandBinder.Bind<OnEndCrusadeStatusSignal>().To<rot.command.Network.receive.OnEndCrusadeStatusCommand>();

            commandBinder.Bind<OnOpenCrusadeTreasureSignal>().To<rot.command.Network.receive.OnOpenCrusadeTreasureCommand>();
            commandBinder.Bind<OnOpenCrusadeTreasureStatusSignal>().To<rot.command.Network.receive.OnOpenCrusadeTreasureStatusCommand>();

            commandBinder.Bind<OnNotifyNewCrusadeNodesSignal>().To<rot.command.Network.receive.OnNotifyNewCrusadeNodesCommand>();

            // The quest metric update is a request triad, while each quest reward claim is a
            // single send binding here.
            commandBinder.Bind<SendUpdateQuestMetricSignal>().To<Assets.Scripts.command.Network.send.SendUpdateQuestMetricCommand>();
            commandBinder.Bind<OnUpdateQuestMetricSignal>().To<rot.command.Network.receive.OnUpdateQuestMetricCommand>();
            commandBinder.Bind<OnUpdateQuestMetrisStatusSignal>().To<rot.command.Network.receive.OnUpdateQuestMetricStatusCommand>();
            commandBinder.Bind<SendClaimQuestRewardSignal>().To<Assets.Scripts.command.Network.send.SendClaimQuestRewardCommand>();
            commandBinder.Bind<SendClaimQuestSerialRewardSignal>().To<Assets.Scripts.command.Network.send.SendClaimQuestSerialRewardCommand>();

            //slot machine
            commandBinder.Bind<SendSlotMachineDoSpinSignal>().To<Assets.Scripts.command.Network.send.SendSlotMachineDoSpinCommand>();
            // Spinning the slot machine and resetting its session are two request triads, each
            // with its own reply and status commands.
            commandBinder.Bind<OnSlotMachineDoSpinSignal>().To<rot.command.Network.receive.OnSlotMachineDoSpinCommand>();
            commandBinder.Bind<OnSlotMachineDoSpinStatusSignal>().To<rot.command.Network.receive.OnSlotMachineDoSpinStatusCommand>();
            commandBinder.Bind<SendSlotMachineResetOngoingSessionSignal>().To<Assets.Scripts.command.Network.send.SendSlotMachineResetOngoingSessionCommand>();
            commandBinder.Bind<OnSlotMachineResetOngoingSessionSignal>().To<rot.command.Network.receive.OnSlotMachineResetOngoingSessionCommand>();
            commandBinder.Bind<OnSlotMachineResetOngoingSessionStatusSignal>().To<rot.command.Network.receive.OnSlotMachineResetOngoingSessionStatusCommand>();

            // Scroll summoning is a request triad; its info and confirm popups are bound under
            // ScrollSummon further down.
            commandBinder.Bind<SendScrollSummoningSignal>().To<Assets.Scripts.command.Network.send.SendScrollSummoningCommand>();
            commandBinder.Bind<OnScrollSummoningSignal>().To<rot.command.Network.receive.OnScrollSummoningCommand>();
            commandBinder.Bind<OnScrollSummoningStatusSignal>().To<rot.command.Network.receive.OnScrollSummoningStatusCommand>();

            // Claiming the scenario star chest has a send binding here; the StarChestBindingConfig
            // built near the end receives these same binders.
            commandBinder.Bind<SendClaimScenarioStarChestSignal>().To<Assets.Scripts.command.Network.send.SendClaimScenarioStarChestCommand>();

            // Claiming the clear-event reward is a request triad. The scenario clear data notice
            // after it has a single command.
            commandBinder.Bind<SendScenarioClearEventClaimRewardSignal>().To<Assets.Scripts.command.Network.send.SendScenarioClearEventClaimRewardCommand>();
            commandBinder.Bind<OnScenarioClearEventClaimRewardSignal>().To<rot.command.Network.receive.OnScenarioClearEventClaimRewardCommand>();
            commandBinder.Bind<OnScenarioClearEventClaimRewardStatusSignal>().To<rot.command.Network.receive.OnScenarioClearEventClaimRewardStatusCommand>();
            
            commandBinder.Bind<OnNotifyScenarioClearDataSignal>().To<rot.command.Network.receive.OnNotifyScenarioClearDataCommand>();       

            // Claiming the gem-accumulation reward is a request triad.
            commandBinder.Bind<SendClaimGemAccumulationEventRewardSignal>().To<Assets.Scripts.command.Network.send.SendClaimGemAccumulationEventRewardCommand>();
            commandBinder.Bind<OnClaimGemAccumulationEventRewardSignal>().To<rot.command.Network.receive.OnClaimGemAccumulationEventRewardCommand>();
            commandBinder.Bind<OnClaimGemAccumulationEventRewardStatusSignal>().To<rot.command.Network.receive.OnClaimGemAccumulationEventRewardStatusCommand>();
            
            // Guild traffic mixes request triads (cancel joining, edit info, check in, call hero
            // back) with OnNotify signals that each have a single command and no send binding, so
            // those run whenever their signal is dispatched.
            commandBinder.Bind<OnNotifyNewGuildJoiningRequestSignal>().To<rot.command.Network.receive.OnNotifyNewGuildJoiningRequestCommand>();
            commandBinder.Bind<SendCancelGuildJoiningSignal>().To<Assets.Scripts.command.Network.send.SendCancelGuildJoiningCommand>();
            commandBinder.Bind<OnCancelGuildJoiningSignal>().To<rot.command.Network.receive.OnCancelGuildJoiningCommand>();
            commandBinder.Bind<OnCancelGuildJoiningStatusSignal>().To<rot.command.Network.receive.OnCancelGuildJoiningStatusCommand>();
            commandBinder.Bind<OnNotifyGuildJoiningRequestSignal>().To<rot.command.Network.receive.OnNotifyGuildJoiningRequestCommand>();
            commandBinder.Bind<OnNotifyNewlyJoinedGuildMemberSignal>().To<rot.command.Network.receive.OnNotifyNewlyJoinedGuildMemberCommand>();
            commandBinder.Bind<OnNotifyLeftGuildMemberSignal>().To<rot.command.Network.receive.OnNotifyLeftGuildMemberCommand>();
            commandBinder.Bind<SendEditGuildInfoSignal>().To<Assets.Scripts.command.Network.send.SendEditGuildInfoCommand>();
            commandBinder.Bind<OnEditGuildInfoSignal>().To<rot.command.Network.receive.OnEditGuildInfoCommand>();
            commandBinder.Bind<OnEditGuildInfoStatusSignal>().To<rot.command.Network.receive.OnEditGuildInfoStatusCommand>();
            commandBinder.Bind<OnNotifyNewlyEditedGuildInfoSignal>().To<rot.command.Network.receive.OnNotifyNewlyEditedGuildInfoCommand>();
            commandBinder.Bind<OnNotifyKickedGuildMemberSignal>().To<rot.command.Network.receive.OnNotifyKickedGuildMemberCommand>();
            commandBinder.Bind<OnNotifyDisbandedGuildSignal>().To<rot.command.Network.receive.OnNotifyDisbandedGuildCommand>();
            // Writing a notice and promoting a member have a reply and a status binding each, with
            // no send binding in this block.
            commandBinder.Bind<OnWriteGuildNoticeSignal>().To<rot.command.Network.receive.OnWriteGuildNoticeCommand>();
            commandBinder.Bind<OnWriteGuildNoticeStatusSignal>().To<rot.command.Network.receive.OnWriteGuildNoticeStatusCommand>();
            commandBinder.Bind<OnNotifyNewGuildNoticeSignal>().To<rot.command.Network.receive.OnNotifyNewGuildNoticeCommand>();
            commandBinder.Bind<OnPromoteGuildMemberSignal>().To<rot.command.Network.receive.OnPromoteGuildMemberCommand>();
            commandBinder.Bind<OnPromoteGuildMemberStatusSignal>().To<rot.command.Network.receive.OnPromoteGuildMemberStatusCommand>();
            commandBinder.Bind<OnNotifyGuildMemberPromotionSignal>().To<rot.command.Network.receive.OnNotifyGuildMemberPromotionCommand>();
            commandBinder.Bind<OnNotifyNewlyDonatedGuildCoinSignal>().To<rot.command.Network.receive.OnNotifyNewlyDonatedGuildCoinCommand>();
            commandBinder.Bind<OnNotifyGuildLeveledUpSignal>().To<rot.command.Network.receive.OnNotifyGuildLeveledUpCommand>();
            commandBinder.Bind<SendCheckInGuildSignal>().To<Assets.Scripts.command.Network.send.SendCheckInGuildCommand>();
            commandBinder.Bind<OnCheckInGuildSignal>().To<rot.command.Network.receive.OnCheckInGuildCommand>();
            commandBinder.Bind<OnCheckInGuildStatusSignal>().To<rot.command.Network.receive.OnCheckInGuildStatusCommand>();
            commandBinder.Bind<OnNotifyGuildCheckInSignal>().To<rot.command.Network.receive.OnNotifyGuildCheckInCommand>();
            commandBinder.Bind<OnNotifyHeroAvailableForHireSignal>().To<rot.command.Network.receive.OnNotifyHeroAvailableForHireCommand>();
            commandBinder.Bind<SendCallHeroBackSignal>().To<Assets.Scripts.command.Network.send.SendCallHeroBackCommand>();
            commandBinder.Bind<OnCallHeroBackSignal>().To<rot.command.Network.receive.OnCallHeroBackCommand>();
            commandBinder.Bind<OnCallHeroBackStatusSignal>().To<rot.command.Network.receive.OnCallHeroBackStatusCommand>();
            commandBinder.Bind<OnNotifyNewlyHiredHeroSignal>().To<rot.command.Network.receive.OnNotifyNewlyHiredHeroCommand>();
            commandBinder.Bind<OnNotifyNewlyResetScenarioGuildWorldSignal>().To<rot.command.Network.receive.OnNotifyNewlyResetScenarioGuildWorldCommand>();
            
            // Second-arena start and end are request triads, and the leaderboard check-out is
            // another triad.
            commandBinder.Bind<SendStartSecondArenaBattleSignal>().To<Assets.Scripts.command.Network.send.SendStartSecondArenaBattleCommand>();
            commandBinder.Bind<OnStartSecondArenaBattleSignal>().To<rot.command.Network.receive.OnStartSecondArenaBattleCommand>();
            commandBinder.Bind<OnStartSecondArenaBattleStatusSignal>().To<rot.command.Network.receive.OnStartSecondArenaBattleStatusCommand>();
            commandBinder.Bind<SendEndSecondArenaBattleSignal>().To<Assets.Scripts.command.Network.send.SendEndSecondArenaBattleCommand>();
            commandBinder.Bind<OnEndSecondArenaBattleSignal>().To<rot.command.Network.receive.OnEndSecondArenaBattleCommand>();
            commandBinder.Bind<OnEndSecondArenaBattleStatusSignal>().To<rot.command.Network.receive.OnEndSecondArenaBattleStatusCommand>();
            // The season, rank and down-grade notices each run their own command once per
            // dispatch.
            commandBinder.Bind<OnNotifySecondArenaNewSeasonStartedSignal>().To<rot.command.Network.receive.OnNotifySecondArenaNewSeasonStartedCommand>();
            commandBinder.Bind<SendCheckOutSecondArenaLeaderBoardSignal>().To<Assets.Scripts.command.Network.send.SendCheckOutSecondArenaLeaderBoardCommand>();
            commandBinder.Bind<OnCheckOutSecondArenaLeaderBoardSignal>().To<rot.command.Network.receive.OnCheckOutSecondArenaLeaderBoardCommand>();
            commandBinder.Bind<OnCheckOutSecondArenaLeaderBoardStatusSignal>().To<rot.command.Network.receive.OnCheckOutSecondArenaLeaderBoardStatusCommand>();
            commandBinder.Bind<OnNotifyNewRankSignal>().To<rot.command.Network.receive.OnNotifyNewRankCommand>();
            commandBinder.Bind<OnReadNewSeasonRankDownGradeNotificationSignal>().To<rot.command.Network.receive.OnReadNewSeasonRankDownGradeNotificationCommand>();
            commandBinder.Bind<OnReadNewSeasonRankDownGradeNotificationStatusSignal>().To<rot.command.Network.receive.OnReadNewSeasonRankDownGradeNotificationStatusCommand>();
                
            // Finishing a PvP battle is a single local command, separate from the reply and status
            // commands of SendPvpEndSignal in the Pvp region.
            commandBinder.Bind<FinishPvpBattleSignal>().To<FinishPvpBattleCmd>();

            // The release-new-heroes exchange is a request triad; ReleaseNewHeroBindingConfig near
            // the end also receives these binders.
            commandBinder.Bind<SendExchangeReleaseNewHeroesRewardsSignal>().To<Assets.Scripts.command.Network.send.SendExchangeReleaseNewHeroesRewardsCommand>();
            commandBinder.Bind<OnExchangeReleaseNewHeroesRewardsSignal>().To<rot.command.Network.receive.OnExchangeReleaseNewHeroesRewardsCommand>();
            commandBinder.Bind<OnExchangeReleaseNewHeroesRewardsStatusSignal>().To<rot.command.Network.receive.OnExchangeReleaseNewHeroesRewardsStatusCommand>();
            
            // Coupon sampling has a reply and a status command. Binding a social account has a
            // send and a reply command, with no status.
            commandBinder.Bind<OnRandomCouponSamplingSignal>().To<rot.command.Network.receive.OnRandomCouponSamplingCommand>();
            commandBinder.Bind<OnRandomCouponSamplingStatusSignal>().To<rot.command.Network.receive.OnRandomCouponSamplingStatusCommand>();
            
            commandBinder.Bind<SendBindSocialAccountSignal>().To<Assets.Scripts.command.Network.send.SendBindSocialAccountCommand>();
            commandBinder.Bind<OnBindSocialAccountSignal>().To<rot.command.Network.receive.OnBindSocialAccountCommand>();
            
            // Removing a socket gem is a request triad. OnRemoveSocketGemSuccessSignal, in the
            // SOCKET GEM region, is a separate listener-only signal.
            commandBinder.Bind<SendRemoveSocketGemFromEquipmentSignal>().To<Assets.Scripts.command.Network.send.SendRemoveSocketGemFromEquipmentCommand>();
            commandBinder.Bind<OnRemoveSocketGemFromEquipmentSignal>().To<rot.command.Network.receive.OnRemoveSocketGemFromEquipmentCommand>();
            commandBinder.Bind<OnRemoveSocketGemFromEquipmentStatusSignal>().To<rot.command.Network.receive.OnRemoveSocketGemFromEquipmentStatusCommand>();
            
            // Simplified user data has an outgame reply, and an ingame reply with its own status
            // command.
            commandBinder.Bind<OnReadSimplifiedUserDataOutgameSignal>().To<rot.command.Network.receive.OnReadSimplifiedUserDataOutgameCommand>();
            
            commandBinder.Bind<OnReadSimplifiedUserDataIngameSignal>().To<rot.command.Network.receive.OnReadSimplifiedUserDataIngameCommand>();
            commandBinder.Bind<OnReadSimplifiedUserDataIngameStatusSignal>().To<rot.command.Network.receive.OnReadSimplifiedUserDataIngameStatusCommand>();
            
            // The second VIP daily check-in is a request triad.
            // OnSecondVipClaimDailySuccessSignal, in the VIP GIFT region, is listener-only.
            commandBinder.Bind<SendSecondVipDailyCheckInSignal>().To<Assets.Scripts.command.Network.send.SendSecondVipDailyCheckInCommand>();
            commandBinder.Bind<OnSecondVipDailyCheckInSignal>().To<rot.command.Network.receive.OnSecondVipDailyCheckInCommand>();
            commandBinder.Bind<OnSecondVipDailyCheckInStatusSignal>().To<rot.command.Network.receive.OnSecondVipDailyCheckInStatusCommand>();
            
            commandBinder.Bind<SendTwoOfAKindFlipCardSignal>().To<Assets.Scripts.command.Network.send.SendTwoOfAKindFlipCardCommand>();
            // These receive commands come from Assets.Scripts.command.Network.receive, not
            // rot.command.Network.receive as most replies do.
            commandBinder.Bind<OnTwoOfAKindFlipCardSignal>().To<Assets.Scripts.command.Network.receive.OnTwoOfAKindFlipCardCommand>();            
            commandBinder.Bind<OnTwoOfAKindFlipCardStatusSignal>().To<Assets.Scripts.command.Network.receive.OnTwoOfAKindFlipCardStatusCommand>();

            // Hero lock and unlock replies; ClientSendLockHeroSignal sends both requests.
            commandBinder.Bind<OnLockHeroSignal>().To<Assets.Scripts.command.Network.receive.OnLockHeroCommand>();
            commandBinder.Bind<OnLockHeroStatusSignal>().To<Assets.Scripts.command.Network.receive.OnLockHeroStatusCommand>();
            commandBinder.Bind<OnUnlockHeroSignal>().To<Assets.Scripts.command.Network.receive.OnUnlockHeroCommand>();
            commandBinder.Bind<OnUnlockHeroStatusSignal>().To<Assets.Scripts.command.Network.receive.OnUnlockHeroStatusCommand>();

            // global:: forces lookup from the root namespace. Without it, command.Network would
            // first be resolved inside rot.command, which is a different namespace.
            commandBinder.Bind<OnMetricProgressStatusSignal>().To<global::command.Network.receive.OnMetricProgressStatusCommand>();
            
            // Autoplay has a send command and a status command.
            commandBinder.Bind<SendAutoplaySignal>().To<Assets.Scripts.command.Network.send.SendAutoplayCommand>();
            commandBinder.Bind<OnAutoplayStatusSignal>().To<Assets.Scripts.command.Network.receive.OnAutoplayStatusCommand>();

            // The config download status runs its own command, separate from the download reply
            // and from FinishDownloadConfigSignal.
            commandBinder.Bind<OnDownloadConfigStatusReceivedSignal>().To<OnDownloadConfigStatusReceivedCommand>();

            commandBinder.Bind<TestCmdSignal>().To<TestCmdCommand>();
            //-----------------  SETTING ---------------

            commandBinder.Bind<InitSettingSignal>().To<InitSettingCmd>();
            // Graphics and language changes each run a command directly; the listener-only
            // language signals near the top are separate instances.
            commandBinder.Bind<ChangeGraphicsSettingSignal>().To<ChangeGraphicsSettingCmd>();
            commandBinder.Bind<ChangeLanguageSettingSignal>().To<ChangeLanguageSettingCmd>();
            // System sleep and never-sleep are separate signals with separate commands, and
            // nothing here makes one undo the other.
            commandBinder.Bind<SetSystemSleepSignal>().To<SetSystemSleepCmd>();
            commandBinder.Bind<SetNeverSleepSignal>().To<SetNeverSleepCmd>();
            // Resetting static data is separate from InitStaticDataCommand, the sixth StartSignal
            // step, and runs only when this signal is dispatched.
            commandBinder.Bind<ResetGameStaticDataSignal>().To<ResetGameStaticDataCmd>();

			// The not-enough-gold popup runs once per dispatch of its signal.
			commandBinder.Bind<NotEnoughGoldPopupSignal>().To<NotEnoughGoldCmd>();

			//*** end ***  SETTING ---------------
    
            commandBinder.Bind<SendReadUserDetailWithGoalSignal>().To<SendReadUserDetailWithGoalCmd>();

            //--------
            mediationBinder.Bind<MainScreenView>().To<MainScreenMediator>();
            // The views from here to LoadingScreenView each get their mediator when they register
            // with this context.
            mediationBinder.Bind<UserInfoView>().To<UserInfoMediator>();
            mediationBinder.Bind<UserResourcesView>().To<UserResourcesMediator>();
            mediationBinder.Bind<MessagePopup>().To<MessageMediator>();
            mediationBinder.Bind<ButtonControllerView>().To<ButtonControllerMediator>();
            mediationBinder.Bind<AutoButtonView>().To<AutoButtonMediator>();
            mediationBinder.Bind<AutoSkillButtonView>().To<AutoSkillButtonMediator>();
            mediationBinder.Bind<RewardCardView>().To<RewardCardMediator>();
            mediationBinder.Bind<ReviveSelectionView>().To<ReviveSelectionMediator>();
            mediationBinder.Bind<PausePanelView>().To<PausePanelMediator>();
            mediationBinder.Bind<InterfaceView>().To<InterfaceMediator>();
            mediationBinder.Bind<ResultPanelView>().To<ResultPanelMediator>();
            mediationBinder.Bind<ChangeSceneMaskView>().To<ChangeSceneMaskMediator>();
            mediationBinder.Bind<JoystickView>().To<JoystickMediator>();
            mediationBinder.Bind<SkillButtonView>().To<SkillButtonMediator>();
            mediationBinder.Bind<DungeonInterfaceView>().To<DungeonInterfaceMediator>();
            mediationBinder.Bind<BossWarningView>().To<BossWarningMediator>();
            mediationBinder.Bind<LeaderShowCamView>().To<LeaderShowCamMediator>();
            mediationBinder.Bind<LeaderSkillCamView>().To<LeaderSkillCamMediator>();
            mediationBinder.Bind<PvpSpeedBtnView>().To<PvpSpeedBtnMediator>();
            mediationBinder.Bind<BossHealthBarView>().To<BossHealthBarMediator>();
            mediationBinder.Bind<HUDContainerView>().To<HUDContainerMediator>();
            mediationBinder.Bind<TeamView>().To<TeamViewMediator>();
            // The names differ: TeamFormationEditView gets ArenaTeamFormationMediator.
            mediationBinder.Bind<TeamFormationEditView>().To<ArenaTeamFormationMediator>();
            mediationBinder.Bind<ModifyTeamMaskPopup>().To<ModifyTeamMaskPopupMediator>();
            mediationBinder.Bind<CombineInventoryItemView>().To<CombineInventoryItemMediator>();
            mediationBinder.Bind<NormalInventoryItemView>().To<NormalInventoryItemMediator>();
            mediationBinder.Bind<SwitchMateRowView>().To<SwitchMateRowMediator>();
            mediationBinder.Bind<NormalInventoryView>().To<NormalInventoryMediator>();
            mediationBinder.Bind<EquipmentInfoPopup>().To<EquipmentInfoPopupMediator>();
            // The world map, its nodes, regions and dungeon info slots each get a mediator of
            // their own, so each instance of these views gets a separate mediator.
            mediationBinder.Bind<WorldMapView>().To<WorldMapMediator>();
            mediationBinder.Bind<DungeonNodeView>().To<DungeonNodeMediator>();
            mediationBinder.Bind<WorldRegionView>().To<WorldRegionMediator>();
            mediationBinder.Bind<DungeonInfoView>().To<DungeonInfoMediator>();
            mediationBinder.Bind<DungeonInfoMobSlotView>().To<DungeonInfoMobSlotMediator>();
            mediationBinder.Bind<DungeonInfoRewardSlotView>().To<DungeonInfoRewardSlotMediator>();
            mediationBinder.Bind<EliteModeEffectView>().To<EliteModeEffectMediator>();
            mediationBinder.Bind<DifficultSelectionView>().To<DifficultSelectionMediator>();
            mediationBinder.Bind<HeroAndItemPopup>().To<HeroAndItemMediator>();
            mediationBinder.Bind<EquipmentComparerPopup>().To<EquipmentComparerPopupMediator>();
            mediationBinder.Bind<BattleMenuPopup>().To<BattleMenuPopupMediator>();
            mediationBinder.Bind<ArenaFormationPopup>().To<ArenaFormationPopupMediator>();
            mediationBinder.Bind<DungeonBriefingPopup>().To<DungeonBriefingPopupMediator>();
            mediationBinder.Bind<BookPopup>().To<BookMediator>();
            mediationBinder.Bind<StatisticsPopup>().To<StatisticsMediator>();
            mediationBinder.Bind<SelectServerPopup>().To<SelectServerPopupMediator>();
            mediationBinder.Bind<ServerView>().To<ServerViewMediator>();
            mediationBinder.Bind<SelectedServerView>().To<SelectedServerMediator>();
            // The tower-of-devil views each get their own mediator. TowerOfDevilUI, further down,
            // pairs with TowerOfDevilsUIMediator, whose name differs by one letter.
            mediationBinder.Bind<ToDTabView>().To<ToDTabMediator>();
            mediationBinder.Bind<ToDFloorView>().To<ToDFloorMediator>();
            mediationBinder.Bind<ToDFloorChallengerListView>().To<ToDFloorChallengerListMediator>();
            mediationBinder.Bind<ToDFloorMonsterInfoView>().To<ToDFloorMonsterInfoMediator>();
            mediationBinder.Bind<ToDFloorRewardView>().To<ToDFloorRewardMediator>();
            mediationBinder.Bind<TowerOfDevilUI>().To<TowerOfDevilsUIMediator>();
            mediationBinder.Bind<ToDRoofView>().To<ToDRoofMediator>();
            mediationBinder.Bind<FriendInfoPopup>().To<FriendInfoPopupMediator>();

            mediationBinder.Bind<InventoryExpansionPopup>().To<InventoryExpansionPopupMediator>();
            
            mediationBinder.Bind<LoadingScreenView>().To<LoadingScreenMediator>();

            // signals.gameEvent resolves to rot.main.signals.gameEvent; these three gift status
            // signals are listener-only.
            injectionBinder.Bind<signals.gameEvent.UpdateNewbieGiftStatusSignal>().ToSingleton();
            injectionBinder.Bind<signals.gameEvent.UpdateFreeKeyGiftStatusSignal>().ToSingleton();
            injectionBinder.Bind<signals.gameEvent.UpdateSigninGiftStatusSignal>().ToSingleton();
            // The commands are qualified with rot.command.gameEvent because that namespace is not
            // among the using directives.
            commandBinder.Bind<signals.gameEvent.ShowEventPopupSignal>().To<rot.command.gameEvent.ShowEventPopupCmd>();
            commandBinder.Bind<signals.gameEvent.ShowReceiveGiftPopupSignal>().To<rot.command.gameEvent.ShowReceiveGiftPopupCmd>();
            commandBinder.Bind<signals.gameEvent.ShowReceiveGiftPopupWithDialogSignal>().To<rot.command.gameEvent.ShowReceiveGiftPopupWithDialogSignalCmd>();
            commandBinder.Bind<signals.gameEvent.ShowReceiveGiftPopupWithFollowedSignal>().To<rot.command.gameEvent.ShowReceiveGiftPopupWithFollowedSignalCmd>();
            commandBinder.Bind<signals.gameEvent.ShowCheckInPopupSignal>().To<rot.command.gameEvent.ShowCheckInPopupCmd>();
            commandBinder.Bind<ShowGiftCodeErrorPopupSignal>().To<ShowGiftCodeErrorPopupCmd>();
            commandBinder.Bind<ShowFirstTopupPopupSignal>().To<ShowFirstTopupPopupCmd>();

            // The check-in and gift-row views get mediators here, separate from the gift popups
            // opened by the commands above.
            mediationBinder.Bind<CheckInRewardView>().To<CheckInRewardMediator>();
            mediationBinder.Bind<CheckInPopup>().To<CheckInPopupMediator>();
            mediationBinder.Bind<NewbieGiftRowView>().To<NewbieGiftRowMediator>();
            mediationBinder.Bind<FreeKeyRowView>().To<FreeKeyRowMediator>();

            // Newbie-gift and free-key claims are request triads. The check-in claim has a send
            // and a reply command, and the free-key notice has a single command.
            commandBinder.Bind<SendClaimNewbieGiftSignal>().To<Assets.Scripts.command.Network.send.SendClaimNewbieGiftCommand>();
            commandBinder.Bind<OnClaimNewbieGiftSignal>().To<rot.command.Network.receive.OnClaimNewbieGiftCommand>();
            commandBinder.Bind<OnClaimNewbieGiftStatusSignal>().To<rot.command.Network.receive.OnClaimNewbieGiftStatusCommand>();
            commandBinder.Bind<SendClaimCheckInGiftSignal>().To<Assets.Scripts.command.Network.send.SendClaimCheckInGiftCommand>();
            commandBinder.Bind<OnClaimCheckInGiftSignal>().To<rot.command.Network.receive.OnClaimCheckInGiftCommand>();
            commandBinder.Bind<SendClaimFreeKeySignal>().To<Assets.Scripts.command.Network.send.SendClaimFreeKeyCommand>();
            commandBinder.Bind<OnClaimFreeKeySignal>().To<rot.command.Network.receive.OnClaimFreeKeyCommand>();
            commandBinder.Bind<OnClaimFreeKeyStatusSignal>().To<rot.command.Network.receive.OnClaimFreeKeyStatusCommand>();

            commandBinder.Bind<OnNotifyFreeKeySignal>().To<rot.command.Network.receive.OnNotifyFreeKeyCommand>();

            //chat
            injectionBinder.Bind<UpdateChatRoomSignal>().ToSingleton();
            // The chat preview is shown by a command, created by InstantiateChatPreviewSignal
            // further down, and hidden through the listener-only HideChatPreviewSignal.
            commandBinder.Bind<ShowChatPreviewSignal>().To<ShowChatPreviewCmd>();
            mediationBinder.Bind<ChatPopup>().To<ChatPopupMediator>();
            mediationBinder.Bind<ChatPreview>().To<ChatPreviewMediator>();
            #region Enhance
            
            // Both enhance signals are listener-only, so dispatching them runs no command from
            // this context.
            injectionBinder.Bind<OnEnhanceResponseSignal>().ToSingleton();
            injectionBinder.Bind<OnEnhanceProgressActivatedSignal>().ToSingleton();

            // Equipping and changing the selected equipment, slot or hero run local commands, even
            // where the signal name starts with Send.
            commandBinder.Bind<SetEquipEquipmentSignal>().To<SetEquipEquipmentCmd>();
            commandBinder.Bind<SendEquipEquipmentSignal>().To<SendEquipEquipmentCmd>();
            commandBinder.Bind<SendChangeEquipmentSelectedSignal>().To<ChangeEquipmentSelectedCmd>();
            commandBinder.Bind<SendChangeEquipmentSlotSelectedSignal>().To<ChangeEquipmentSlotSelectCmd>();
            commandBinder.Bind<SendChangeEquipmentSelectHeroSignal>().To<ChangeEquipmentSelectHeroCmd>();
            commandBinder.Bind<OnChangeEquipmentSelectHeroSignal>().To<OnChangeEquipmentSelectHeroCmd>();
            // The names differ: UpdateEnhanceViewSignal runs FinishEnhanceCmd.
            commandBinder.Bind<UpdateEnhanceViewSignal>().To<FinishEnhanceCmd>();
            commandBinder.Bind<ChangeEquipmentInventoryStateSignal>().To<ChangeEquipmentInventoryStateCmd>();
             
            commandBinder.Bind<SelectMainEquipmentEnhanceSignal>().To<SelectMainEquipmentEnhanceCmd>();
            commandBinder.Bind<StartMultiSellSignal>().To<StartMultiSellCmd>();
            // CancelMultiSellSignal runs ClearMultiSellDataCmd, a command whose name does not
            // match its signal.
            commandBinder.Bind<CancelMultiSellSignal>().To<ClearMultiSellDataCmd>();

            // The equipment rank-up send command comes from Assets.Scripts.command.Network.send.
            commandBinder.Bind<SendEquipmentRankUpSignal>().To<Assets.Scripts.command.Network.send.SendEquipmentRankUpCommand>();
            
            commandBinder.Bind<ResetEnhanceMaterialSignal>().To<ResetEnhanceMaterialCmd>();

            // The rank-up confirm popup is opened through ShowEquipmentRankUpConfirmPopup, used
            // here as the command type.
            commandBinder.Bind<ShowEquipmentRankUpConfirmPopupSignal>().To<ShowEquipmentRankUpConfirmPopup>();
            commandBinder.Bind<OnEnhanceProgressDoneSignal>().To<OnEnhanceProgressDoneCmd>();
            // The register popup command comes from Assets.Scripts.command, which is imported at
            // the top but is named in full here.
            commandBinder.Bind<ShowRegisterPopupSignal>().To<Assets.Scripts.command.ShowRegisterPopupCommand>();
            commandBinder.Bind<InitFontSignal>().To<InitFontCmd>();

            // The enhance, equipment enhance and gold views each get their own mediator.
            mediationBinder.Bind<EnhanceView>().To<EnhanceMediator>();
            mediationBinder.Bind<EquipmentEnhanceView>().To<EquipmentEnhanceMediator>();
            mediationBinder.Bind<EnhanceGoldView>().To<EnhanceGoldMediator>();
            mediationBinder.Bind<EquipmentRankUpGoldView>().To<EquipmentRankUpGoldMediator>();

            mediationBinder.Bind<EquipmentSelectHeroInventoryItemView>().To<EquipmentSelectHeroInventoryItemMediator>();
            mediationBinder.Bind<EquipmentSelectTargetHeroPopup>().To<EquipmentSelectTargetHeroPopupMediator>();

            // Block Input Popup
            injectionBinder.Bind<HideBlockInputPopupSignal>().ToSingleton();
            // Showing the block-input popup runs a command, while HideBlockInputPopupSignal above
            // has no command, so closing through it depends on listeners.
            commandBinder.Bind<ShowBlockInputPopupSignal>().To<ShowBlockInputPopupCmd>();

            #endregion
        
            #region Pvp
            // Both arena team and formation signals are listener-only.
            injectionBinder.Bind<OnChangeArenaTeamSelectSignal>().ToSingleton();
            injectionBinder.Bind<OnChangeTeamFormationIdSuccess>().ToSingleton();
            // Two paths change the formation id. This one runs
            // ChangeTeamFormationIdWithouServerCmd, while SendChangeTeamFormationIDSignal below
            // runs a send command with its own reply and status bindings.
            commandBinder.Bind<ChangeTeamFormationIdWithouServerSignal>().To<ChangeTeamFormationIdWithouServerCmd>();
            commandBinder.Bind<ChangeArenaTeamSelectSignal>().To<ChangeArenaTeamSelectCmd>();
            commandBinder.Bind<ShowFormationInfoPopupSignal>().To<ShowFormationInfoPopupCmd>();
            // Finding opponents has a reply and a status command, and PvP start and end are
            // request triads.
            commandBinder.Bind<OnPvpFindOpponentsSignal>().To<rot.command.Network.receive.OnPvpFindOpponentsCommand>();
            commandBinder.Bind<OnPvpFindOpponentsStatusSignal>().To<rot.command.Network.receive.OnPvpFindOpponentsStatusCommand>();
            commandBinder.Bind<SendPvpStartSignal>().To<rot.command.Network.send.SendPvpStartCommand>();
            commandBinder.Bind<OnPvpStartSignal>().To<rot.command.Network.receive.OnPvpStartCommand>();
            commandBinder.Bind<OnPvpStartStatusSignal>().To<rot.command.Network.receive.OnPvpStartStatusCommand>();
            commandBinder.Bind<SendPvpEndSignal>().To<rot.command.Network.send.SendPvpEndCommand>();
            commandBinder.Bind<OnPvpEndSignal>().To<rot.command.Network.receive.OnPvpEndCommand>();
            commandBinder.Bind<OnPvpEndStatusSignal>().To<rot.command.Network.receive.OnPvpEndStatusCommand>();
            commandBinder.Bind<SendChangeTeamFormationIDSignal>().To<rot.command.Network.send.SendChangeTeamFormationIDCmd>();
            commandBinder.Bind<OnChangeFormationSignal>().To<rot.command.Network.receive.OnChangeFormationCommand>();
            // The status command is named OnChangFormationStatusCommand; searches must match that
            // spelling.
            commandBinder.Bind<OnChangeFormationStatusSignal>().To<rot.command.Network.receive.OnChangFormationStatusCommand>();
            // StartCaveBattleSignal runs one command outside any sequence and is separate from the
            // sixteen-step EnterCaveBattleArenaSignal chain.
            commandBinder.Bind<StartCaveBattleSignal>().To<StartCaveBattleCmd>();
            commandBinder.Bind<ShowArenaPopupSignal>().To<ShowArenaPopupCmd>();
            commandBinder.Bind<ShowSecondArenaPopupSignal>().To<ShowSecondArenaPopupCmd>();
            commandBinder.Bind<ShowSecondArenaEndSeasonRewardSignal>().To<ShowSecondArenaEndSeasonRewardCmd>();
            commandBinder.Bind<ShowSecondArenaDownRankSignal>().To<ShowSecondArenaDownRankCmd>();
            commandBinder.Bind<ShowTapAddFriendPopupSignal>().To<ShowTapAddFriendPopupCmd>();
            commandBinder.Bind<ShowArenaLeaderBoardPopupSignal>().To<ShowArenaLeaderBoardPopupCmd>();
            commandBinder.Bind<ShowArenaRecordPopupSignal>().To<ShowArenaRecordPopupCmd>();
            commandBinder.Bind<OnPvpUpdateRankSignal>().To<rot.command.Network.receive.OnPvpUpdateRankCommand>();
            // The signal name is spelled SHowArenaUserInfoSignal; it runs ShowArenaUserInfoCmd.
            commandBinder.Bind<SHowArenaUserInfoSignal>().To<ShowArenaUserInfoCmd>();

            // Formation enhance is a request triad plus a confirm popup command.
            commandBinder.Bind<SendPvpEnhanceFormationSignal>().To<Assets.Scripts.command.Network.send.SendPvpEnhanceFormationCommand>();
            commandBinder.Bind<OnPvpEnhanceFormationSignal>().To<rot.command.Network.receive.OnPvpEnhanceFormationCommand>();
            commandBinder.Bind<OnPvpEnhanceFormationStatusSignal>().To<rot.command.Network.receive.OnPvpEnhanceFormationStatusCommand>();
            commandBinder.Bind<ShowFormationEnhanceConfirmPopupSignal>().To<ShowFormationEnhanceConfirmPopupCmd>();

            // The arena and PvP views get their mediators here.
            mediationBinder.Bind<FormationSelectionButtonView>().To<FormationSelectionButtonMediator>();
            mediationBinder.Bind<ArenaChangeTeamBtn>().To<ArenaChangeTeamBtnMediator>();
            mediationBinder.Bind<PvpTeamStatsView>().To<PvpTeamStatsMediator>();
            mediationBinder.Bind<PvpInterfaceView>().To<PvpInterfaceMediator>();
            mediationBinder.Bind<PvpResultView>().To<PvpResultMediator>();
            mediationBinder.Bind<ArenaOpponentView>().To<ArenaOpponentMediator>();
            mediationBinder.Bind<ArenaPopup>().To<ArenaPopupMediator>();
            mediationBinder.Bind<FormationCard>().To<FormationCardMediator>();
            mediationBinder.Bind<SecondArenaPopup>().To<SecondArenaPopupMediator>();
            #endregion

            #region Crusade
            
            // RefreshCrusadeMapSignal is listener-only, and ShowCrusadeRulePopupSignal has no
            // command.
            injectionBinder.Bind<RefreshCrusadeMapSignal>().ToSingleton();
            
            commandBinder.Bind<ShowCrusadeRulePopupSignal>();
            // The command is qualified with rot.command, which is also imported, so this names
            // exactly that type.
            commandBinder.Bind<FinishCrusadeBattleSignal>().To<rot.command.FinishCrusadeBattleCmd>();
            
            #endregion
			
            //Caveforce
            injectionBinder.Bind<ShowMineSelectModeSignal>().ToSingleton();		
			// The mine select-mode, view-update and plunder-result signals are listener-only.
			injectionBinder.Bind<HideMineSelectModeSignal>().ToSingleton();		
			injectionBinder.Bind<UpdateMyMineViewSignal>().ToSingleton();
			injectionBinder.Bind<GoldCavePlunderResultSignal>().ToSingleton();

            // The three mine popups are registered with no command, so showing them relies on
            // listeners.
            commandBinder.Bind<ShowMyMineProgressPopupSignal>();	
            commandBinder.Bind<ShowMyMinePlunderPopupSignal>();
			commandBinder.Bind<ShowMyMineMemberTeamPopupSignal>();

            // SetActiveInterfaceViewSignal is listener-only.
            injectionBinder.Bind<SetActiveInterfaceViewSignal>().ToSingleton();
			
			//Sign In scene
			commandBinder.Bind<StopSilentNotiOnButton>().To<StopSilentNotiOnButtonCmd>();	
			
			//Storyline
			commandBinder.Bind<ShowStoryLineDialogSignal>()	.To<ShowStoryLineDialogPopup>();
			// The storyline reward popup runs once per dispatch; its notice has its own command,
			// bound later.
			commandBinder.Bind<ShowStoryLineRewardPopupSignal>().To<ShowStoryLineRewardPopupCmd>();
			
			//Slot machine
			commandBinder.Bind<ShowSlotMachinePopupSignal>().To<ShowSlotMachinePopupCmd>();
			// Buying tokens and showing rules are separate commands, and the slot machine and
			// token popups get mediators.
			commandBinder.Bind<ShowBuySlotMachineTokenPopupSignal>().To<ShowBuySlotMachineTokenPopupCmd>();
			commandBinder.Bind<ShowSlotMachineRulePopupSignal>().To<ShowSlotMachineRulePopupCmd>();
			mediationBinder.Bind<SlotMachinePopup>().To<mediator.SlotMachineMediator>();
			mediationBinder.Bind<BuySlotMachineTokenPopup>().To<mediator.BuySlotMachineTokenMediator>();
			
			//others
			injectionBinder.Bind<HideTeamMofifyMaskPopupSignal>().ToSingleton();
			// FinishLoadSceneWithAllRequirementSignal is separate from the scene finish signals
			// that run UpdateLoadingProgressCompletedCmd.
			injectionBinder.Bind<FinishLoadSceneWithAllRequirementSignal>().ToSingleton();
			injectionBinder.Bind<OnChangeTeamTabSignal>().ToSingleton();	
			injectionBinder.Bind<OnUpdateSwitchMateSignal>().ToSingleton();
			injectionBinder.Bind<ChangeScenarioMapDifficultySignal>().ToSingleton();
			injectionBinder.Bind<ChangeWorldmapRegionSignal>().ToSingleton();
            injectionBinder.Bind<OnResetEnterDungeonSignal>().ToSingleton();
			injectionBinder.Bind<HideKeyRecoveryInfoPopupSignal>().ToSingleton();
            injectionBinder.Bind<ChangeInventorySortingTabsignal>().ToSingleton();

            // ChangeTeamTabSignal runs a command, while OnChangeTeamTabSignal above is
            // listener-only.
            commandBinder.Bind<ChangeTeamTabSignal>().To<ChangeTeamTabCmd>();
			// The command is named CheckRewardPoupAndDispathTutorialCmd; searches must use that
			// spelling.
			commandBinder.Bind<CheckRewardPopupAndDispatchTutorialSignal>().To<CheckRewardPoupAndDispathTutorialCmd>();
			commandBinder.Bind<ShowSecretShopAppearNotiSinal>().To<ShowSecretShopAppearNotiCmd>();
			commandBinder.Bind<ShowNewEliteDungeonUnlockNotiSignal>().To<ShowNewEliteDungeonUnlockNotiCmd>();
			commandBinder.Bind<ShowStoryLineRewardNotyfiSignal>().To<ShowStoryLineRewardNotifyCmd>();
            commandBinder.Bind<ShowFirstMainQuestPopupNotifySignal>().To<ShowFirstMainQuestPopupNotifyCmd>();
            commandBinder.Bind<InstantiateChatPreviewSignal>().To<InstantiateChatPreviewCmd>();
            // Inventory slot and dungeon enter-count validation each run a single command, once
            // per dispatch.
            commandBinder.Bind<ValidateInventorySlotSignal>().To<ValidateInventorySlotCmd>();
            // ShowElementCounterPopupSignal has no command, so it relies on listeners.
            commandBinder.Bind<ShowElementCounterPopupSignal>();
            commandBinder.Bind<ShowTooltipAtPositionSignal>().To<ShowTooltipAtPositionCmd>();
            commandBinder.Bind<ValidateDungeonEnterCountSignal>().To<ValidateDungeonEnterCountCmd>();
            commandBinder.Bind<ShowSellItemMaskPopupSignal>().To<ShowSellItemMaskPopupCmd>();
            commandBinder.Bind<InitAtlasDynamicSignal>().To<InitAtlasDynamicCmd>();
    
            commandBinder.Bind<ShowInventoryCardTooltipSignal>().To<ShowInventoryCardTooltipCmd>();
            // ShowHeroRankUpInfoPopupSignal has no command either.
            commandBinder.Bind<ShowHeroRankUpInfoPopupSignal>();
            commandBinder.Bind<ShowScrollDescriptionPopupSignal>().To<ShowScrollDescriptionPopupCmd>();
            commandBinder.Bind<ReShowCaveTeamFormationPopupSignal>().To<ReShowCaveTeamFormationPopupCmd>();
            // sort is resolved relative to rot.main, as is the sorting panel mediator below.
            commandBinder.Bind<InstantiateInventorySortingPanelSignal>().To<sort.InstantiateInventorySortingPanelCmd>();
            commandBinder.Bind<InstantiateInventorySellPanelSignal>().To<InstantiateInventorySellPanelCmd>();
            
            commandBinder.Bind<InstantiateBoughtPanelSignal>().To<InstantiateBoughtPanelCmd>();

            // The tutorial anchor, switch-mate table, raid and sell-mask popups get mediators
            // here.
            mediationBinder.Bind<TutAnchorView>().To<TutAnchorMediator>();
            mediationBinder.Bind<SwitchMateTable>().To<SwitchMateTableMediator>();

            mediationBinder.Bind<RaidPreparationPopup>().To<RaidPreparationPopupMediator>();
            mediationBinder.Bind<SellItemMaskPopup>().To<SellItemMaskPopupMediator>();
			
			// The key recovery, hero preview and sorting panel views get their mediators.
			mediationBinder.Bind<KeyRecoveryInfoPopup>().To<KeyRecoveryInfoPopupMediator>();
			mediationBinder.Bind<HeroPreviewInBookPopup>().To<HeroPreviewInBookPopupMediator>();
			mediationBinder.Bind<InventorySortingPanelView>().To<sort.InventorySortingPanelMediator>();

			////WARNING ERROR MAINTENANCE
            injectionBinder.Bind<HideChatPreviewSignal>().ToSingleton();
			// The maintenance command is spelled NotifyServerMaintenaceCmd.
			commandBinder.Bind<NotifyServerMaintenanceSignal>().To<NotifyServerMaintenaceCmd>();			
			commandBinder.Bind<ShowServerNotifyPopupSignal>().To<ShowServerNotifyPopupCmd>();	

            // dailyboss is resolved relative to rot.main; both signals have no command.
            commandBinder.Bind<dailyboss.ShowDailyBossUISignal>();
            commandBinder.Bind<dailyboss.ValidateEnterDailyBossSignal>();

            //DefenseModeUI
            injectionBinder.Bind<ShowNextWaveSignal>().ToSingleton();
            // The wave, chest and defense point signals are listener-only.
            injectionBinder.Bind<HideNextWaveSignal>().ToSingleton();
            injectionBinder.Bind<ShowMysticChestSignal>().ToSingleton();
            injectionBinder.Bind<UpdateDefensePointUISignal>().ToSingleton();
            
            // The defense-mode UI and arena team validation signals have no command.
            commandBinder.Bind<defense.ShowDefenseModeUISignal>();
            commandBinder.Bind<ValidateArenaTeamSignal>();

            //ScrollSummon
            commandBinder.Bind<ShowScrollSummonInfoPopupSignal>().To<ShowScrollSummonInfoPopupCmd>();
			// The scroll summon info and confirm popups each run a command, and the info popup
			// gets a mediator.
			commandBinder.Bind<ShowScrollSummonConfirmPopupSignal>().To<ShowScrollSummonConfirmPopupCmd>();
			
            mediationBinder.Bind<ScrollSummonInfoPopup>().To<ScrollSummonInfoMediator>();

            // Each config receives this context's three binders, so its bindings join the same
            // injector and command map. They are built in the listed order, after everything
            // above.
            var starChestBindingConfig = new StarChestBindingConfig(injectionBinder, commandBinder, mediationBinder);
            var guildBindingConfig = new GuildBindingConfig(injectionBinder, commandBinder, mediationBinder);
            var mainContextExtendBindingConfig = new MainContextExtendBindingConfig(injectionBinder, commandBinder, mediationBinder);
            var newbieGiftBindingConfig = new GiftBoxBindingConfig(injectionBinder, commandBinder, mediationBinder);
            var releaseNewHeroBindingConfig = new ReleaseNewHeroBindingConfig(injectionBinder, commandBinder, mediationBinder);
            var hopscotchXBindingConfig = new HopscotchXBindingConfig(injectionBinder, commandBinder, mediationBinder);
            var lockFunctionBindingConfig = new LockFunctionBindingConfig(injectionBinder, commandBinder, mediationBinder);
            var halloweenBindingConfig = new HalloweenBindingConfig(injectionBinder, commandBinder, mediationBinder);
            // UpdateScenarioClearEventSignal is listener-only; ScenarioClearView gets a mediator.
            injectionBinder.Bind<signals.gameEvent.UpdateScenarioClearEventSignal>().ToSingleton();
            mediationBinder.Bind<ScenarioClearView>().To<mediator.ScenarioClearMediator>();
            
            #region SOCKET GEM
            // Both socket gem signals are listener-only, while the popups and the fusion material
            // changes below run commands.
            injectionBinder.Bind<UpdateSocketGemFusionMaterialSignal>().ToSingleton();
            injectionBinder.Bind<OnRemoveSocketGemSuccessSignal>().ToSingleton();
            
            commandBinder.Bind<ShowSocketGemInfoPopupSignal>().To<rot.command.ShowSocketGemInfoPopupCmd>();
            commandBinder.Bind<ShowSocketGemEquipPopupSignal>().To<rot.command.ShowSocketGemEquipPopupCmd>();
            commandBinder.Bind<ShowSocketGemAddedInfoPopupSignal>().To<rot.command.ShowSocketGemAddedInfoPopupCmd>();
            commandBinder.Bind<ShowSocketGemInventoryInfoPopupSignal>().To<rot.command.ShowSocketGemInventoryInfoPopupCmd>();
            commandBinder.Bind<ShowSocketGemFusionPopupSignal>().To<rot.command.ShowSocketGemFusionPopupCmd>();
            commandBinder.Bind<ShowSocketGemFusionSuccessPopupSignal>().To<rot.command.ShowSocketGemFusionSuccessPopupCmd>();
            commandBinder.Bind<ShowSocketGemPlacePopupSignal>().To<rot.command.ShowSocketGemPlacePopupCmd>();
            commandBinder.Bind<AddSocketGemFusionMaterialSignal>().To<rot.command.AddSocketGemFusionMaterialCmd>();
            commandBinder.Bind<RemoveSocketGemFusionMaterialSignal>().To<rot.command.RemoveSocketGemFusionMaterialCmd>();
            
            // The equip, fusion and added-info popups get mediators.
            mediationBinder.Bind<SocketGemEquipPopup>().To<SocketGemEquipPopupMediator>();
            mediationBinder.Bind<SocketGemFusionPopup>().To<mediator.SocketGemFusionPopupMediator>();
            mediationBinder.Bind<SocketGemAddedInfoPopup>().To<mediator.SocketGemAddedInfoPopupMediator>();
            #endregion
            
            #region VIP GIFT
            // OnSecondVipClaimDailySuccessSignal is listener-only, and the VIP gift popups run
            // commands.
            injectionBinder.Bind<OnSecondVipClaimDailySuccessSignal>().ToSingleton();
            
            commandBinder.Bind<ShowVIPGiftPopupSignal>().To<rot.command.ShowVIPGiftPopupCmd>();
            commandBinder.Bind<ShowVipPromotionGiftPopupSignal>().To<rot.command.ShowVipPromotionGiftPopupCmd>();
            commandBinder.Bind<ShowVIPGiftRulePopupSignal>().To<rot.command.ShowVIPGiftRulePopupCmd>();
            
            mediationBinder.Bind<VIPGiftPopup>().To<VIPGiftPopupMediator>();
            #endregion
            
            #region RANKING
            // The ranking tab and refresh signals are listener-only, and the ranking popups run
            // commands.
            injectionBinder.Bind<ChangeRankingTabSignal>().ToSingleton();
            injectionBinder.Bind<RefreshRankingSignal>().ToSingleton();
            
            commandBinder.Bind<ShowRankingPopupSignal>().To<rot.command.ShowRankingPopupCmd>();
            commandBinder.Bind<ShowRankingRulePopupSignal>().To<rot.command.ShowRankingRulePopupCmd>();
            commandBinder.Bind<ShowRankingSelectTitlePopupSignal>().To<rot.command.ShowRankingSelectTitlePopupCmd>();
            commandBinder.Bind<ShowRankingTapAddFriendPopupSignal>().To<rot.command.ShowRankingTapAddFriendPopupCmd>();
            commandBinder.Bind<ShowRankingWorshipReceivePopupSignal>().To<rot.command.ShowRankingWorshipReceivePopupCmd>();
            
            // The ranking popup and title buff view get mediators.
            mediationBinder.Bind<RankingPopup>().To<mediator.RankingPopupMediator>();
            mediationBinder.Bind<RankingTitleBuffView>().To<mediator.RankingTitleBuffMediator>();
            #endregion
            
            #region TOAK
            // The TOAK success and refresh signals are listener-only, and its popups run commands.
            injectionBinder.Bind<OnTOAKFlipCardSuccessSignal>().ToSingleton();
            injectionBinder.Bind<RefreshTOAKSignal>().ToSingleton();
            
            commandBinder.Bind<ShowTOAKPopupSignal>().To<rot.command.ShowTOAKPopupCmd>();
            commandBinder.Bind<ShowTOAKRulePopupSignal>().To<rot.command.ShowTOAKRulePopupCmd>();
            
            // The two-of-a-kind popup and card views get mediators.
            mediationBinder.Bind<TwoOfAKindPopup>().To<mediator.TwoOfAKindMediator>();
            mediationBinder.Bind<TOAKCardView>().To<mediator.TOAKCardMediator>();
            #endregion
            #region PASSIVE 

            #endregion
            #region REWARD SELECTOR
            // OnChangeRewardInSelectorSignal is listener-only.
            injectionBinder.Bind<OnChangeRewardInSelectorSignal>().ToSingleton();
            // The hero selector has no command, while the resource selector on the next line has
            // one.
            commandBinder.Bind<ShowHeroSelectorPopupSignal>();
            commandBinder.Bind<ShowResourceSelectorPopupSignal>().To<ShowResourceSelectorPopupCmd>();
            commandBinder.Bind<ChangeRewardInSelectorSignal>().To<ChangeRewardInSelectorCmd>();
            
            // Only the resource selector popup and its item view get mediators here.
            mediationBinder.Bind<ResourceSelectorPopup>().To<mediator.ResourceSelectorPopupMediator>();
            mediationBinder.Bind<ResourceSelectorInventoryItemView>().To<mediator.ResourceSelectorInventoryItemMediator>();
            #endregion
        }

	}
}
