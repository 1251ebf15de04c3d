/*
 * Declares the application's typed event channels as StrangeIoC signal subclasses, plus two small
 * payload classes. Each class fixes the argument list of its Dispatch call and of the listeners
 * added to it, so dispatchers and listeners must agree on types and order at compile time. Classes
 * before the namespace block are in the global namespace; those inside belong to rot.main.signals.
 * Many global ones carry a single ISFSObject from the SmartFoxServer client library. Because a
 * signal is identified by its class, two classes with identical type arguments remain separate
 * channels.
 */
using UnityEngine;
using System;
using rot.main.sort;
using rot.main.login;
using rot.net.model;
using rot.main.views.collect;
using rot.net;
using rot.net.model.send;
using rot.net.model.receive;
using Sfs2X.Entities.Data;

/// <summary>
/// Listeners receive one UserSyncGoldParameter per dispatch and read whatever they need from that
/// object, since no other arguments are passed.
/// </summary>
public class UserSyncGoldSignal : strange.extensions.signal.impl.Signal<UserSyncGoldParameter>{}
/// <summary>
/// Same shape as the gold signal above but a distinct type, so a dispatch of one never calls
/// listeners added to the other.
/// </summary>
public class UserSyncGemSignal : strange.extensions.signal.impl.Signal<UserSyncGemParameter>{}
/// <summary>
/// Carries an UnlockNextFloorParameter; the save-floor signal on the next line uses its own
/// parameter type, so the two cannot be swapped.
/// </summary>
public class UnlockNextFloorSignal : strange.extensions.signal.impl.Signal<UnlockNextFloorParameter>{}
public class SavePlayFloorSignal : strange.extensions.signal.impl.Signal<SavePlayFloorParameter>{}
/// <summary>
/// No type argument: Dispatch takes nothing, so handlers must get any state they need from
/// somewhere other than the signal.
/// </summary>
public class ReLoginSignal : strange.extensions.signal.impl.Signal{}
public class LogoutSignal : strange.extensions.signal.impl.Signal{}
public class FinishDownloadConfigSignal : strange.extensions.signal.impl.Signal{}
public class LoginRequirementCompleteSignal : strange.extensions.signal.impl.Signal{}
/// <summary>
/// Passes one int to listeners; nothing in the declaration names what the int holds, so the
/// dispatcher and listeners must agree on it.
/// </summary>
public class UserSetExpSignal : strange.extensions.signal.impl.Signal<int>{}
/// <summary>
/// Same int payload as UserSetExpSignal above, kept as a separate class so a listener can subscribe
/// to one without receiving the other.
/// </summary>
public class UserLevelUpSignal : strange.extensions.signal.impl.Signal<int>{}
/// <summary>
/// Argumentless like the login and logout signals above; a dispatch only tells listeners that the
/// event happened.
/// </summary>
public class ResetGameStaticDataSignal : strange.extensions.signal.impl.Signal { }
public class StartSignal : strange.extensions.signal.impl.Signal{}
/// <summary>
/// From here through OnNotifyUpdateRankingSignal each signal carries only an ISFSObject, and
/// listeners must read fields out of that object themselves.
/// </summary>
public class OnReceiveChangeRankingTitleSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnWorshipSuccessfullySignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnNotifyTopPlayerOnlineSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnNotifyWorshipRewardSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnNotifyUpdateRankingSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
/// <summary>
/// A single bool per dispatch; listeners get a value copy, so changing it has no effect on the
/// dispatcher.
/// </summary>
public class OnConnectionSignal : strange.extensions.signal.impl.Signal<bool> { }
/// <summary>
/// Two arguments in fixed order, the Sfs2X User first and then an ISFSObject; listener parameters
/// must follow the same order.
/// </summary>
public class OnLoginSignal : strange.extensions.signal.impl.Signal<Sfs2X.Entities.User, ISFSObject> { }
/// <summary>
/// Pairs a User with a non-generic ArrayList, so listeners must cast each element themselves to use
/// it.
/// </summary>
public class OnUserUpdateVariablesSignal : strange.extensions.signal.impl.Signal<Sfs2X.Entities.User, System.Collections.ArrayList> { }
/// <summary>
/// Carries an Sfs2X Room reference, so listeners see the same object the dispatcher holds.
/// </summary>
public class OnRoomJoinSignal : strange.extensions.signal.impl.Signal<Sfs2X.Entities.Room> { }
/// <summary>
/// Room then User; the exit signal on the next line has the same shape but is a separate channel.
/// </summary>
public class OnUserEnterRoomSignal : strange.extensions.signal.impl.Signal<Sfs2X.Entities.Room, Sfs2X.Entities.User> { }
public class OnUserExitRoomSignal : strange.extensions.signal.impl.Signal<Sfs2X.Entities.Room, Sfs2X.Entities.User> { }
/// <summary>
/// Four type arguments, string, int, ISFSObject and long, the most of any signal here; listeners
/// must declare all four parameters in this order even if they use only some.
/// </summary>
public class OnExtensionResponseSignal : strange.extensions.signal.impl.Signal<string, int, ISFSObject, long> { }
public class OnScenarioBattleStartSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnScenarioBattleEndSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnScenarioReviveSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
/// <summary>
/// Carries one ISFSObject, like its neighbours; the name is used as it stands.
/// </summary>
public class ReceiveSyvotoSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnUsingRaidTicketReceivedSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnUseMultipleRaidTicketSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnReadMessageSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnReadUserDetailInfoSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnReceiveFriendRequestSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnReadHeroBookSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
/// <summary>
/// Same SendHeroAddObject payload as QuickHeroAddToTeamSignal inside the namespace, but as separate
/// types a dispatch on one never reaches the other's listeners.
/// </summary>
public class SendHeroAddSignal : strange.extensions.signal.impl.Signal<SendHeroAddObject> { }
/// <summary>
/// Shares its payload type with QuickHeroDismissSignal further down; the two remain separate
/// channels.
/// </summary>
public class SendHeroDismissSignal : strange.extensions.signal.impl.Signal<SendHeroDismissObject> { }
/// <summary>
/// Shares SendHeroSwitchObject with QuickHeroSwitchSIgnal inside the namespace, again as a distinct
/// channel.
/// </summary>
public class SendHeroSwitchSignal : strange.extensions.signal.impl.Signal<SendHeroSwitchObject> { }
/// <summary>
/// An int array then an int; the array is passed by reference, so a listener that changes its
/// elements changes the dispatcher's array too.
/// </summary>
public class SendHeroUpdateTeamSignal : strange.extensions.signal.impl.Signal<int[], int> { }
/// <summary>
/// Carries one string; the value's meaning is fixed only by whoever dispatches it.
/// </summary>
public class SendDownloadConfigRequestSignal : strange.extensions.signal.impl.Signal<string> { }
/// <summary>
/// The same SendScenarioBattleStartObject type travels on SendScenarioEliteStartRequestSignal
/// inside the namespace; listeners must subscribe to the class they need.
/// </summary>
public class SendScenarioBattleStartSignal : strange.extensions.signal.impl.Signal<SendScenarioBattleStartObject> { }
/// <summary>
/// Passes a Purpose value; ChangeTeamTabSignal and others inside the namespace use the same type on
/// their own channels.
/// </summary>
public class SendTeamSelectSignal : strange.extensions.signal.impl.Signal<Purpose> { }
/// <summary>
/// Carries a SendTowerStart object; FinishTowerBattleSignal inside the namespace carries the
/// matching SendTowerEnd type.
/// </summary>
public class SendTowerStartSignal : strange.extensions.signal.impl.Signal<SendTowerStart> { }
/// <summary>
/// Argumentless, as is the room-list signal below it.
/// </summary>
public class SendGetSwitchMatesSignal : strange.extensions.signal.impl.Signal { }
public class SendRoomListSignal : strange.extensions.signal.impl.Signal { }
/// <summary>
/// Carries a PromptData array, the same element type used by ShowUserDataSelectionPopupSignal and
/// by the callback of SendCheckSocialDataSignal.
/// </summary>
public class OnReadSimplifiedUserDataOutgameSignal : strange.extensions.signal.impl.Signal<PromptData[]> { }
/// <summary>
/// An int followed by a string, in that order for every listener.
/// </summary>
public class OnLoginErrorSignal : strange.extensions.signal.impl.Signal<int, string> { }
/// <summary>
/// One ISFSObject per dispatch, like the ranking and worship signals above.
/// </summary>
public class OnBindSocialAccountSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
/// <summary>
/// An int paired with an EventDelegate; ValidateDungeonEnterCountSignal and
/// ShowHeroRankUpInfoPopupSignal inside the namespace share this exact shape.
/// </summary>
public class AddCombineMaterialSignal : strange.extensions.signal.impl.Signal<int, EventDelegate> { }
/// <summary>
/// From here through OnEndSecondArenaBattleSignal each signal carries a single ISFSObject, so the
/// shape alone does not tell them apart.
/// </summary>
public class OnScrollSummoningSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnPublicMessageSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnAchievementUpdateMetricSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnAchievementClaimSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnOpenCrusadeTreasureSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnNotifyNewCrusadeNodesSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnStartCrusadeSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnEndCrusadeSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnUpdateQuestMetricSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnScenarioClearEventClaimRewardSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnNotifyScenarioClearDataSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
/// <summary>
/// These guild signals differ only by class name; a listener added to the wrong one still compiles
/// but is never called by the intended dispatch.
/// </summary>
public class OnNotifyNewGuildJoiningRequestSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnNotifyGuildJoiningRequestSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnNotifyNewlyJoinedGuildMemberSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnNotifyLeftGuildMemberSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnNotifyNewlyEditedGuildInfoSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnNotifyKickedGuildMemberSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnNotifyDisbandedGuildSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnWriteGuildNoticeSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnNotifyNewGuildNoticeSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnPromoteGuildMemberSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnNotifyGuildMemberPromotionSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnNotifyNewlyDonatedGuildCoinSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnNotifyGuildLeveledUpSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnNotifyGuildCheckInSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnNotifyHeroAvailableForHireSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnNotifyNewlyHiredHeroSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnNotifyNewlyResetScenarioGuildWorldSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
/// <summary>
/// Another ISFSObject-only signal; any listener must pull the season data out of the object itself.
/// </summary>
public class OnNotifySecondArenaNewSeasonStartedSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnNotifyNewRankSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnReadNewSeasonRankDownGradeNotificationSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnRandomCouponSamplingSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnReadSimplifiedUserDataIngameSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnNotifyFreeKeySignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnClaimCheckInGiftSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnClaimNewbieGiftSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnBuyItemSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnSecretShopAppearSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
/// <summary>
/// Carries a single ISFSObject; its listeners parse the leaderboard content themselves.
/// </summary>
public class OnReceiveRankingLeaderboardSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnSendCloverSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnRoomListSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnJoinRoomSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnDownloadConfigReceivedSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnSlotMachineDoSpinSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnSlotMachineResetOngoingSessionSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnClaimGemAccumulationEventRewardSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnCancelGuildJoiningSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnEditGuildInfoSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnCheckInGuildSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnCallHeroBackSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnExchangeReleaseNewHeroesRewardsSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnSecondVipDailyCheckInSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnTwoOfAKindFlipCardSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnClaimFreeKeySignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
/// <summary>
/// The pvp response signals from here to OnPvpEnhanceFormationSignal each carry one ISFSObject and
/// are separate channels despite identical shapes.
/// </summary>
public class OnPvpFindOpponentsSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnPvpStartSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnPvpEndSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnPvpUpdateRankSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnPvpEnhanceFormationSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnChangeFormationSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnCombineHeroReceivedSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnHeroAddSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnHeroSwitchSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnHeroDismissSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnGetSwitchMatesSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnHeroEquipItemSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnHeroUnequipItemReceivedSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnEquipmentSellSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnSellHeroReceivedSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
/// <summary>
/// Still an ISFSObject-only signal; nothing here maps the object to a typed model.
/// </summary>
public class OnTowerAcquireHeroSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnRemoveSocketGemFromEquipmentSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnLockHeroSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnUnlockHeroSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnMiningReadDefenseRecordSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnCheckOutSecondArenaLeaderBoardSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnStartSecondArenaBattleSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
/// <summary>
/// Last of the ISFSObject-only run before the typed request signals that follow.
/// </summary>
public class OnEndSecondArenaBattleSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
/// <summary>
/// A bool, a string and an int; SendTowerEndSignal inside the namespace uses the same three types
/// in the same order.
/// </summary>
public class SendPvpEndSignal : strange.extensions.signal.impl.Signal<bool, string, int> { }
public class OnEquipmentEnhanceSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnTowerStartSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
public class OnTowerEndSignal : strange.extensions.signal.impl.Signal<ISFSObject> { }
/// <summary>
/// Carries one string; the next signal switches to a single int.
/// </summary>
public class SendChangeDisplayNameSignal : strange.extensions.signal.impl.Signal<string> { }
public class SendClaimGemAccumulationEventRewardSignal : strange.extensions.signal.impl.Signal<int> { }
/// <summary>
/// Carries a string, unlike SendCheckInGuildSignal on the next line, which takes a SendCheckInGuild
/// object.
/// </summary>
public class SendCancelGuildJoiningSignal : strange.extensions.signal.impl.Signal<string> { }
public class SendCheckInGuildSignal : strange.extensions.signal.impl.Signal<SendCheckInGuild> { }
/// <summary>
/// Last global declaration; everything after this sits in rot.main.signals and needs that namespace
/// from outside it.
/// </summary>
public class SendCallHeroBackSignal : strange.extensions.signal.impl.Signal<string> { }
namespace rot.main.signals
{
	/// <summary>
	/// First type in rot.main.signals; code outside this namespace needs a using directive or the
	/// full name to reach it. It takes no arguments.
	/// </summary>
	public class ShowVIPGiftPopupSignal : strange.extensions.signal.impl.Signal{}
	/// <summary>
	/// Carries a ShowPopupNotifyParameter, the payload type also used by several other popup
	/// signals further down.
	/// </summary>
	public class ShowVipPromotionGiftPopupSignal : strange.extensions.signal.impl.Signal<ShowPopupNotifyParameter>{}
	public class ShowVIPGiftRulePopupSignal : strange.extensions.signal.impl.Signal{}
	/// <summary>
	/// Argumentless; listeners learn only that the event occurred.
	/// </summary>
	public class OnSecondVipClaimDailySuccessSignal : strange.extensions.signal.impl.Signal{}
	public class ShowNewEliteDungeonUnlockNotiSignal : strange.extensions.signal.impl.Signal<ShowPopupNotifyParameter>{}
	public class ShowStoryLineRewardNotyfiSignal : strange.extensions.signal.impl.Signal<ShowPopupNotifyParameter>{}
	public class ShowFirstMainQuestPopupNotifySignal : strange.extensions.signal.impl.Signal<ShowPopupNotifyParameter>{}
	/// <summary>
	/// The show and hide mask signals both take no arguments and are separate channels.
	/// </summary>
	public class ShowTeamModifyMaskPopupSignal : strange.extensions.signal.impl.Signal{}
	public class HideTeamMofifyMaskPopupSignal : strange.extensions.signal.impl.Signal{}
	/// <summary>
	/// A single int per dispatch; its meaning is fixed only by the dispatcher.
	/// </summary>
	public class NotifyServerMaintenanceSignal : strange.extensions.signal.impl.Signal<int>{}
	/// <summary>
	/// Carries one string that listeners can show or act on.
	/// </summary>
	public class ShowServerNotifyPopupSignal : strange.extensions.signal.impl.Signal<string>{}
	/// <summary>
	/// Passes a GameObject reference, so listeners work on the same scene object the dispatcher
	/// holds, not a copy.
	/// </summary>
	public class InstantiateChatPreviewSignal : strange.extensions.signal.impl.Signal<GameObject>{}
	public class FinishLoadSelectHeroSceneSignal : strange.extensions.signal.impl.Signal{}
	public class FinishLoadSceneVisitSignal : strange.extensions.signal.impl.Signal{}
	public class FinishLoadWorldMapSignal : strange.extensions.signal.impl.Signal{}
	/// <summary>
	/// Carries one string.
	/// </summary>
	public class OpenWorldmapByLoadingSignal : strange.extensions.signal.impl.Signal<string>{}
	public class FinishLoadSceneWithAllRequirementSignal : strange.extensions.signal.impl.Signal{}
	/// <summary>
	/// Both this signal and the next carry a Purpose value but are separate types, so dispatching
	/// one does not notify listeners of the other.
	/// </summary>
	public class ChangeTeamTabSignal : strange.extensions.signal.impl.Signal<Purpose>{}
	public class OnChangeTeamTabSignal : strange.extensions.signal.impl.Signal<Purpose>{}
	public class OnUpdateSwitchMateSignal : strange.extensions.signal.impl.Signal{}
	public class HideChatPreviewSignal : strange.extensions.signal.impl.Signal{}
	/// <summary>
	/// Carries a ValidateInventorySlotParameter object that listeners read.
	/// </summary>
	public class ValidateInventorySlotSignal : strange.extensions.signal.impl.Signal<ValidateInventorySlotParameter>{}
	public class ShowNextWaveSignal : strange.extensions.signal.impl.Signal{}
	public class HideNextWaveSignal : strange.extensions.signal.impl.Signal{}
	/// <summary>
	/// A single bool argument.
	/// </summary>
	public class ShowMysticChestSignal : strange.extensions.signal.impl.Signal<bool>{}
	public class UpdateDefensePointUISignal : strange.extensions.signal.impl.Signal{}
	public class ShowElementCounterPopupSignal : strange.extensions.signal.impl.Signal{}
	/// <summary>
	/// Carries a CombineScrollCollectData; the confirm and sell-scroll popup signals below take the
	/// same type on their own channels.
	/// </summary>
	public class ShowScrollSummonInfoPopupSignal : strange.extensions.signal.impl.Signal<CombineScrollCollectData>{}
	public class ShowTooltipAtPositionSignal : strange.extensions.signal.impl.Signal<ShowTooltipAtPositionParameter>{}
	public class ShowScrollSummonConfirmPopupSignal : strange.extensions.signal.impl.Signal<CombineScrollCollectData>{}
	/// <summary>
	/// Passes a MapDifficulty value.
	/// </summary>
	public class ChangeScenarioMapDifficultySignal : strange.extensions.signal.impl.Signal< MapDifficulty >{}
	/// <summary>
	/// An int per dispatch.
	/// </summary>
	public class ChangeWorldmapRegionSignal : strange.extensions.signal.impl.Signal< int >{}
	public class OnResetEnterDungeonSignal : strange.extensions.signal.impl.Signal{}
	public class UpdateWorldMapDifficultySignal : strange.extensions.signal.impl.Signal{}
	/// <summary>
	/// An int then an EventDelegate, the same shape as AddCombineMaterialSignal in the global
	/// block.
	/// </summary>
	public class ValidateDungeonEnterCountSignal : strange.extensions.signal.impl.Signal<int, EventDelegate>{}
	/// <summary>
	/// Carries a CollectType; StartMultiSellSignal further down takes the same type.
	/// </summary>
	public class ShowSellItemMaskPopupSignal : strange.extensions.signal.impl.Signal< CollectType >{}
	public class HideKeyRecoveryInfoPopupSignal : strange.extensions.signal.impl.Signal{}
	/// <summary>
	/// Only an EventDelegate is passed to listeners.
	/// </summary>
	public class InitAtlasDynamicSignal : strange.extensions.signal.impl.Signal< EventDelegate >{}
	public class ShowInventoryCardTooltipSignal : strange.extensions.signal.impl.Signal<ShowInventoryCardTooltipParameter>{}
	public class OnHeroDismissAllSuccessSignal : strange.extensions.signal.impl.Signal{}
	public class ShowHeroRankUpInfoPopupSignal : strange.extensions.signal.impl.Signal<int, EventDelegate>{}
	public class ReshowHeroPreviewInBookSignal : strange.extensions.signal.impl.Signal{}
	public class ShowScrollDescriptionPopupSignal : strange.extensions.signal.impl.Signal<int>{}
	/// <summary>
	/// Carries a HeroCollectData object; ShowHeroTranscendPopupSignal uses the same type.
	/// </summary>
	public class ShowHeroDisassemblePopupSignal : strange.extensions.signal.impl.Signal<HeroCollectData>{}
	public class ShowHeroEquipmentUsingPopupSignal : strange.extensions.signal.impl.Signal<ShowHeroEquipmentUsingParameter>{}
	public class ShowHeroDisassembleSuccessPopupSignal : strange.extensions.signal.impl.Signal<HeroDisassembleSuccessParameter>{}
	public class HideStarChestRewardPopupSignal : strange.extensions.signal.impl.Signal{}
	public class ReShowCaveTeamFormationPopupSignal : strange.extensions.signal.impl.Signal{}
	public class OnChangeLaguageSettingSignal : strange.extensions.signal.impl.Signal{}
	public class OnRefreshLanguageSettingUISignal : strange.extensions.signal.impl.Signal{}
	public class InitFontSignal : strange.extensions.signal.impl.Signal{}
	public class ValidateArenaTeamSignal : strange.extensions.signal.impl.Signal{}
	/// <summary>
	/// Two references in fixed order, an AbstractInventoryView and then a GameObject.
	/// </summary>
	public class InstantiateInventorySortingPanelSignal : strange.extensions.signal.impl.Signal<AbstractInventoryView, GameObject>{}
	/// <summary>
	/// Passes a GroupComparer object to listeners.
	/// </summary>
	public class ChangeInventorySortingTabsignal : strange.extensions.signal.impl.Signal<GroupComparer>{}
	/// <summary>
	/// A SellSource then a GameObject, in that order.
	/// </summary>
	public class InstantiateInventorySellPanelSignal : strange.extensions.signal.impl.Signal<SellSource, GameObject>{}
	public class ReSortInventorySignal : strange.extensions.signal.impl.Signal{}
	/// <summary>
	/// Carries one SortInventoryCustomParameter; the class name is used as it stands.
	/// </summary>
	public class SorInventoryWithCustomRule : strange.extensions.signal.impl.Signal<SortInventoryCustomParameter>{}
	public class ShowSellScrollPopupSignal : strange.extensions.signal.impl.Signal<CombineScrollCollectData>{}
	public class OnSellScrollSuccessSignal : strange.extensions.signal.impl.Signal<int>{}
	/// <summary>
	/// Passes an ItemInfo array by reference, so edits by a listener are visible to the dispatcher.
	/// </summary>
	public class FakeChestShopBuySignal : strange.extensions.signal.impl.Signal<ItemInfo[]>{}
	/// <summary>
	/// An ItemInfo then a Reasons value.
	/// </summary>
	public class AddItemInfoToInventorySignal : strange.extensions.signal.impl.Signal<ItemInfo, Reasons>{}
	/// <summary>
	/// Takes the GameObject first and the SetupBoughtPanelParameter second.
	/// </summary>
	public class InstantiateBoughtPanelSignal : strange.extensions.signal.impl.Signal<GameObject, SetupBoughtPanelParameter>{}
	public class ResetInventorySavePointSignal : strange.extensions.signal.impl.Signal{}
	/// <summary>
	/// Only an EventDelegate is passed.
	/// </summary>
	public class ValidateEnterArenaKeySignal : strange.extensions.signal.impl.Signal<EventDelegate>{}
	public class UpdateArenaDataSignal : strange.extensions.signal.impl.Signal{}
	public class ShowChoosePlatformPopupSignal : strange.extensions.signal.impl.Signal{}
	public class HideChoosePlatformPopupSignal : strange.extensions.signal.impl.Signal{}
	public class SendTapToPlaySignal : strange.extensions.signal.impl.Signal{}
	public class LoginCompletedSignal : strange.extensions.signal.impl.Signal{}
	/// <summary>
	/// Carries a LoginType value.
	/// </summary>
	public class ShowUserBindingPopupSignal : strange.extensions.signal.impl.Signal<LoginType>{}
	/// <summary>
	/// Carries a PromptData array, the same type as the global
	/// OnReadSimplifiedUserDataOutgameSignal but on its own channel.
	/// </summary>
	public class ShowUserDataSelectionPopupSignal : strange.extensions.signal.impl.Signal<PromptData[]>{}
	public class ShowSelectSocialWarningPopupSignal : strange.extensions.signal.impl.Signal<ShowSelectSocialDataWarningPopupParameter>{}
	/// <summary>
	/// Passes an ErrorPopupParameter object.
	/// </summary>
	public class SaveConnectionLostParameterSignal : strange.extensions.signal.impl.Signal<ErrorPopupParameter>{}
	public class ShowSwitchChannelSignal : strange.extensions.signal.impl.Signal{}
	public class ShowTowerBriefingPopupSignal : strange.extensions.signal.impl.Signal{}
	public class HideReceiveGiftPopupSignal : strange.extensions.signal.impl.Signal{}
	/// <summary>
	/// Carries two delegates, an Action and an Action&lt;string&gt;; listeners receive them and
	/// decide when to invoke them, passing a string to the second.
	/// </summary>
	public class InitGameConstantConfigSignal : strange.extensions.signal.impl.Signal<Action, Action<string>>{}
	/// <summary>
	/// Argumentless; the name is used as it stands.
	/// </summary>
	public class FinishSetupMainContext : strange.extensions.signal.impl.Signal{}
	public class OnBindingSuccessSignal : strange.extensions.signal.impl.Signal{}
	public class ShowRewardReceiveNotifyPopupSignal : strange.extensions.signal.impl.Signal< ShowPopupNotifyParameter >{}
	/// <summary>
	/// Carries a CheckCLoverReachLimitParameter; the type name is used as it stands.
	/// </summary>
	public class CheckCloverReachLimitSignal : strange.extensions.signal.impl.Signal< CheckCLoverReachLimitParameter >{}
	public class OpenUrlDownloadAppSignal : strange.extensions.signal.impl.Signal{}
	/// <summary>
	/// Passes a RewardSendToMailParameter object.
	/// </summary>
	public class ShowRewardSendToMailPopupSignal : strange.extensions.signal.impl.Signal< RewardSendToMailParameter >{}
	public class ShowWebEventPopupSignal : strange.extensions.signal.impl.Signal{}
	public class ShowFreeGemRewardPopupSignal : strange.extensions.signal.impl.Signal< ShowPopupNotifyParameter >{}
	public class ShowStartGameContainerSignal : strange.extensions.signal.impl.Signal{}
	public class ShowTermOfServiceContainerSignal : strange.extensions.signal.impl.Signal{}
	/// <summary>
	/// Carries one Action delegate that listeners may invoke.
	/// </summary>
	public class ShowTermOfServicePopupSignal : strange.extensions.signal.impl.Signal< Action >{}
	/// <summary>
	/// Passes one int.
	/// </summary>
	public class ClientSwitchThemeSignal : strange.extensions.signal.impl.Signal< int >{}
	/// <summary>
	/// Carries a HeroInfoTabType value.
	/// </summary>
	public class ChangeHeroInfoTabSignal : strange.extensions.signal.impl.Signal<HeroInfoTabType>{}
	public class ShowHeroTranscendPopupSignal : strange.extensions.signal.impl.Signal<HeroCollectData>{}
	/// <summary>
	/// Add and set-main-material signals pass an int, while the remove signal between them passes
	/// nothing.
	/// </summary>
	public class AddTranscendMaterialSignal : strange.extensions.signal.impl.Signal<int>{}
	public class RemoveTranscendMaterialSignal : strange.extensions.signal.impl.Signal{}
	public class SetHeroTranscendMainMaterialSignal : strange.extensions.signal.impl.Signal<int>{}
	/// <summary>
	/// Carries a ClientSendHeroTranscendParameter object.
	/// </summary>
	public class ClientSendHeroTranscendSignal : strange.extensions.signal.impl.Signal<ClientSendHeroTranscendParameter>{}
	public class UpdateTranscendMaterialViewSignal : strange.extensions.signal.impl.Signal{}
   	/// <summary>
   	/// Passes a TranscendSkillLevelUpData to listeners.
   	/// </summary>
   	public class ClientOnTranscendHeroSignal : strange.extensions.signal.impl.Signal< TranscendSkillLevelUpData >{}
	public class ShowHeroTranscendSuccessPopupSignal : strange.extensions.signal.impl.Signal<ShowHeroTranscendSuccessParameter>{}
	public class ShowHeroTranscendHelpPopupSignal : strange.extensions.signal.impl.Signal{}
	/// <summary>
	/// Carries a SKillBaseInfoType value; the type name is used as it stands.
	/// </summary>
	public class OnSelectSkillInfoSignal : strange.extensions.signal.impl.Signal< SKillBaseInfoType>{}
	/// <summary>
	/// Passes a TrackIapWithAppsflyerParameter object.
	/// </summary>
	public class SendTrackIapWithAppsflyerSignal : strange.extensions.signal.impl.Signal<TrackIapWithAppsflyerParameter>{}
	public class ShowHeroClassInfoPopupSignal : strange.extensions.signal.impl.Signal { }
	public class CancelEquipEquipmentSignal : strange.extensions.signal.impl.Signal { }
	/// <summary>
	/// Its payload is the SendTutorialMetricParameter class declared below in this file.
	/// </summary>
	public class SendTutorialMetricSignal : strange.extensions.signal.impl.Signal<SendTutorialMetricParameter>{}
	/// <summary>
	/// Carries a TeamData object.
	/// </summary>
	public class ShowSkillPriorityPopupSignal : strange.extensions.signal.impl.Signal<TeamData> { }
	/// <summary>
	/// A single bool argument.
	/// </summary>
	public class ChangeUIToChangeSkilPrioritySignal : strange.extensions.signal.impl.Signal<bool> { }
	public class CheckCacheOrDownloadConfigSignal : strange.extensions.signal.impl.Signal { }
	public class LoadCacheConfigSignal : strange.extensions.signal.impl.Signal { }
	/// <summary>
	/// Passes a CountdownConfirmParameter object.
	/// </summary>
	public class ShowCountdownConfirmPopupSignal : strange.extensions.signal.impl.Signal< CountdownConfirmParameter >{}
	/// <summary>
	/// The auto-repeat and auto-play signals from here through AutoStartDungeonSignal take no
	/// arguments.
	/// </summary>
	public class StartAutoRepeatSignal : strange.extensions.signal.impl.Signal { }
	public class StopAutoRepeatSignal : strange.extensions.signal.impl.Signal { }
	public class CheckAndStartScenarioSignal : strange.extensions.signal.impl.Signal { }
	public class AutoClickReplaySignal : strange.extensions.signal.impl.Signal { }
	public class AutoStartDungeonSignal : strange.extensions.signal.impl.Signal { }
	/// <summary>
	/// Carries an EventDelegate; the hide signal on the next line takes nothing.
	/// </summary>
	public class ShowPrepareAutoPlayPopupSignal : strange.extensions.signal.impl.Signal<EventDelegate>{}
	public class HidePrepareAutoPlayPopupSignalSignal : strange.extensions.signal.impl.Signal{}
	
