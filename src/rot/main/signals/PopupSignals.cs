/*
 * Declares the popup, shop, achievement and ranking signals in rot.main.signals. Nearly all are
 * empty Signal subclasses; their type arguments set what Dispatch must be given and what each
 * listener receives. Several shop-response signals carry a raw ISFSObject, and the buy-confirm
 * signals take another Signal<ISFSObject> as an argument, so one signal can carry the signal to
 * fire next. ShowRankingPopupParameters, at the end, is the only type here with logic of its own:
 * it picks a default ranking tab.
 */
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.signal.impl;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using rot.main.views.chat;
using rot.main.views.collect;
using rot.main.config;

namespace rot.main.signals
{
    public class PopupRewardSignal : Signal
    {

    }

    public class PopupResultSignal : Signal
    {

    }

    public class PopupPauseSignal : Signal
    {

    }

    public class PopupReviveSignal : Signal
    {

    }

    public class ShowDungeonInfoPopupSignal : Signal
    {

    }

    /// <summary>
    /// Listeners get the ICollectData list first and the HeroCollectData second.
    /// </summary>
    public class ShowHeroInfoPopupSignal : Signal<List<ICollectData>, HeroCollectData>
    {

    }

    public class ShowHeroAndItemPopupSignal : Signal
    {

    }

    public class HideHeroInfoPopupSignal : Signal
    {

    }
    public class ShowDungeonHeroInfoPopupSignal : Signal<HeroCollectData, bool>
    {

    }

    public class ShowHeroTeamMatePopupSignal : Signal<int>
    {

    }

    public class ShowInventoryPopupSignal : Signal<ShowInventoryParameter>
    {

    }

    public class ShowHeroUpgradePopupSignal : Signal<int>
    {

    }

    public class HideHeroUpgradePopupSignal : Signal
    {

    }

    public class ShowConfirmPopupSignal : Signal<ConfirmPopupParameter>
    {

    }

    /// <summary>
    /// Uses three type parameters: a ConfirmPopupParameter, a HeroCollectData and a list of
    /// HeroCollectData, delivered in that order.
    /// </summary>
    public class ShowUpgradeConfirmPopupSignal : Signal<ConfirmPopupParameter, HeroCollectData, List<HeroCollectData>>
    {

    }

    public class ShowHeroCombinePopupSignal : Signal<int>
    {

    }

    public class ShowErrorPopupSignal : Signal<ErrorPopupParameter>
    {

    }

    public class ShowCombineConfirmPopupSignal : Signal
    {

    }

    public class HideCombinePopupSignal : Signal
    {

    }


    public class NotEnoughGoldPopupSignal : Signal
    {

    }

    public class ShowCombineResultPopupSignal : Signal<int, EventDelegate>
    {

    }

    /// <summary>
    /// Takes a Unity GameObject and an int array, so the dispatcher passes a live scene object
    /// reference.
    /// </summary>
    public class ShowMateListMemberPopupSignal : Signal<GameObject, int[]>
    {

    }

    public class InstantiateUserResourcesPanelSignal : Signal<InstantiateUserResourcesPanelParameter>
    {
        
    }

    public class ShowBattleMenuPopupSignal: Signal
    {

    }

    public class ShowCampaignMenuPopupSignal : Signal
    {

    }

    public class ShowSignInPopupSignal : Signal<ShowSignInPoupParamter>
    {

    }

    public class ShowNoConnectionWarningSignal : Signal
    {

    }

    public class ShowTowerOfDevilUISignal : Signal
    {

    }

    public class ShowDevilPiecePopupSignal : Signal<int>
    {

    }

    public class ShowMainScreenPopupSignal : Signal
    {

    }

    public class ShowWorldMapPopupSignal : Signal
    {

    }

    public class ShowCrusadeMapPopupSignal : Signal
    {

    }

    /// <summary>
    /// The payload is a rot.main.view.MainScreenView instance, which lets a listener receive a
    /// reference to that view.
    /// </summary>
    public class InjectMainScreenSignal : Signal<rot.main.view.MainScreenView>
    {

    }

    public class ShowCacheHeroInfoPopupSignal : Signal
    {

    }

    public class HideHeroAndItemPopupSignal : Signal
    {

    }

