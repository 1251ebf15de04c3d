/*
 * Drives the main menu screen. OnRegister binds each menu button's click to a handler, and nearly
 * every handler opens a popup by dispatching a signal from the shared SignalManager or from a
 * feature's own signal manager. The mediator also forwards graphics level changes to the view and
 * calls InitAtlasAndSound once the scene reports all its requirements loaded. OnDestroy calls
 * OnRemove to detach listeners when the object goes away.
 */
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.view;
using rot.main.signals;
using strange.extensions.mediation.impl;
using UnityEngine;
using rot.main.releaseNewHero;
using rot.main.halloween;
using rot.main.hopscotchX;
using rot.main.config;

namespace rot.main.mediator
{
	public class MainScreenMediator : Mediator
	{
		[Inject]
		public MainScreenView view{ get; set; }

		[Inject]
		public OnConnectionLostSignal OnConnectionLostSignal{get;set;}

		[Inject]
		public ChangeGraphicsSettingSignal graphicsSignal{ get; set; }

		[Inject]
		public FinishLoadSceneMainSinal finishLoadSceneMainSinal{ get; set; }

		[Inject]
		public FinishLoadSceneWithAllRequirementSignal finishLoadSceneWithAllRequirementSignal{ get;set; }

		/// <summary>
		/// Buttons are bound here one by one, so a new button needs a matching RemoveListener in
		/// OnRemove to keep its handler from outliving this mediator.
		/// </summary>
		public override void OnRegister()
		{
			view.scenarioBtn.clickSignal.AddListener(EnterScenario);
			view.teamBtn.clickSignal.AddListener(OpenTeamManagement);
			view.battleBtn.clickSignal.AddListener(OpenBattle);
			view.missionBtn.clickSignal.AddListener(OpenMissions);
			view.btn_guild.clickSignal.AddListener(OpenGuild);
			view.friendBtn.clickSignal.AddListener(OpenFriend);
			view.btn_shopSecret.clickSignal.AddListener(OpenShopSecret);
			view.btn_shopHeroes.clickSignal.AddListener(OpenShopHeroes);
			view.btn_shopResources.clickSignal.AddListener(OpenShopResources);
			view.btn_event.clickSignal.AddListener(OpenEventPopup);
			view.btn_item.clickSignal.AddListener(OpentEquipmentPopup);
			view.btn_mainQuest.clickSignal.AddListener (OpenMainQuest);
			view.btn_topup.clickSignal.AddListener(OpenTopupPopup);
			view.btn_wheel.clickSignal.AddListener(OpenWheelPopup);
			view.btn_specialTreasure.clickSignal.AddListener(OpenSpecialTreasure);
			view.btn_releaseNewHero.clickSignal.AddListener(OpenReleaseNewHero);
			view.btn_vipGift.clickSignal.AddListener(OpenVipGift);
			view.btn_hopscotchX.clickSignal.AddListener(OpenHopscotchXEvent);
			view.btn_halloween.clickSignal.AddListener(OpenHalloweenEvent);
			view.btn_webEvent.clickSignal.AddListener(OpenWebEvent);
			view.btn_TOAK.clickSignal.AddListener(OpenTOAKPopup);
			view.btn_ranking.clickSignal.AddListener(OpenRankingPopup);
			view.btn_message.clickSignal.AddListener(OpenMessage);
			view.btn_book.clickSignal.AddListener(OpenBook);

			// PlaySound runs on the all-requirements signal, which is separate from the main-scene
			// signal dispatched at the end of this method.
			finishLoadSceneWithAllRequirementSignal.AddListener(PlaySound);


			graphicsSignal.AddListener(ChangeGraphics);
			// This is dispatched last, after every listener above is attached, so any signal
			// raised in reaction can already reach this mediator.
			finishLoadSceneMainSinal.Dispatch();
		}

		public override void OnRemove()
		{
			view.scenarioBtn.clickSignal.RemoveListener(EnterScenario);
			view.teamBtn.clickSignal.RemoveListener(OpenTeamManagement);
			view.battleBtn.clickSignal.RemoveListener(OpenBattle);
			view.missionBtn.clickSignal.RemoveListener(OpenMissions);
			view.friendBtn.clickSignal.RemoveListener(OpenFriend);
			view.btn_shopSecret.clickSignal.RemoveListener(OpenShopSecret);
			view.btn_shopHeroes.clickSignal.RemoveListener(OpenShopHeroes);
			view.btn_shopResources.clickSignal.RemoveListener(OpenShopResources);
			view.btn_event.clickSignal.RemoveListener(OpenEventPopup);
			view.btn_guild.clickSignal.RemoveListener(OpenGuild);
			view.btn_topup.clickSignal.RemoveListener(OpenTopupPopup);
			view.btn_item.clickSignal.RemoveListener(OpentEquipmentPopup);
			view.btn_wheel.clickSignal.RemoveListener(OpenWheelPopup);
			view.btn_specialTreasure.clickSignal.RemoveListener(OpenSpecialTreasure);
			view.btn_releaseNewHero.clickSignal.RemoveListener(OpenReleaseNewHero);
			view.btn_vipGift.clickSignal.RemoveListener(OpenVipGift);
			view.btn_hopscotchX.clickSignal.RemoveListener(OpenHopscotchXEvent);
			view.btn_halloween.clickSignal.RemoveListener(OpenHalloweenEvent);
			view.btn_webEvent.clickSignal.RemoveListener(OpenWebEvent);
			view.btn_TOAK.clickSignal.RemoveListener(OpenTOAKPopup);
			view.btn_ranking.clickSignal.RemoveListener(OpenRankingPopup);
			view.btn_message.clickSignal.RemoveListener(OpenMessage);
			view.btn_book.clickSignal.RemoveListener(OpenBook);

			finishLoadSceneWithAllRequirementSignal.RemoveListener(PlaySound);

			graphicsSignal.RemoveListener(ChangeGraphics);
		}

