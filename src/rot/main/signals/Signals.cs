using UnityEngine;
using System;
using rot.main.sort;
using rot.main.login;
using rot.main.chat;
using rot.main.model;
using rot.main.gen;
using LitJson;
using rot.net.model;
using rot.logic.constant;
using rot.main.views.collect;

public class UserSyncGoldSignal : strange.extensions.signal.impl.Signal<UserSyncGoldParameter>{}
public class UserSyncGemSignal : strange.extensions.signal.impl.Signal<UserSyncGemParameter>{}
public class UnlockNextFloorSignal : strange.extensions.signal.impl.Signal<UnlockNextFloorParameter>{}
public class SavePlayFloorSignal : strange.extensions.signal.impl.Signal<SavePlayFloorParameter>{}
public class ReLoginSignal : strange.extensions.signal.impl.Signal{}
public class LogoutSignal : strange.extensions.signal.impl.Signal{}
public class FinishDownloadConfigSignal : strange.extensions.signal.impl.Signal{}
public class LoginRequirementCompleteSignal : strange.extensions.signal.impl.Signal{}
public class UserSetExpSignal : strange.extensions.signal.impl.Signal<int>{}
public class UserLevelUpSignal : strange.extensions.signal.impl.Signal<int>{}
public class ResetGameStaticDataSignal : strange.extensions.signal.impl.Signal { }
public class StartSignal : strange.extensions.signal.impl.Signal{}
namespace rot.main.signals
{
	public class ShowVIPGiftPopupSignal : strange.extensions.signal.impl.Signal{}
	public class ShowVipPromotionGiftPopupSignal : strange.extensions.signal.impl.Signal<ShowPopupNotifyParameter>{}
	public class ShowVIPGiftRulePopupSignal : strange.extensions.signal.impl.Signal{}
	public class OnSecondVipClaimDailySuccessSignal : strange.extensions.signal.impl.Signal{}
	public class ShowNewEliteDungeonUnlockNotiSignal : strange.extensions.signal.impl.Signal<ShowPopupNotifyParameter>{}
	public class ShowStoryLineRewardNotyfiSignal : strange.extensions.signal.impl.Signal<ShowPopupNotifyParameter>{}
	public class ShowFirstMainQuestPopupNotifySignal : strange.extensions.signal.impl.Signal<ShowPopupNotifyParameter>{}
	public class ShowTeamModifyMaskPopupSignal : strange.extensions.signal.impl.Signal{}
	public class HideTeamMofifyMaskPopupSignal : strange.extensions.signal.impl.Signal{}
	public class NotifyServerMaintenanceSignal : strange.extensions.signal.impl.Signal<int>{}
	public class ShowServerNotifyPopupSignal : strange.extensions.signal.impl.Signal<string>{}
	public class InstantiateChatPreviewSignal : strange.extensions.signal.impl.Signal<GameObject>{}
	public class FinishLoadSelectHeroSceneSignal : strange.extensions.signal.impl.Signal{}
	public class FinishLoadSceneWithAllRequirementSignal : strange.extensions.signal.impl.Signal{}
	public class ChangeTeamTabSignal : strange.extensions.signal.impl.Signal<Purpose>{}
	public class OnChangeTeamTabSignal : strange.extensions.signal.impl.Signal<Purpose>{}
	public class OnUpdateSwitchMateSignal : strange.extensions.signal.impl.Signal{}
	public class HideChatPreviewSignal : strange.extensions.signal.impl.Signal{}
	public class ValidateInventorySlotSignal : strange.extensions.signal.impl.Signal<ValidateInventorySlotParameter>{}
	public class ShowNextWaveSignal : strange.extensions.signal.impl.Signal{}
	public class HideNextWaveSignal : strange.extensions.signal.impl.Signal{}
	public class ShowMysticChestSignal : strange.extensions.signal.impl.Signal<bool>{}
	public class UpdateDefensePointUISignal : strange.extensions.signal.impl.Signal{}
	public class ShowElementCounterPopupSignal : strange.extensions.signal.impl.Signal{}
	public class ShowScrollSummonInfoPopupSignal : strange.extensions.signal.impl.Signal<CombineScrollCollectData>{}
	public class ShowTooltipAtPositionSignal : strange.extensions.signal.impl.Signal<ShowTooltipAtPositionParameter>{}
	public class ShowScrollSummonConfirmPopupSignal : strange.extensions.signal.impl.Signal<CombineScrollCollectData>{}
	public class ChangeScenarioMapDifficultySignal : strange.extensions.signal.impl.Signal< MapDifficulty >{}
	public class ChangeWorldmapRegionSignal : strange.extensions.signal.impl.Signal< int >{}
	public class OnResetEnterDungeonSignal : strange.extensions.signal.impl.Signal{}
	public class UpdateWorldMapDifficultySignal : strange.extensions.signal.impl.Signal{}
	/// <summary>
	/// Carries a count and a callback to run once the enter count is checked.
	/// </summary>
	public class ValidateDungeonEnterCountSignal : strange.extensions.signal.impl.Signal<int, EventDelegate>{}
	public class ShowSellItemMaskPopupSignal : strange.extensions.signal.impl.Signal< CollectType >{}
	public class HideKeyRecoveryInfoPopupSignal : strange.extensions.signal.impl.Signal{}
	public class InitAtlasDynamicSignal : strange.extensions.signal.impl.Signal< EventDelegate >{}
	public class ShowInventoryCardTooltipSignal : strange.extensions.signal.impl.Signal<ShowInventoryCardTooltipParameter>{}
	public class OnHeroDismissAllSuccessSignal : strange.extensions.signal.impl.Signal{}
	/// <summary>
	/// Carries an int and a callback for the rank up info popup.
	/// </summary>
	public class ShowHeroRankUpInfoPopupSignal : strange.extensions.signal.impl.Signal<int, EventDelegate>{}
	public class ReshowHeroPreviewInBookSignal : strange.extensions.signal.impl.Signal{}
	public class ShowScrollDescriptionPopupSignal : strange.extensions.signal.impl.Signal<int>{}
	public class ShowHeroDisassemblePopupSignal : strange.extensions.signal.impl.Signal<HeroCollectData>{}
	public class ShowHeroEquipmentUsingPopupSignal : strange.extensions.signal.impl.Signal<ShowHeroEquipmentUsingParameter>{}
	public class ShowHeroDisassembleSuccessPopupSignal : strange.extensions.signal.impl.Signal<HeroDisassembleSuccessParameter>{}
	public class HideStarChestRewardPopupSignal : strange.extensions.signal.impl.Signal{}
	public class ReShowCaveTeamFormationPopupSignal : strange.extensions.signal.impl.Signal{}
	public class OnChangeLaguageSettingSignal : strange.extensions.signal.impl.Signal{}
	public class OnRefreshLanguageSettingUISignal : strange.extensions.signal.impl.Signal{}
	public class InitFontSignal : strange.extensions.signal.impl.Signal{}
	public class ValidateArenaTeamSignal : strange.extensions.signal.impl.Signal{}
	public class InstantiateInventorySortingPanelSignal : strange.extensions.signal.impl.Signal<AbstractInventoryView, GameObject>{}
	public class ChangeInventorySortingTabsignal : strange.extensions.signal.impl.Signal<GroupComparer>{}
	public class InstantiateInventorySellPanelSignal : strange.extensions.signal.impl.Signal<SellSource, GameObject>{}
	public class ReSortInventorySignal : strange.extensions.signal.impl.Signal{}
	public class SorInventoryWithCustomRule : strange.extensions.signal.impl.Signal<SortInventoryCustomParameter>{}
	public class ShowSellScrollPopupSignal : strange.extensions.signal.impl.Signal<CombineScrollCollectData>{}
	public class OnSellScrollSuccessSignal : strange.extensions.signal.impl.Signal<int>{}
	public class FakeChestShopBuySignal : strange.extensions.signal.impl.Signal<ItemInfo[]>{}
	/// <summary>
	/// Carries the item and the reason it was added.
	/// </summary>
	public class AddItemInfoToInventorySignal : strange.extensions.signal.impl.Signal<ItemInfo, Reasons>{}
	public class InstantiateBoughtPanelSignal : strange.extensions.signal.impl.Signal<GameObject, SetupBoughtPanelParameter>{}
	public class ResetInventorySavePointSignal : strange.extensions.signal.impl.Signal{}
	public class ValidateEnterArenaKeySignal : strange.extensions.signal.impl.Signal<EventDelegate>{}
	public class UpdateArenaDataSignal : strange.extensions.signal.impl.Signal{}
	public class ShowChoosePlatformPopupSignal : strange.extensions.signal.impl.Signal{}
	public class HideChoosePlatformPopupSignal : strange.extensions.signal.impl.Signal{}
	public class SendTapToPlaySignal : strange.extensions.signal.impl.Signal{}
	public class LoginCompletedSignal : strange.extensions.signal.impl.Signal{}
	public class ShowUserBindingPopupSignal : strange.extensions.signal.impl.Signal<LoginType>{}
	public class ShowUserDataSelectionPopupSignal : strange.extensions.signal.impl.Signal<PromptData[]>{}
	public class ShowSelectSocialWarningPopupSignal : strange.extensions.signal.impl.Signal<ShowSelectSocialDataWarningPopupParameter>{}
	public class SaveConnectionLostParameterSignal : strange.extensions.signal.impl.Signal<ErrorPopupParameter>{}
	public class ShowSwitchChannelSignal : strange.extensions.signal.impl.Signal{}
	public class ShowTowerBriefingPopupSignal : strange.extensions.signal.impl.Signal{}
	public class HideReceiveGiftPopupSignal : strange.extensions.signal.impl.Signal{}
	/// <summary>
	/// Carries a success callback and a failure callback that receives a message string.
	/// </summary>
	public class InitGameConstantConfigSignal : strange.extensions.signal.impl.Signal<Action, Action<string>>{}
	public class FinishSetupMainContext : strange.extensions.signal.impl.Signal{}
	public class OnBindingSuccessSignal : strange.extensions.signal.impl.Signal{}
	public class ShowRewardReceiveNotifyPopupSignal : strange.extensions.signal.impl.Signal< ShowPopupNotifyParameter >{}
	public class CheckCloverReachLimitSignal : strange.extensions.signal.impl.Signal< CheckCLoverReachLimitParameter >{}
	public class OpenUrlDownloadAppSignal : strange.extensions.signal.impl.Signal{}
	public class ShowRewardSendToMailPopupSignal : strange.extensions.signal.impl.Signal< RewardSendToMailParameter >{}
	public class ShowWebEventPopupSignal : strange.extensions.signal.impl.Signal{}
	public class ShowFreeGemRewardPopupSignal : strange.extensions.signal.impl.Signal< ShowPopupNotifyParameter >{}
	public class ShowStartGameContainerSignal : strange.extensions.signal.impl.Signal{}
	public class ShowTermOfServiceContainerSignal : strange.extensions.signal.impl.Signal{}
	public class ShowTermOfServicePopupSignal : strange.extensions.signal.impl.Signal< Action >{}
	public class ClientSwitchThemeSignal : strange.extensions.signal.impl.Signal< int >{}
	public class ChangeHeroInfoTabSignal : strange.extensions.signal.impl.Signal<HeroInfoTabType>{}
	public class ShowHeroTranscendPopupSignal : strange.extensions.signal.impl.Signal<HeroCollectData>{}
	public class AddTranscendMaterialSignal : strange.extensions.signal.impl.Signal<int>{}
	public class RemoveTranscendMaterialSignal : strange.extensions.signal.impl.Signal{}
	public class SetHeroTranscendMainMaterialSignal : strange.extensions.signal.impl.Signal<int>{}
	public class ClientSendHeroTranscendSignal : strange.extensions.signal.impl.Signal<ClientSendHeroTranscendParameter>{}
	public class UpdateTranscendMaterialViewSignal : strange.extensions.signal.impl.Signal{}
   	public class ClientOnTranscendHeroSignal : strange.extensions.signal.impl.Signal< TranscendSkillLevelUpData >{}
	public class ShowHeroTranscendSuccessPopupSignal : strange.extensions.signal.impl.Signal<ShowHeroTranscendSuccessParameter>{}
	public class ShowHeroTranscendHelpPopupSignal : strange.extensions.signal.impl.Signal{}
	public class OnSelectSkillInfoSignal : strange.extensions.signal.impl.Signal< SKillBaseInfoType>{}
	public class SendTrackIapWithAppsflyerSignal : strange.extensions.signal.impl.Signal<TrackIapWithAppsflyerParameter>{}
	public class ShowHeroClassInfoPopupSignal : strange.extensions.signal.impl.Signal { }
	public class CancelEquipEquipmentSignal : strange.extensions.signal.impl.Signal { }
	public class SendTutorialMetricSignal : strange.extensions.signal.impl.Signal<SendTutorialMetricParameter>{}
	public class ShowSkillPriorityPopupSignal : strange.extensions.signal.impl.Signal<TeamData> { }
	public class ChangeUIToChangeSkilPrioritySignal : strange.extensions.signal.impl.Signal<bool> { }
	public class CheckCacheOrDownloadConfigSignal : strange.extensions.signal.impl.Signal { }
	public class LoadCacheConfigSignal : strange.extensions.signal.impl.Signal { }
	public class ShowCountdownConfirmPopupSignal : strange.extensions.signal.impl.Signal< CountdownConfirmParameter >{}
	public class StartAutoRepeatSignal : strange.extensions.signal.impl.Signal { }
	public class StopAutoRepeatSignal : strange.extensions.signal.impl.Signal { }
	public class CheckAndStartScenarioSignal : strange.extensions.signal.impl.Signal { }
	public class AutoClickReplaySignal : strange.extensions.signal.impl.Signal { }
	public class AutoStartDungeonSignal : strange.extensions.signal.impl.Signal { }
	/// <summary>
	/// Carries a callback for the prepare auto play popup.
	/// </summary>
	public class ShowPrepareAutoPlayPopupSignal : strange.extensions.signal.impl.Signal<EventDelegate>{}
	public class HidePrepareAutoPlayPopupSignalSignal : strange.extensions.signal.impl.Signal{}
	
	/// <summary>
	/// Carries whether an enhance request succeeded.
	/// </summary>
	public class OnEnhanceResponseParameters{
		public bool success;

		public OnEnhanceResponseParameters(bool success){
			this.success = success;
		}
	}
	/// <summary>
	/// Tutorial metric payload: group name, step, and whether the step starts or ends.
	/// </summary>
	public class SendTutorialMetricParameter{
		public string tutGroupName;
		public string tutStep;
		public bool isStart;
		public SendTutorialMetricParameter(string tutGroupName, string tutStep, bool isStart){
			this.tutGroupName = tutGroupName;
			this.tutStep = tutStep;
			this.isStart = isStart;
		}
	}
}