    public class ShowEquipmentInfoPopupSignal : Signal<EquipmentCollectData>
    {

    }

    public class HideEquipmentInfoPopupSignal : Signal
    {

    }
    
    public class ShowMultiSellConfirmPopupSignal : Signal
    {

    }
    
    public class ShowEquipmentComparerPopupSignal : Signal<EquipmentSelectData>
    {

    }

    public class HideBattleMenuPopupSignal : Signal
    {

    }

    public class HideCampaignMenuPopupSignal : Signal
    {

    }

    public class HideArenaFormationPopupSignal : Signal
    {

    }

    public class HideEquipmentComparerPopupSignal : Signal
    {

    }

    public class ShowEquipmentPopupSignal : Signal<int>
    {
    }

    public class HideEquipEquipmentPopupSignal : Signal
    {

    }

    public class ShowChatPopupSignal : Signal<ChatGroupType>
    {

    }

    public class ShowDungeonBriefingPopupSignal : Signal
    {

    }

    public class HideDungeonBriefingPopupSignal : Signal
    {

    }

    public class ShowUpgradeSuccessPopupSignal : Signal<ShowUpgradeSuccessParameter>
    {

    }

    public class ShowHeroCombineScrollPopupSignal : Signal<int>
    {

    }

    public class HideHeroCombineScrollPopupSignal : Signal
    {

    }

    public class HideCombineConfirmPopupSignal : Signal
    {

    }

    public class ShowCombineScrollInfoPopupSignal : Signal<int>
    {

    }

    public class ShowCaveTeamFormationPopupSignal : Signal<ShowTeamFormationParameter>
    {

    }

    public class HideCaveTeamFormationPopupSignal : Signal
    {

    }

    public class ShowFriendPopupSignal : Signal
    {

    }

    public class ShowMessagePopupSignal : Signal
    {

    }

    /// <summary>
    /// Takes three arguments in order: the ICollectData list, an int and an EventDelegate.
    /// </summary>
    public class ShowHeroPreviewInBookPopupSignal : Signal<List<ICollectData>, int, EventDelegate>
    {

    }

    public class ShowBookPopupSignal : Signal
    {

    }

    public class ShowStatisticsPopupSignal : Signal
    {

    }

    public class ShowSkillBaseInfoPopupSignal : Signal<ShowSkillBaseInfoParameter>
    {

    }

    public class ShowEquipmentSimpleInfoPopupSignal : Signal<ShowEquipmentSimpleInfoParameter>
    {

    }

    public class ShowItemReceivePopupSignal : Signal<rot.net.EquipmentConfigId, EventDelegate>
    {

    }

    /// <summary>
    /// Carries a bool and then a float; both are plain values passed through to listeners.
    /// </summary>
    public class ShowWaitingResponsePopupSignal : Signal<bool, float>
    {

    }

    public class ShowCollectGiftPopupSignal : Signal<rot.main.view.CollectGiftParameter>
    {

    }

    public class ShowVictoryCongratsPopupSignal : Signal
    {

    }

    public class ShowRaidPreparationPopupSignal : Signal
    {

    }
 
    /// <summary>
    /// Carries a RecUsingRaidTicket object rather than the RecNotifyApiStatus used by the raid
    /// ticket status signals.
    /// </summary>
    public class ShowRaidSuccessfulPopupSignal : Signal<RecUsingRaidTicket>
    {

    }

    public class ShowSettingPopupSignal : Signal
    {

    }

    public class ShowSupportPopupSignal : Signal
    {

    }

    public class ShowSelectServerPopupSignal : Signal
    {

    }

    public class HideSelectServerPopupSignal : Signal
    {

    }

    /// <summary>
    /// Hands over a rot.net.model.ItemInfo; any listener that changes it changes the same object
    /// the dispatcher holds.
    /// </summary>
    public class AddRewardToInventorySignal : Signal<rot.net.model.ItemInfo>
    {

    }

    public class ShowUserInfoPopupSignal : Signal
    {

    }

    public class ShowUserLevelUpPopupSignal : Signal<ShowPopupNotifyParameter>
    {

    }

    public class ShowChangeNamePopupSignal : Signal
    {

    }