		void OnDestroy()
		{
			// Detaches listeners when the GameObject is destroyed, so signals stop calling
			// handlers on a dead mediator.
			OnRemove();
		}

		private void EnterScenario()
		{
			Service.Get<SignalManager>().showCampaignMenuPopupSignal.Dispatch();
		}

		private void OpenTeamManagement()
		{
			// The team button opens the combined hero and item popup.
			Service.Get<SignalManager>().showHeroAndItemPopupSignal.Dispatch();
		}

		private void OpenBattle()
		{
			Service.Get<SignalManager>().showBattleMenuPopupSignal.Dispatch();
		}

		private void OpenFriend()
		{
			Service.Get<SignalManager>().showFriendPopupSignal.Dispatch();
		}

		private void OpenMissions()
		{
			Service.Get<SignalManager>().showAchievementPopupSignal.Dispatch(0);
		}

		/// <summary>
		/// Opens the chest shop on its default tab, and when that flow completes the callback
		/// reopens the main screen popup.
		/// </summary>
		private void OpenChestShop()
		{
			EventDelegate onComplete = new EventDelegate(() => {
				Service.Get<SignalManager>().showMainScreenPopupSignal.Dispatch();
			});

			Service.Get<SignalManager>().quickShowChestSignal.Dispatch(DrawShopTab.Default, onComplete);
		}

		private void OpenGuild()
		{
			// Players without a guild get the preparation popup, and members are sent to the guild
			// home town.
			if (Service.Get<UserData>().userGuildData.joinedGuild == null) {
				Service.Get<SignalManager>().showGuildPreparationPopupSignal.Dispatch();
			} else {
				Service.Get<SignalManager>().goToGuildHomeTownSignal.Dispatch();
			}
		}

		private void OpenShopSecret()
		{
			Service.Get<SignalManager>().showSecretShopPopupSignal.Dispatch();
		}

		private void OpenShopHeroes()
		{
			Service.Get<SignalManager>().showDrawShopPopupSignal.Dispatch();
		}

		private void OpenShopResources()
		{
			Service.Get<SignalManager>().showResourcesShopPopupSignal.Dispatch();
		}

		private void OpenEventPopup()
		{
			Service.Get<SignalManager>().showEventPopupSignal.Dispatch();
		}
		private void OpentEquipmentPopup()
		{
			Service.Get<SignalManager>().showEquipmenPopupSignal.Dispatch(-1);
		}

		private void OpenTopupPopup()
		{
			// The first top-up popup gets notify parameters without callbacks.
			Service.Get<SignalManager>().showFirstTopupPopupSignal.Dispatch(new ShowPopupNotifyParameter(null, null));
		}

		private void OpenWheelPopup()
		{
			Service.Get<SignalManager>().showSlotMachinePopupSignal.Dispatch();	
		}

		private void OpenTOAKPopup()
		{
			Service.Get<SignalManager>().showTOAKPopupSignal.Dispatch();
		}

		private void OpenRankingPopup()
		{
			// Each open builds fresh default ranking parameters.
			Service.Get<SignalManager>().showRankingPopupSignal.Dispatch(new ShowRankingPopupParameters());
		}

		private void ChangeGraphics(GraphicsLevel gLevel)
		{
			// Forwards the new graphics level to the view unchanged.
			view.ChangeGraphics(gLevel);
		}

		private void OpenMainQuest()
		{
			// Like the top-up popup, the main quest popup gets notify parameters with both
			// callbacks null.
			Service.Get<SignalManager> ().showMainQuestExtensionSignal.Dispatch (new ShowPopupNotifyParameter (null, null));
		}

		public void OnActive(){
			DLog.Log ("579435734 active");
		}

		public void OpenSpecialTreasure(){
			// Uses the same null-callback notify parameters as the top-up and main quest popups.
			Service.Get<SignalManager>().showSpecialTreasurePopupSignal.Dispatch(new ShowPopupNotifyParameter (null, null));
		}

		public void OpenReleaseNewHero(){
			// Hides the main screen first, then opens the popup through
			// ReleaseNewHeroSignalManager instead of SignalManager.
			view.Hide();
			Service.Get<ReleaseNewHeroSignalManager>().showReleaseNewHeroPopupSignal.Dispatch();
		}

		public void OpenHalloween(){
			// Dispatches the same Halloween popup signal as OpenHalloweenEvent, which is the
			// handler bound to btn_halloween.
			Service.Get<HalloweenSignalManager>().showHalloweenPopupSignal.Dispatch();
		}

		public void OpenVipGift(){
			Service.Get<SignalManager>().showVIPGiftPopupSignal.Dispatch();
		}

		public void OpenHopscotchXEvent(){
			// Also hides the main screen before opening, here through HopscotchXSignalManager.
			view.Hide();
			Service.Get<HopscotchXSignalManager>().showHopscotchXPopupSignal.Dispatch();
		}

		public void OpenHalloweenEvent(){
			Service.Get<HalloweenSignalManager>().showHalloweenPopupSignal.Dispatch();
		}

		public void OpenWebEvent(){
			Service.Get<SignalManager>().showWebEventPopupSignal.Dispatch();
		}

		private void PlaySound(){
			// Calls the view's atlas and sound setup when the scene reports every requirement
			// loaded.
			view.InitAtlasAndSound();
		}

		private void OpenMessage(){
			Service.Get<SignalManager>().showMessagePopupSignal.Dispatch();
		}

		private void OpenBook(){
			Service.Get<SignalManager>().showBookPopupSignal.Dispatch();
		}
	}
}