	/// <summary>
	/// Payload for OnEnhanceResponseSignal; its only constructor takes the bool, so every instance
	/// is built with an explicit value.
	/// </summary>
	public class OnEnhanceResponseParameters{
		/// <summary>
		/// Public and writable, so listeners that share one instance see each other's changes.
		/// </summary>
		public bool success;

		public OnEnhanceResponseParameters(bool success){
			this.success = success;
		}
	}
	/// <summary>
	/// Payload for SendTutorialMetricSignal; because it declares a constructor, C# supplies no
	/// parameterless one, so all three values must be given.
	/// </summary>
	public class SendTutorialMetricParameter{
		public string tutGroupName;
		public string tutStep;
		public bool isStart;
		/// <summary>
		/// The arguments go in the order group name, step, then the start flag.
		/// </summary>
		public SendTutorialMetricParameter(string tutGroupName, string tutStep, bool isStart){
			this.tutGroupName = tutGroupName;
			this.tutStep = tutStep;
			this.isStart = isStart;
		}
	}
	/// <summary>
	/// Carries one string.
	/// </summary>
	public class OnConnectionLostSignal : strange.extensions.signal.impl.Signal<string> { }
	/// <summary>
	/// Uses the fully qualified rot.net.UserData type as its payload.
	/// </summary>
	public class FinishGetUserDataSignal : strange.extensions.signal.impl.Signal<rot.net.UserData> { }
	public class FinishLoadSceneMainSinal : strange.extensions.signal.impl.Signal { }
	/// <summary>
	/// Carries a SendUsingRaidTicketObject; the next line takes the separate multiple-ticket object
	/// type.
	/// </summary>
	public class SendUsingRaidTicketRequestSignal : strange.extensions.signal.impl.Signal<SendUsingRaidTicketObject> { }
	public class SendUseMultipleRaidTicketSignal : strange.extensions.signal.impl.Signal<SendUsingMultipleRaidTicketObject> { }
	/// <summary>
	/// Shares SendScenarioBattleStartObject with the global SendScenarioBattleStartSignal, as a
	/// separate channel.
	/// </summary>
	public class SendScenarioEliteStartRequestSignal : strange.extensions.signal.impl.Signal<SendScenarioBattleStartObject> { }
	public class SendScenarioBattleEndSignal : strange.extensions.signal.impl.Signal<SendScenarioBattleEndObject> { }
	/// <summary>
	/// This signal and the next each carry one string.
	/// </summary>
	public class SendScenarioReviveSignal : strange.extensions.signal.impl.Signal<string> { }
	public class SendPvpStartSignal : strange.extensions.signal.impl.Signal<string> { }
	public class SendStartSecondArenaBattleSignal : strange.extensions.signal.impl.Signal { }
	/// <summary>
	/// Passes a SeasonId value.
	/// </summary>
	public class SendCheckOutSecondArenaLeaderBoardSignal : strange.extensions.signal.impl.Signal<SeasonId> { }
	/// <summary>
	/// Passes an int array by reference.
	/// </summary>
	public class SendEquipmentSellSignal : strange.extensions.signal.impl.Signal<int[]> { }
	/// <summary>
	/// Carries a RecPvpEnd; the next line takes RecSecondArenaEnd.
	/// </summary>
	public class SetupPvPResultSignal : strange.extensions.signal.impl.Signal<RecPvpEnd> { }
	public class SetupSecondArenaResultSignal : strange.extensions.signal.impl.Signal<RecSecondArenaEnd> { }
	/// <summary>
	/// A single bool argument.
	/// </summary>
	public class RefreshCrusadeMapSignal : strange.extensions.signal.impl.Signal<bool> { }
	/// <summary>
	/// The socket gem signals from here through RemoveSocketGemFusionMaterialSignal carry either an
	/// int array or a single int.
	/// </summary>
	public class UpdateSocketGemFusionMaterialSignal : strange.extensions.signal.impl.Signal<int[]> { }
	public class ShowSocketGemInventoryInfoPopupSignal : strange.extensions.signal.impl.Signal<int> { }
	public class ShowSocketGemFusionPopupSignal : strange.extensions.signal.impl.Signal<int[]> { }
	public class ShowSocketGemFusionSuccessPopupSignal : strange.extensions.signal.impl.Signal<int> { }
	public class ShowSocketGemPlacePopupSignal : strange.extensions.signal.impl.Signal<int> { }
	public class AddSocketGemFusionMaterialSignal : strange.extensions.signal.impl.Signal<int> { }
	public class RemoveSocketGemFusionMaterialSignal : strange.extensions.signal.impl.Signal<int> { }
	/// <summary>
	/// Carries one string.
	/// </summary>
	public class SelectMateSignal : strange.extensions.signal.impl.Signal<string> { }
	/// <summary>
	/// Passes a PublicMessageObject.
	/// </summary>
	public class ShowChatPreviewSignal : strange.extensions.signal.impl.Signal<PublicMessageObject> { }
	public class UpdateChatRoomSignal : strange.extensions.signal.impl.Signal { }
	public class UpdateEnhanceViewSignal : strange.extensions.signal.impl.Signal { }
	/// <summary>
	/// Its payload is the OnEnhanceResponseParameters class declared above.
	/// </summary>
	public class OnEnhanceResponseSignal : strange.extensions.signal.impl.Signal<OnEnhanceResponseParameters> { }
	public class OnChangeEquipmentSelectHeroSignal : strange.extensions.signal.impl.Signal { }
	public class OnChangeTeamFormationIdSuccess : strange.extensions.signal.impl.Signal { }
	public class OnClickInventoryTabSignal : strange.extensions.signal.impl.Signal { }
	public class SaveInventoryScrollPointSignal : strange.extensions.signal.impl.Signal { }
	/// <summary>
	/// Carries an InventoryTabType value.
	/// </summary>
	public class ChangeInventoryTabSignal : strange.extensions.signal.impl.Signal<InventoryTabType> { }
	/// <summary>
	/// Carries a CollectType, the same type as ShowSellItemMaskPopupSignal above.
	/// </summary>
	public class StartMultiSellSignal : strange.extensions.signal.impl.Signal<CollectType> { }
	public class CancelMultiSellSignal : strange.extensions.signal.impl.Signal { }
	/// <summary>
	/// Passes an ArenaTeamType value; the next signal passes nothing.
	/// </summary>
	public class ChangeArenaTeamSelectSignal : strange.extensions.signal.impl.Signal<ArenaTeamType> { }
	public class OnChangeArenaTeamSelectSignal : strange.extensions.signal.impl.Signal { }
	/// <summary>
	/// An int for this signal and the next; QuickMoveToFloorSignal takes an int array instead.
	/// </summary>
	public class ChangeToDFloorSignal : strange.extensions.signal.impl.Signal<int> { }
	public class ChangeToDTowerSignal : strange.extensions.signal.impl.Signal<int> { }
	public class QuickMoveToFloorSignal : strange.extensions.signal.impl.Signal<int[]> { }
	/// <summary>
	/// Carries one string.
	/// </summary>
	public class FinishSaveStartPvpDataSignal : strange.extensions.signal.impl.Signal<string> { }
	/// <summary>
	/// A bool then an int, in that order.
	/// </summary>
	public class DisableCamFollowSignal : strange.extensions.signal.impl.Signal<bool, int> { }
	/// <summary>
	/// A Transform then a string.
	/// </summary>
	public class SetupCamPosOnLeaderSignal : strange.extensions.signal.impl.Signal<Transform, string> { }
	/// <summary>
	/// Passes a GraphicsLevel value.
	/// </summary>
	public class ChangeGraphicsSettingSignal : strange.extensions.signal.impl.Signal<GraphicsLevel> { }
	public class OnReadMessageFailSignal : strange.extensions.signal.impl.Signal<string> { }
	/// <summary>
	/// Names its payload type as rot.net.model.ItemInfo in full.
	/// </summary>
	public class OnRemoveMessageSignal : strange.extensions.signal.impl.Signal<rot.net.model.ItemInfo> { }
	public class MoveToWorldMapRegion : strange.extensions.signal.impl.Signal<int> { }
	/// <summary>
	/// This signal and the next each carry one bool.
	/// </summary>
	public class ActivateAutoSignal : strange.extensions.signal.impl.Signal<bool> { }
	public class ActivateAutoSkillSignal : strange.extensions.signal.impl.Signal<bool> { }
	/// <summary>
	/// This signal and the next each carry one int.
	/// </summary>
	public class AddBossIDSignal : strange.extensions.signal.impl.Signal<int> { }
	public class ConsumeCoinSignal : strange.extensions.signal.impl.Signal<int> { }
	public class ExitBattleSceneSignal : strange.extensions.signal.impl.Signal { }
	public class ShakeCameraSignal : strange.extensions.signal.impl.Signal { }
	/// <summary>
	/// Passes a ClaimTowerRewardParamater object; the name is used as it stands.
	/// </summary>
	public class ClaimTowerRewardSignal : strange.extensions.signal.impl.Signal<ClaimTowerRewardParamater> { }
	/// <summary>
	/// Carries SendTowerEnd, the type matching the global SendTowerStartSignal payload.
	/// </summary>
	public class FinishTowerBattleSignal : strange.extensions.signal.impl.Signal<SendTowerEnd> { }
	public class InitTeamDataSignal : strange.extensions.signal.impl.Signal { }
	public class ResetSelectMateSignal : strange.extensions.signal.impl.Signal { }
	public class ShowCurrentArenaFormationPopupSignal : strange.extensions.signal.impl.Signal { }
	public class CheckCombineRequiredSignal : strange.extensions.signal.impl.Signal<int> { }
	public class FadeSceneSignal : strange.extensions.signal.impl.Signal<bool> { }
	/// <summary>
	/// An int then a float.
	/// </summary>
	public class FinishBattleSignal : strange.extensions.signal.impl.Signal<int, float> { }
	public class FlashScreenSignal : strange.extensions.signal.impl.Signal { }
	public class FocusSkillSignal : strange.extensions.signal.impl.Signal { }
	/// <summary>
	/// Carries a string; the completed signal below takes nothing and the progress signal takes a
	/// float.
	/// </summary>
	public class LoadLevelAssetNameSignal : strange.extensions.signal.impl.Signal<string> { }
	public class LoadLevelCompletedSignal : strange.extensions.signal.impl.Signal { }
	public class LoadLevelUpdateProgressSignal : strange.extensions.signal.impl.Signal<float> { }
	public class OnBattleReadySignal : strange.extensions.signal.impl.Signal { }
	public class SetSystemSleepSignal : strange.extensions.signal.impl.Signal { }
	public class SetNeverSleepSignal : strange.extensions.signal.impl.Signal { }
	public class OnEnhanceProgressDoneSignal : strange.extensions.signal.impl.Signal { }
	/// <summary>
	/// A Purpose then an int.
	/// </summary>
	public class ChangeTeamFormationIdWithouServerSignal : strange.extensions.signal.impl.Signal<Purpose, int> { }
	/// <summary>
	/// The pvp, crusade and dungeon finish signals each carry one bool but are separate channels.
	/// </summary>
	public class FinishPvpBattleSignal : strange.extensions.signal.impl.Signal<bool> { }
	public class FinishCrusadeBattleSignal : strange.extensions.signal.impl.Signal<bool> { }
	public class FinishDungeonBattleSignal : strange.extensions.signal.impl.Signal<bool> { }
	/// <summary>
	/// Carries one int.
	/// </summary>
	public class StopSilentNotiOnButton : strange.extensions.signal.impl.Signal<int> { }
	public class ShowSecretShopAppearNotiSinal : strange.extensions.signal.impl.Signal<ShowPopupNotifyParameter> { }
	/// <summary>
	/// A single bool argument.
	/// </summary>
	public class PauseGameTimeSignal : strange.extensions.signal.impl.Signal<bool> { }
	public class ReviveLeaderSignal : strange.extensions.signal.impl.Signal { }
	public class RefreshPvpGameSpeedSignal : strange.extensions.signal.impl.Signal { }
	public class SetActiveInterfaceViewSignal : strange.extensions.signal.impl.Signal<bool> { }
	public class UITriggerBossEffectSignal : strange.extensions.signal.impl.Signal { }
	public class OnStopReadMessageSignal : strange.extensions.signal.impl.Signal { }
	/// <summary>
	/// Passes an OnTOAKFlipCardSuccessParameters object.
	/// </summary>
	public class OnTOAKFlipCardSuccessSignal : strange.extensions.signal.impl.Signal<OnTOAKFlipCardSuccessParameters> { }
	public class OnReceiveResponseSignal : strange.extensions.signal.impl.Signal { }
	public class RefreshTOAKSignal : strange.extensions.signal.impl.Signal { }
	public class OnRemoveSocketGemSuccessSignal : strange.extensions.signal.impl.Signal { }
	public class WorldMapChangeRegionSignal : strange.extensions.signal.impl.Signal { }
	/// <summary>
	/// Carries a DungeonMode value.
	/// </summary>
	public class ChangeScenarioModeSignal : strange.extensions.signal.impl.Signal<DungeonMode> { }
	/// <summary>
	/// The team edit signals from here through DismissHeroSignal take no arguments.
	/// </summary>
	public class AddHeroToTeamSignal : strange.extensions.signal.impl.Signal { }
	public class SwapHeroInTeamSignal : strange.extensions.signal.impl.Signal { }
	public class CancelAddHeroToTeamSignal : strange.extensions.signal.impl.Signal { }
	public class DismissHeroSignal : strange.extensions.signal.impl.Signal { }
	/// <summary>
	/// Passes an AddItemToInventoryParameters object.
	/// </summary>
	public class AddItemToInventorySignal : strange.extensions.signal.impl.Signal<AddItemToInventoryParameters> { }
	/// <summary>
	/// Passes a GuildBossInitHpParameter object.
	/// </summary>
	public class SetupGuildBossInitHpSignal : strange.extensions.signal.impl.Signal<GuildBossInitHpParameter> { }
	public class ChangeBattleSceneFinishSignal : strange.extensions.signal.impl.Signal { }
	/// <summary>
	/// Carries a Purpose value on its own channel.
	/// </summary>
	public class ChangeDungeonTeamIdSignal : strange.extensions.signal.impl.Signal<Purpose> { }
	public class ChangeEquipmentInventoryStateSignal : strange.extensions.signal.impl.Signal<EquipmentInventoryState> { }
	public class ChangeEquipmentInventoryTabSignal : strange.extensions.signal.impl.Signal<EquipmentType> { }
	/// <summary>
	/// Passes a GameMode value.
	/// </summary>
	public class ChangeGameModeSignal : strange.extensions.signal.impl.Signal<GameMode> { }
	public class ChangeLanguageSettingSignal : strange.extensions.signal.impl.Signal<string> { }
	/// <summary>
	/// A SceneType then a TutorialKey.
	/// </summary>
	public class CheckRewardPopupAndDispatchTutorialSignal : strange.extensions.signal.impl.Signal<SceneType, TutorialKey> { }
	/// <summary>
	/// A single bool argument.
	/// </summary>
	public class DisableAISignal : strange.extensions.signal.impl.Signal<bool> { }
	/// <summary>
	/// Carries a SendDismissAllObject.
	/// </summary>
	public class DissmissAllSignal : strange.extensions.signal.impl.Signal<SendDismissAllObject> { }
	public class EnterTowerArenaSignal : strange.extensions.signal.impl.Signal { }
	public class GoToNodeSignal : strange.extensions.signal.impl.Signal<string> { }
	public class HideBlockInputPopupSignal : strange.extensions.signal.impl.Signal { }
	/// <summary>
	/// A string then an int.
	/// </summary>
	public class InitNetworkConnectionSignal : strange.extensions.signal.impl.Signal<string, int> { }
	public class InitSettingSignal : strange.extensions.signal.impl.Signal { }
	/// <summary>
	/// A UIPanel then a SortingSource.
	/// </summary>
	public class InstantiateTeamFormationSignal : strange.extensions.signal.impl.Signal<UIPanel, SortingSource> { }
	public class InstantiateTeamViewSignal : strange.extensions.signal.impl.Signal<InstantiateTeamViewParameter> { }
	public class LoadDungeonDataSignal : strange.extensions.signal.impl.Signal<int> { }
	public class LoadSceneCrusadeMapSignal : strange.extensions.signal.impl.Signal { }
	public class LoadSceneTeamEditorSignal : strange.extensions.signal.impl.Signal { }
	public class LoadSceneWordMapSignal : strange.extensions.signal.impl.Signal { }
	public class OnEnhanceProgressActivatedSignal : strange.extensions.signal.impl.Signal<bool> { }
	/// <summary>
	/// Carries a SceneType value.
	/// </summary>
	public class OnFinishChangeSceneSignal : strange.extensions.signal.impl.Signal<SceneType> { }
	/// <summary>
	/// Carries one string.
	/// </summary>
	public class OpenLoadingScreenSignal : strange.extensions.signal.impl.Signal<string> { }
	public class PlayVictoryAnimForTeamSignal : strange.extensions.signal.impl.Signal<string> { }
	/// <summary>
	/// Shares its payload type with the global SendHeroAddSignal; the dismiss and switch signals
	/// below mirror their global counterparts in the same way.
	/// </summary>
	public class QuickHeroAddToTeamSignal : strange.extensions.signal.impl.Signal<SendHeroAddObject> { }
	public class QuickHeroDismissSignal : strange.extensions.signal.impl.Signal<SendHeroDismissObject> { }
	public class QuickHeroSwitchSIgnal : strange.extensions.signal.impl.Signal<SendHeroSwitchObject> { }
	public class ReShowMovePartcleLoopOnPathSignal : strange.extensions.signal.impl.Signal { }
	public class ResetEnhanceMaterialSignal : strange.extensions.signal.impl.Signal { }
	/// <summary>
	/// A string then a bool.
	/// </summary>
	public class RetainSequenceByLoadModelSignal : strange.extensions.signal.impl.Signal<string, bool> { }
	/// <summary>
	/// Names its payload type in full from rot.main.telvodexager.
	/// </summary>
	public class SHowArenaUserInfoSignal : strange.extensions.signal.impl.Signal<rot.main.telvodexager.ArenaOpponentData> { }
	public class SelectCombineScrollSignal : strange.extensions.signal.impl.Signal<int> { }
	public class SelectMainEquipmentEnhanceSignal : strange.extensions.signal.impl.Signal<int> { }
	/// <summary>
	/// Names its payload type in full from Barebones.Networking.
	/// </summary>
	public class SendAutoplaySignal : strange.extensions.signal.impl.Signal<Barebones.Networking.SendAutoplay> { }
	public class SendBindSocialAccountSignal : strange.extensions.signal.impl.Signal<SendBindSocialAccount> { }
	public class SendBuyItemSignal : strange.extensions.signal.impl.Signal<SendBuyItem> { }
	public class SendChangeEquipmentSelectHeroSignal : strange.extensions.signal.impl.Signal<int> { }
	public class SendChangeEquipmentSelectedSignal : strange.extensions.signal.impl.Signal<int> { }
	/// <summary>
	/// Passes an EquipmentSlot value.
	/// </summary>
	public class SendChangeEquipmentSlotSelectedSignal : strange.extensions.signal.impl.Signal<EquipmentSlot> { }
	public class SendChangeRankingTitleSignal : strange.extensions.signal.impl.Signal<int> { }
	/// <summary>
	/// Carries a SendChangeFormation object.
	/// </summary>
	public class SendChangeTeamFormationIDSignal : strange.extensions.signal.impl.Signal<SendChangeFormation> { }
	public class SendClaimCheckInGiftSignal : strange.extensions.signal.impl.Signal<int> { }
	public class SendClaimFreeKeySignal : strange.extensions.signal.impl.Signal { }
	public class SendClaimNewbieGiftSignal : strange.extensions.signal.impl.Signal<int> { }
	public class SendClaimQuestRewardSignal : strange.extensions.signal.impl.Signal<int> { }
	public class SendClaimQuestSerialRewardSignal : strange.extensions.signal.impl.Signal<int> { }
	public class SendClaimScenarioStarChestSignal : strange.extensions.signal.impl.Signal<int> { }
	public class SendCloverSignal : strange.extensions.signal.impl.Signal<string> { }
	public class SendEditGuildInfoSignal : strange.extensions.signal.impl.Signal<SendEditGuildInfo> { }
	public class SendEndCrusadeSignal : strange.extensions.signal.impl.Signal<SendEndCrusade> { }
	public class SendStartCrusadeSignal : strange.extensions.signal.impl.Signal<int> { }
	/// <summary>
	/// A string then a bool.
	/// </summary>
	public class SendEndSecondArenaBattleSignal : strange.extensions.signal.impl.Signal<string, bool> { }
	public class SendEquipEquipmentSignal : strange.extensions.signal.impl.Signal { }
	public class SendEquipmentRankUpSignal : strange.extensions.signal.impl.Signal<int> { }
	public class SendEquipmentEnhanceSignal : strange.extensions.signal.impl.Signal<int> { }
	public class SendFriendRequestSignal : strange.extensions.signal.impl.Signal<string> { }
	public class SendHeroUnequipItemRequestSignal : strange.extensions.signal.impl.Signal<SendHeroUnequipItem> { }
	/// <summary>
	/// Passes a string array by reference.
	/// </summary>
	public class SendJoinRoomSignal : strange.extensions.signal.impl.Signal<string[]> { }
	/// <summary>
	/// Typed to the ILoginParameter interface, so any implementing object can be dispatched and
	/// listeners see only interface members unless they cast.
	/// </summary>
	public class SendLoginSignal : strange.extensions.signal.impl.Signal<ILoginParameter> { }
	public class SendMiningReadDefenseRecordSignal : strange.extensions.signal.impl.Signal<int> { }
	public class SendPvpEnhanceFormationSignal : strange.extensions.signal.impl.Signal<int> { }
	public class SendRankingLeaderboardRequestSignal : strange.extensions.signal.impl.Signal { }
	public class SendReadMessageSignal : strange.extensions.signal.impl.Signal<SendReadMessage> { }
	/// <summary>
	/// A string then a ReadUserDetailGoal.
	/// </summary>
	public class SendReadUserDetailWithGoalSignal : strange.extensions.signal.impl.Signal<string, ReadUserDetailGoal> { }
	public class SendRemoveSocketGemFromEquipmentSignal : strange.extensions.signal.impl.Signal<SendRemoveSocketGemFromEquipment> { }
	public class SendScrollSummoningSignal : strange.extensions.signal.impl.Signal<int> { }
	public class SendSecondVipDailyCheckInSignal : strange.extensions.signal.impl.Signal<SendSecondVipDailyCheckIn> { }
	public class SendSlotMachineDoSpinSignal : strange.extensions.signal.impl.Signal { }
	public class SendSlotMachineResetOngoingSessionSignal : strange.extensions.signal.impl.Signal { }
	/// <summary>
	/// Same three types in the same order as the global SendPvpEndSignal, yet a separate channel.
	/// </summary>
	public class SendTowerEndSignal : strange.extensions.signal.impl.Signal<bool, string, int> { }
	public class SendTwoOfAKindFlipCardSignal : strange.extensions.signal.impl.Signal<SendTwoOfAKindFlipCard> { }
	public class SendUpdateQuestMetricSignal : strange.extensions.signal.impl.Signal<SendUpdateQuestMetric> { }
	public class SendWorshipSignal : strange.extensions.signal.impl.Signal<SendWorshipData> { }
	public class SetEquipEquipmentSignal : strange.extensions.signal.impl.Signal<bool> { }
	/// <summary>
	/// Names its payload type in full from rot.main.view.
	/// </summary>
	public class ShowArenaFormationPopupSignal : strange.extensions.signal.impl.Signal<rot.main.view.ArenaOpponentView> { }
	public class ShowArenaLeaderBoardPopupSignal : strange.extensions.signal.impl.Signal { }
	public class ShowArenaPopupSignal : strange.extensions.signal.impl.Signal { }
	public class ShowArenaRecordPopupSignal : strange.extensions.signal.impl.Signal { }
	public class ShowArenaRulePopupSignal : strange.extensions.signal.impl.Signal { }
	/// <summary>
	/// Carries an EventDelegate.
	/// </summary>
	public class ShowBlockInputPopupSignal : strange.extensions.signal.impl.Signal<EventDelegate> { }
	public class ShowEquipmentRankUpConfirmPopupSignal : strange.extensions.signal.impl.Signal { }
	public class ShowFormationEnhanceConfirmPopupSignal : strange.extensions.signal.impl.Signal { }
	public class ShowFormationInfoPopupSignal : strange.extensions.signal.impl.Signal { }
	/// <summary>
	/// A UserData.KeyCode value followed by a Transform.
	/// </summary>
	public class ShowKeyRecoveryInfoSignal : strange.extensions.signal.impl.Signal<UserData.KeyCode, Transform> { }
	public class ShowSecondArenaDownRankSignal : strange.extensions.signal.impl.Signal<SecondArenaDownRankConfirmPopupParameter> { }
	public class ShowSecondArenaEndSeasonRewardSignal : strange.extensions.signal.impl.Signal<SecondArenaEndSeasonRewardPopupParameter> { }
	public class ShowSecondArenaPopupSignal : strange.extensions.signal.impl.Signal { }
	public class ShowSocketGemAddedInfoPopupSignal : strange.extensions.signal.impl.Signal<ShowSocketGemAddedInfoParameters> { }
	public class ShowSocketGemEquipPopupSignal : strange.extensions.signal.impl.Signal<ShowSocketGemEquipParameters> { }
	public class ShowSocketGemInfoPopupSignal : strange.extensions.signal.impl.Signal<GemCollectData> { }
	/// <summary>
	/// Passes a ShowDialogParameter object.
	/// </summary>
	public class ShowStoryLineDialogSignal : strange.extensions.signal.impl.Signal<ShowDialogParameter> { }
	public class ShowStoryLineRewardPopupSignal : strange.extensions.signal.impl.Signal<EventDelegate> { }
	public class ShowTOAKPopupSignal : strange.extensions.signal.impl.Signal { }
	public class ShowTOAKRulePopupSignal : strange.extensions.signal.impl.Signal { }
	/// <summary>
	/// Its payload comes from rot.telvoDexager; C# namespaces are case-sensitive, so this is not
	/// the same namespace as rot.main.telvodexager.
	/// </summary>
	public class ShowTapAddFriendPopupSignal : strange.extensions.signal.impl.Signal<rot.telvoDexager.CurrentLeaderBoardUserData> { }
	/// <summary>
	/// Names its payload type in full from rot.main.parameter.
	/// </summary>
	public class StartPvpRequestCallback : strange.extensions.signal.impl.Signal<rot.main.parameter.StartPvPParameter> { }
	public class UpdateLoadingProgressCompletedSignal : strange.extensions.signal.impl.Signal { }
	/// <summary>
	/// Carries an Action&lt;PromptData[]&gt; callback that listeners may invoke with an array.
	/// </summary>
	public class SendCheckSocialDataSignal : strange.extensions.signal.impl.Signal<Action<PromptData[]>> { }
	public class SendCheckUserDataSignal : strange.extensions.signal.impl.Signal { }
	/// <summary>
	/// Passes a BindGameAccountToSocialParameter object.
	/// </summary>
	public class BindGameAccountToSocialSignal : strange.extensions.signal.impl.Signal<BindGameAccountToSocialParameter> { }
	public class SendExchangeReleaseNewHeroesRewardsSignal : strange.extensions.signal.impl.Signal<int> { }
	/// <summary>
	/// The map signals from here through LoadMapSignal take no arguments.
	/// </summary>
	public class ActiveOptimizeSignal : strange.extensions.signal.impl.Signal { }
	public class FlipMapSignal : strange.extensions.signal.impl.Signal { }
	public class MapCreatorGenerateSignal : strange.extensions.signal.impl.Signal { }
	public class MapCreatorResetDimensionSignal : strange.extensions.signal.impl.Signal { }
	public class OptimizeMapDataSignal : strange.extensions.signal.impl.Signal { }
	public class SaveMapSignal : strange.extensions.signal.impl.Signal { }
	public class LoadMapSignal : strange.extensions.signal.impl.Signal { }
	/// <summary>
	/// Carries one int; it is the last declaration in the namespace block.
	/// </summary>
	public class SendScenarioClearEventClaimRewardSignal : strange.extensions.signal.impl.Signal<int> { }
}