    /// <summary>
    /// Carries a single string; ShowGiftCodeErrorPopupSignal also takes a string but is a separate
    /// type.
    /// </summary>
    public class ShowWarningPopupSignal : Signal<string>
    {

    }

    public class ShowInventoryExpansionPopupSignal : Signal<CollectType>
    {
        
    }

    public class ShowHeroRankupPopupSignal : Signal<int>
    {
    }

    public class ShowRankupResultPopupSignal : Signal<RankupResultParameters>
    {
    }

    public class ShowScrollPlacePopupSignal : Signal<int>
    {
    }

    public class ShowHeroCombineResultPopupSignal : Signal<HeroCombineResultParameter>
    {
    }
    
    public class ShowEquipmentRankupResultPopupSignal : Signal<EquipmentRankupResultParameter>
    {
    }

    /// <summary>
    /// Arguments arrive as an int followed by a bool.
    /// </summary>
    public class ShowCrusadeIslandInfoPopupSignal : Signal<int, bool>
    {
    }

    public class ShowCrusadeOpenChestPopupSignal : Signal<List<CrusadeRewardData>>
    {
    }

    public class ShowCrusadeRulePopupSignal : Signal
    {
    }

    public class ShowChallengeFailedPopupSignal : Signal<ShowPopupNotifyParameter>
    {
    }

    public class ShowDevilAcquireResultPopupSignal : Signal<ShowDevilAcquireResultParameter>
    {
        
    }

    public class ShowGiftCodeErrorPopupSignal : Signal<string>
    {
    }
    public class ShowFirstTopupPopupSignal : Signal<ShowPopupNotifyParameter>
    {
    }

    public class ShowSlotMachinePopupSignal : Signal
    {
    }

    public class ShowBuySlotMachineTokenPopupSignal : Signal
    {
    }

    public class ShowSlotMachineRulePopupSignal : Signal
    {
    }

    public class ShowHeroCombinePreparePopupSignal : Signal<HeroCombinePrepareParameter>
    {
    }

    public class ShowSummonResultPopupSignal : Signal<SummonHeroResultParameter>
    {
    }

    public class ShowRegisterPopupSignal : Signal
    {
    }

    /// <summary>
    /// Takes a DrawShopTab value and an EventDelegate, in that order.
    /// </summary>
    public class QuickShowChestShopSignal : Signal<DrawShopTab, EventDelegate>
    {
    }

    public class ShowChestShopBoughtPopupSignal : Signal
    {
    }

    public class ShowChestShopPopupSignal : Signal
    {
    }

    public class ChestShopBuyRequestSignal : Signal<ChestShopBuyRequestData>
    {
    }

    /// <summary>
    /// These response signals deliver the ISFSObject unparsed, so each listener reads the fields it
    /// needs.
    /// </summary>
    public class ChestShopBuyRespondSignal : Signal<ISFSObject>
    {
    }

    public class OnMerchantShopBuyRespondSignal : Signal<ISFSObject>
    {
    }

    public class ShowArenaShopPopupSignal : Signal
    {
    }

    public class OnArenaShopBuyRespondSignal : Signal<ISFSObject>
    {
    }

    /// <summary>
    /// The second argument is itself a signal. Any Signal&lt;ISFSObject&gt; subclass, such as
    /// OnMerchantShopBuyRespondSignal, can be passed, and a listener can call Dispatch on it with
    /// an ISFSObject.
    /// </summary>
    public class ShowCombineScrollBuyConfirmPopupSignal : Signal<rot.config.ShopItemProductInfo, Signal<ISFSObject>>
    {
    }

    
    /// <summary>
    /// Same argument shape as the combine scroll confirm signal: a ShopItemProductInfo and the
    /// Signal&lt;ISFSObject&gt; to dispatch.
    /// </summary>
    public class ShowEquipmentBuyConfirmPopupSignal : Signal<rot.config.ShopItemProductInfo, Signal<ISFSObject>>
    {
    }

