/*
 * Constructs the main context's managers and caches one after another, keeping references to none
 * of them except WorldMapData. It registers world map data and the injected CacheServerRequestData
 * with Service, then initialises localization text and the payment service. It finishes by
 * dispatching finishSetupMainContext, after every object in the method has been built.
 */
using strange.extensions.command.impl;
using drataTo.Utils.Core;
using rot.telvoDexager;
using rot.telvoDexager.offlineMode;
using rot.main.telvodexager;
using rot.main.ai;
using rot.main.dailyboss;
using rot.main.defense;
using rot.main.story;
using rot.main.starchest;
using rot.main.autoRepeat;
using rot.main.releaseNewHero;
using rot.main.hopscotchX;
using rot.main.halloween;
using rot.utils.cheatcode;
using rot.main.lockFunction;
using rot.main.giftbox;

public class InitTelvoDexager : Command {
	
	[Inject]
	public CacheServerRequestData CacheServerRequestData { get; set; }
	
	[Inject]
	public WaitResponseManager waitResponseManager { get; set; }
	
	[Inject]
	public IPaymentService paymentService { get; set; }
	
	public override void Execute ()
	{
		new NotifyObserverQueue();
		new RotTextureTools();
		new TelvoDexager();
		new DownloadConfigManager();
		new CacheConfigManager();
		
		new DownloadAvatarManager();
		new LoginTelvoDexager();
		new TutorialManager();
		new StoryLineManager();
		new StoryLineRewardManager();
		new CacheMessageReceiveData();
		new EquipmentTelvoDexager();
		new SocketGemTelvoDexager();
		new TowerOfDevilsManager();
		new MultiSellData();
		new HeroCombineManager();
		new CheatCodeManager();
		new SwitchMateTelvoDexager();
		new GoToTakenPlaceManager();
		new FriendTelvoDexager();
		new OfflineModeTelvoDexager();
		new ArenaCacheData();
		new BookTelvoDexger();
		new MiningReadDefenseRecordManager();
		new UserLevelUpData();
		new ChatTelvoDexager();
		new NewEliteDungeonUnlockData();
		new SecretShopAppearData();
		new PopupNotifyManager();
		new SecondVipTelvoDexager();
		new HotTimeManager();
		new NotificationSystemManager();
		new FreeKeyManager();
		new DailyBossTelvoDexager();
		new DefenseModeTelvoDexager();
		new StarChestTelvoDexager();
		new ScenarioMapTelvoDexager();
		new ModifyTeamCacheData();
		new MysticChestTelvoDexager();
		new ReleaseNewHeroTelvoDexager();
		new RewardReceiveManager();
		new HopscotchXReceiveRollChanceCacheData();
		new HopscotchXTelvoDexager();
		new HalloweenTelvoDexager();
		new LockFunctionManager();
		new FreeGemTelvoDexager();
		new SwitchThemeTelvoDexager();
		new HeroTranscendTelvoDexager();
		new RankingCacheData();
		new SkillOrderTelvoDexager();
		new ChangeSkillPrioritySaveUIData();
				
		new AutoRepeatManager();
		
		// InitDataTest fills WorldMapData before registration, so Service returns it already
		// populated.
		WorldMapData worldMapData = new WorldMapData();
		worldMapData.InitDataTest();
		Service.Set(worldMapData);		
		
		// Exposes the injected CacheServerRequestData through Service as well.
		Service.Set<CacheServerRequestData>(CacheServerRequestData);
		LocalizationText.Init();
		// The payment service is initialised after LocalizationText.Init in this sequence.
		paymentService.OnInit();
		
		// These three managers are built after payment init and before the dispatch.
		new GiftBoxEventTelvoDexager();
		new DetectorManager();
		new RewardSelectorManager();

		// The signal is dispatched last, so its listeners run only after every object above exists
		// and the services are registered.
		Service.Get<SignalManager>().finishSetupMainContext.Dispatch();
	}

}