    /// <summary>
    /// Same two-argument shape: a ShopItemProductInfo and a Signal&lt;ISFSObject&gt;.
    /// </summary>
    public class ShowHeroBuyConfirmPopupSignal : Signal<rot.config.ShopItemProductInfo, Signal<ISFSObject>>
    {
    }

    
    /// <summary>
    /// Same two-argument shape: a ShopItemProductInfo and a Signal&lt;ISFSObject&gt;.
    /// </summary>
    public class ShowCouponBuyConfirmPopupSignal : Signal<rot.config.ShopItemProductInfo, Signal<ISFSObject>>
    {
    }

    public class ShowSecretShopPopupSignal : Signal
    {
    }

    public class OnSecretShopBuyRespondSignal : Signal<ISFSObject>
    {
    }

    public class OnResetSecretShopRespondSignal : Signal<ISFSObject>
    {
    }

    public class ShowCrusadeShopPopupSignal : Signal
    {

    }

    public class OnCrusadeShopBuyRespondSignal : Signal<ISFSObject>
    {
    }

    public class OnDefenseShopBuyResponseSignal : Signal<ISFSObject>
    {
    }

    public class OnGuildShopBuyResponseSignal : Signal<ISFSObject>
    {
    }

    /// <summary>
    /// Carries a MetricAchievementSendingData.
    /// </summary>
    public class MetricAchievementSignal : Signal<MetricAchievementSendingData>
    {
    }

    public class AchievementRewardReceivedSignal : Signal<int>
    {
    }

    /// <summary>
    /// Its AchievementData comes from the rot.main.signals namespace scope, whereas
    /// PopulateAchievementFromUserDataSignal names rot.net.AchievementData explicitly.
    /// </summary>
    public class AchievementServerRespondSignal : Signal<AchievementData>
    {
    }

    public class ShowAchievementPopupSignal : Signal<int>
    {
    }

    /// <summary>
    /// Fully qualifies rot.net.AchievementData, so its payload type is fixed regardless of which
    /// AchievementData the usings bring in.
    /// </summary>
    public class PopulateAchievementFromUserDataSignal : Signal<rot.net.AchievementData>
    {

    }

    /// <summary>
    /// Carries a single string argument.
    /// </summary>
    public class AchievementShortcutSignal : Signal<string>
    {
    }

    public class ShowMainQuestExtensionSignal : Signal<ShowPopupNotifyParameter>
    {
    }

    public class ShowDialogPopupSignal : Signal<DialogInfos>
    {
    }

    public class ShowMainQuestNotiPopupSignal : Signal<ShowPopupNotifyParameter>
    {
    }

    public class ShowCompleteMainQuestNotiPopupSignal : Signal<ShowPopupNotifyParameter>
    {
    }

    public class ShowRankingPopupSignal : Signal<ShowRankingPopupParameters>
    {
    }

    public class ShowRankingRulePopupSignal : Signal
    {
    }

    public class ShowRankingSelectTitlePopupSignal : Signal
    {
    }

    /// <summary>
    /// Payload type rot.main.telvodexager.RankingBoardItemData is used exactly as named.
    /// </summary>
    public class ShowRankingTapAddFriendPopupSignal : Signal<rot.main.telvodexager.RankingBoardItemData>
    {
    }

    public class ShowRankingWorshipReceivePopupSignal : Signal<ShowPopupNotifyParameter>
    {

    }

    /// <summary>
    /// Carries a RankingTabType value, the same enum that ShowRankingPopupParameters stores.
    /// </summary>
    public class ChangeRankingTabSignal : Signal<rot.main.telvodexager.RankingTabType>
    {

    }

    public class RefreshRankingSignal : Signal
    {
        
    }
    /// <summary>
    /// Payload of ShowRankingPopupSignal; boardType is public and can be reassigned after
    /// construction.
    /// </summary>
    public class ShowRankingPopupParameters
    {
        public rot.main.telvodexager.RankingTabType boardType;

        /// <summary>
        /// Without an argument the board type is RankingTabType.FORTUNE, so new
        /// ShowRankingPopupParameters() always selects that tab.
        /// </summary>
        public ShowRankingPopupParameters()
        {
            boardType = rot.main.telvodexager.RankingTabType.FORTUNE;
        }

        /// <summary>
        /// Stores the given tab unchanged; no value is rejected.
        /// </summary>
        public ShowRankingPopupParameters(rot.main.telvodexager.RankingTabType type)
        {
            boardType = type;
        }
    }
}
