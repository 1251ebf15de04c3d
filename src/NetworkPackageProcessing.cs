// Turns an extension response into its command's signal: the reply's On...Signal, or its On...StatusSignal
// when the server reports a failed status (NOTIFY_API_STATUS, naming the command in "cmd").
using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using LitJson;
using rot.main.signals;
using rot.main.telvodexager;
using rot.net.model.recv;
using Sfs2X.Entities.Data;
using strange.extensions.signal.impl;

/// <summary>
/// Listeners get one signal per server command. MapCommands fills the replies and statuses tables
/// once injection is done. Process is called by NetworkEventListener after the generic extension
/// signal, and it looks each incoming command name up in those tables. Both tables are keyed by
/// CmdId, so a command string must match an enum name to reach any signal. A signal injected here
/// but left out of MapCommands is never dispatched from this class.
/// </summary>
public class NetworkPackageProcessing
{
	/// <summary>
	/// Each injected signal below is only a target. The injector sets it before MapCommands runs,
	/// and nothing dispatches it from here until a Map call ties it to a CmdId. The ...StatusSignal
	/// and ...StatusReceivedSignal ones are passed as the status argument, the rest as the reply
	/// argument.
	/// </summary>
	[Inject] public TestCmdSignal testCmdSignal { get; set; }
	[Inject] public OnScenarioBattleStartSignal onScenarioBattleStartSignal { get; set; }
	/// <summary>
	/// Shared by SCENARIO_START_BATTLE and SCENARIO_ELITE_START_BATTLE, like the start reply signal
	/// above it; the end-battle pair below is shared the same way.
	/// </summary>
	[Inject] public OnScenarioBattleStartStatusReceivedSignal onScenarioBattleStartStatusReceivedSignal { get; set; }
	[Inject] public OnScenarioBattleEndSignal onScenarioBattleEndSignal { get; set; }
	[Inject] public OnScenarioBattleEndStatusReceivedSignal onScenarioBattleEndStatusReceivedSignal { get; set; }
	[Inject] public OnScenarioReviveSignal onScenarioReviveSignal { get; set; }
	[Inject] public OnScenarioReviveStatusReceivedSignal onScenarioReviveStatusReceivedSignal { get; set; }
	[Inject] public OnReadMessageSignal onReadMessageSignal { get; set; }
	[Inject] public OnReadMessageStatusSignal onReadMessageStatusSignal { get; set; }
	[Inject] public OnAchievementUpdateMetricSignal onAchievementUpdateMetricSignal { get; set; }
	[Inject] public OnAchievementUpdateMetricStatusSignal onAchievementUpdateMetricStatusSignal { get; set; }
	[Inject] public OnAchievementClaimSignal onAchievementClaimSignal { get; set; }
	[Inject] public OnAchievementClaimStatusSignal onAchievementClaimStatusSignal { get; set; }
	[Inject] public ReceiveSyvotoSignal receiveSyvotoSignal { get; set; }
	[Inject] public OnUsingRaidTicketReceivedSignal onUsingRaidTicketReceivedSignal { get; set; }
	[Inject] public OnUseRaidTicketStatusSignal onUseRaidTicketStatusSignal { get; set; }
	[Inject] public OnUseMultipleRaidTicketSignal onUseMultipleRaidTicketSignal { get; set; }
	[Inject] public OnUseMultipleRaidTicketStatusSignal onUseMultipleRaidTicketStatusSignal { get; set; }
	[Inject] public OnReceiveFriendRequestSignal onReceiveFriendRequestSignal { get; set; }
	[Inject] public OnReadUserDetailInfoSignal onReadUserDetailInfoSignal { get; set; }
	[Inject] public OnReadUserDetailInfoStatusSignal onReadUserDetailInfoStatusSignal { get; set; }
	[Inject] public OnReadHeroBookSignal onReadHeroBookSignal { get; set; }
	[Inject] public OnReadHeroBookStatusSignal onReadHeroBookStatusSignal { get; set; }
	[Inject] public OnScenarioClearEventClaimRewardSignal onScenarioClearEventClaimRewardSignal { get; set; }
	[Inject] public OnScenarioClearEventClaimRewardStatusSignal onScenarioClearEventClaimRewardStatusSignal { get; set; }
	[Inject] public OnNotifyScenarioClearDataSignal onNotifyScenarioClearDataSignal { get; set; }
	[Inject] public OnNotifyFreeKeySignal onNotifyFreeKeySignal { get; set; }
	[Inject] public OnPublicMessageSignal onPublicMessageSignal { get; set; }
	[Inject] public OnPublicMessageStatusSignal onPublicMessageStatusSignal { get; set; }
	[Inject] public OnOpenCrusadeTreasureSignal onOpenCrusadeTreasureSignal { get; set; }
	[Inject] public OnOpenCrusadeTreasureStatusSignal onOpenCrusadeTreasureStatusSignal { get; set; }
	[Inject] public OnNotifyNewCrusadeNodesSignal onNotifyNewCrusadeNodesSignal { get; set; }
	[Inject] public OnStartCrusadeSignal onStartCrusadeSignal { get; set; }
	[Inject] public OnStartCrusadeStatusSignal onStartCrusadeStatusSignal { get; set; }
	[Inject] public OnEndCrusadeSignal onEndCrusadeSignal { get; set; }
	[Inject] public OnEndCrusadeStatusSignal onEndCrusadeStatusSignal { get; set; }
	[Inject] public OnUpdateQuestMetricSignal onUpdateQuestMetricSignal { get; set; }
	[Inject] public OnUpdateQuestMetrisStatusSignal onUpdateQuestMetrisStatusSignal { get; set; }
	[Inject] public OnScrollSummoningSignal onScrollSummoningSignal { get; set; }
	[Inject] public OnNotifyGuildJoiningRequestSignal onNotifyGuildJoiningRequestSignal { get; set; }
	[Inject] public OnNotifyNewGuildJoiningRequestSignal onNotifyNewGuildJoiningRequestSignal { get; set; }
	[Inject] public OnNotifyNewlyJoinedGuildMemberSignal onNotifyNewlyJoinedGuildMemberSignal { get; set; }
	[Inject] public OnNotifyLeftGuildMemberSignal onNotifyLeftGuildMemberSignal { get; set; }
	[Inject] public OnNotifyNewlyEditedGuildInfoSignal onNotifyNewlyEditedGuildInfoSignal { get; set; }
	[Inject] public OnNotifyKickedGuildMemberSignal onNotifyKickedGuildMemberSignal { get; set; }
	[Inject] public OnNotifyDisbandedGuildSignal onNotifyDisbandedGuildSignal { get; set; }
	[Inject] public OnWriteGuildNoticeSignal onWriteGuildNoticeSignal { get; set; }
	[Inject] public OnWriteGuildNoticeStatusSignal onWriteGuildNoticeStatusSignal { get; set; }
	[Inject] public OnNotifyNewGuildNoticeSignal onNotifyNewGuildNoticeSignal { get; set; }
	[Inject] public OnPromoteGuildMemberSignal onPromoteGuildMemberSignal { get; set; }
	[Inject] public OnPromoteGuildMemberStatusSignal onPromoteGuildMemberStatusSignal { get; set; }
	[Inject] public OnNotifyGuildMemberPromotionSignal onNotifyGuildMemberPromotionSignal { get; set; }
	[Inject] public OnNotifyNewlyDonatedGuildCoinSignal onNotifyNewlyDonatedGuildCoinSignal { get; set; }
	[Inject] public OnNotifyGuildLeveledUpSignal onNotifyGuildLeveledUpSignal { get; set; }
	[Inject] public OnNotifyGuildCheckInSignal onNotifyGuildCheckInSignal { get; set; }
	[Inject] public OnNotifyHeroAvailableForHireSignal onNotifyHeroAvailableForHireSignal { get; set; }
	[Inject] public OnNotifyNewlyHiredHeroSignal onNotifyNewlyHiredHeroSignal { get; set; }
	[Inject] public OnNotifyNewlyResetScenarioGuildWorldSignal onNotifyNewlyResetScenarioGuildWorldSignal { get; set; }
	[Inject] public OnNotifySecondArenaNewSeasonStartedSignal onNotifySecondArenaNewSeasonStartedSignal { get; set; }
	[Inject] public OnNotifyNewRankSignal onNotifyNewRankSignal { get; set; }
	[Inject] public OnReadNewSeasonRankDownGradeNotificationSignal onReadNewSeasonRankDownGradeNotificationSignal { get; set; }
	[Inject] public OnReadNewSeasonRankDownGradeNotificationStatusSignal onReadNewSeasonRankDownGradeNotificationStatusSignal { get; set; }
	[Inject] public OnRandomCouponSamplingSignal onRandomCouponSamplingSignal { get; set; }
	[Inject] public OnRandomCouponSamplingStatusSignal onRandomCouponSamplingStatusSignal { get; set; }
	[Inject] public OnBindSocialAccountSignal onBindSocialAccountSignal { get; set; }
	[Inject] public OnReadSimplifiedUserDataIngameSignal onReadSimplifiedUserDataIngameSignal { get; set; }
	[Inject] public OnReadSimplifiedUserDataIngameStatusSignal onReadSimplifiedUserDataIngameStatusSignal { get; set; }
	[Inject] public OnPvpFindOpponentsSignal onPvpFindOpponentsSignal { get; set; }
	[Inject] public OnPvpFindOpponentsStatusSignal onPvpFindOpponentsStatusSignal { get; set; }
	[Inject] public OnPvpStartSignal onPvpStartSignal { get; set; }
	[Inject] public OnPvpStartStatusSignal onPvpStartStatusSignal { get; set; }
	[Inject] public OnPvpEndSignal onPvpEndSignal { get; set; }
	[Inject] public OnPvpEndStatusSignal onPvpEndStatusSignal { get; set; }
	[Inject] public OnPvpUpdateRankSignal onPvpUpdateRankSignal { get; set; }
	[Inject] public OnPvpEnhanceFormationSignal onPvpEnhanceFormationSignal { get; set; }
	[Inject] public OnPvpEnhanceFormationStatusSignal onPvpEnhanceFormationStatusSignal { get; set; }
	/// <summary>
	/// Reply signal for CHANGE_RANKING_TITLE; its status counterpart,
	/// onChangeRankingTitleStatusSignal, is declared further down next to the exchange-rewards
	/// pair.
	/// </summary>
	[Inject] public OnReceiveChangeRankingTitleSignal onReceiveChangeRankingTitleSignal { get; set; }
	[Inject] public OnWorshipSuccessfullySignal onWorshipSuccessfullySignal { get; set; }
	[Inject] public OnWorshipStatusSignal onWorshipStatusSignal { get; set; }
	[Inject] public OnNotifyUpdateRankingSignal onNotifyUpdateRankingSignal { get; set; }
	[Inject] public OnNotifyWorshipRewardSignal onNotifyWorshipRewardSignal { get; set; }
	[Inject] public OnNotifyTopPlayerOnlineSignal onNotifyTopPlayerOnlineSignal { get; set; }
	/// <summary>
	/// One of exactly three status-only signals, with AUTOPLAY's and TEAM_SELECT's. No reply signal
	/// exists for METRIC_PROGRESS, so only its failed statuses are dispatched.
	/// </summary>
	[Inject] public OnMetricProgressStatusSignal onMetricProgressStatusSignal { get; set; }
	[Inject] public OnAutoplayStatusSignal onAutoplayStatusSignal { get; set; }
	[Inject] public OnMerchantShopBuyRespondSignal onMerchantShopBuyRespondSignal { get; set; }
	[Inject] public OnBuyItemStatusSignal onBuyItemStatusSignal { get; set; }
	[Inject] public OnClaimCheckInGiftSignal onClaimCheckInGiftSignal { get; set; }
	/// <summary>
	/// Dispatched for both BUY_ITEM and BUY_CHEST_SHOP replies, so a listener gets the same signal
	/// for either purchase and only the payload can tell them apart.
	/// </summary>
	[Inject] public OnBuyItemSignal onBuyItemSignal { get; set; }
	[Inject] public OnSecretShopAppearSignal onSecretShopAppearSignal { get; set; }
	[Inject] public OnDownloadConfigReceivedSignal onDownloadConfigReceivedSignal { get; set; }
	[Inject] public OnDownloadConfigStatusReceivedSignal onDownloadConfigStatusReceivedSignal { get; set; }
	[Inject] public OnReceiveRankingLeaderboardSignal onReceiveRankingLeaderboardSignal { get; set; }
	[Inject] public OnSendCloverSignal onSendCloverSignal { get; set; }
	[Inject] public OnSendCloverStatusSignal onSendCloverStatusSignal { get; set; }
	[Inject] public OnRoomListSignal onRoomListSignal { get; set; }
	[Inject] public OnRoomListStatusSignal onRoomListStatusSignal { get; set; }
	[Inject] public OnJoinRoomSignal onJoinRoomSignal { get; set; }
	[Inject] public OnJoinRoomStatusSignal onJoinRoomStatusSignal { get; set; }
	[Inject] public OnEditGuildInfoSignal onEditGuildInfoSignal { get; set; }
	[Inject] public OnEditGuildInfoStatusSignal onEditGuildInfoStatusSignal { get; set; }
	[Inject] public OnCheckInGuildSignal onCheckInGuildSignal { get; set; }
	[Inject] public OnCheckInGuildStatusSignal onCheckInGuildStatusSignal { get; set; }
	[Inject] public OnCancelGuildJoiningSignal onCancelGuildJoiningSignal { get; set; }
	[Inject] public OnCancelGuildJoiningStatusSignal onCancelGuildJoiningStatusSignal { get; set; }
	[Inject] public OnCallHeroBackSignal onCallHeroBackSignal { get; set; }
	[Inject] public OnCallHeroBackStatusSignal onCallHeroBackStatusSignal { get; set; }
	[Inject] public OnClaimFreeKeySignal onClaimFreeKeySignal { get; set; }
	[Inject] public OnClaimFreeKeyStatusSignal onClaimFreeKeyStatusSignal { get; set; }
	[Inject] public OnClaimNewbieGiftSignal onClaimNewbieGiftSignal { get; set; }
	[Inject] public OnClaimNewbieGiftStatusSignal onClaimNewbieGiftStatusSignal { get; set; }
	[Inject] public OnClaimGemAccumulationEventRewardSignal onClaimGemAccumulationEventRewardSignal { get; set; }
	[Inject] public OnClaimGemAccumulationEventRewardStatusSignal onClaimGemAccumulationEventRewardStatusSignal { get; set; }
	[Inject] public OnSlotMachineDoSpinSignal onSlotMachineDoSpinSignal { get; set; }
	[Inject] public OnSlotMachineDoSpinStatusSignal onSlotMachineDoSpinStatusSignal { get; set; }
	[Inject] public OnSlotMachineResetOngoingSessionSignal onSlotMachineResetOngoingSessionSignal { get; set; }
	[Inject] public OnSlotMachineResetOngoingSessionStatusSignal onSlotMachineResetOngoingSessionStatusSignal { get; set; }
	[Inject] public OnTwoOfAKindFlipCardSignal onTwoOfAKindFlipCardSignal { get; set; }
	[Inject] public OnTwoOfAKindFlipCardStatusSignal onTwoOfAKindFlipCardStatusSignal { get; set; }
	[Inject] public OnSecondVipDailyCheckInSignal onSecondVipDailyCheckInSignal { get; set; }
	[Inject] public OnSecondVipDailyCheckInStatusSignal onSecondVipDailyCheckInStatusSignal { get; set; }
	[Inject] public OnExchangeReleaseNewHeroesRewardsSignal onExchangeReleaseNewHeroesRewardsSignal { get; set; }
	[Inject] public OnExchangeReleaseNewHeroesRewardsStatusSignal onExchangeReleaseNewHeroesRewardsStatusSignal { get; set; }
	[Inject] public OnChangeRankingTitleStatusSignal onChangeRankingTitleStatusSignal { get; set; }
	[Inject] public OnChangeFormationSignal onChangeFormationSignal { get; set; }
	[Inject] public OnChangeFormationStatusSignal onChangeFormationStatusSignal { get; set; }
	[Inject] public OnHeroAddSignal onHeroAddSignal { get; set; }
	[Inject] public OnHeroAddStatusReceivedSignal onHeroAddStatusReceivedSignal { get; set; }
	[Inject] public OnHeroSwitchSignal onHeroSwitchSignal { get; set; }
	[Inject] public OnHeroSwitchStatusReceivedSignal onHeroSwitchStatusReceivedSignal { get; set; }
	[Inject] public OnHeroDismissSignal onHeroDismissSignal { get; set; }
	[Inject] public OnHeroDismissStatusReceivedSignal onHeroDismissStatusReceivedSignal { get; set; }
	[Inject] public OnTeamSelectStatusSignal onTeamSelectStatusSignal { get; set; }
	[Inject] public OnGetSwitchMatesSignal onGetSwitchMatesSignal { get; set; }
	[Inject] public OnGetSwitchMatesStatusSignal onGetSwitchMatesStatusSignal { get; set; }
	[Inject] public OnHeroEquipItemSignal onHeroEquipItemSignal { get; set; }
	[Inject] public OnHeroEquipItemStatusSignal onHeroEquipItemStatusSignal { get; set; }
	[Inject] public OnHeroUnequipItemReceivedSignal onHeroUnequipItemReceivedSignal { get; set; }
	[Inject] public OnHeroUnequipItemStatusReceivedSignal onHeroUnequipItemStatusReceivedSignal { get; set; }
	[Inject] public OnEquipmentSellSignal onEquipmentSellSignal { get; set; }
	[Inject] public OnEquipmentSellStatusSignal onEquipmentSellStatusSignal { get; set; }
	[Inject] public OnSellHeroReceivedSignal onSellHeroReceivedSignal { get; set; }
	[Inject] public OnSellHeroStatusReceivedSignal onSellHeroStatusReceivedSignal { get; set; }
	[Inject] public OnTowerAcquireHeroSignal onTowerAcquireHeroSignal { get; set; }
	[Inject] public OnTowerAcquireHeroStatusSignal onTowerAcquireHeroStatusSignal { get; set; }
	[Inject] public OnRemoveSocketGemFromEquipmentSignal onRemoveSocketGemFromEquipmentSignal { get; set; }
	[Inject] public OnRemoveSocketGemFromEquipmentStatusSignal onRemoveSocketGemFromEquipmentStatusSignal { get; set; }
	[Inject] public OnLockHeroSignal onLockHeroSignal { get; set; }
	[Inject] public OnLockHeroStatusSignal onLockHeroStatusSignal { get; set; }
	[Inject] public OnUnlockHeroSignal onUnlockHeroSignal { get; set; }
	[Inject] public OnUnlockHeroStatusSignal onUnlockHeroStatusSignal { get; set; }
	[Inject] public OnMiningReadDefenseRecordSignal onMiningReadDefenseRecordSignal { get; set; }
	[Inject] public OnMiningReadDefenseRecordStatusSignal onMiningReadDefenseRecordStatusSignal { get; set; }
	[Inject] public OnCheckOutSecondArenaLeaderBoardSignal onCheckOutSecondArenaLeaderBoardSignal { get; set; }
	[Inject] public OnCheckOutSecondArenaLeaderBoardStatusSignal onCheckOutSecondArenaLeaderBoardStatusSignal { get; set; }
	[Inject] public OnStartSecondArenaBattleSignal onStartSecondArenaBattleSignal { get; set; }
	[Inject] public OnStartSecondArenaBattleStatusSignal onStartSecondArenaBattleStatusSignal { get; set; }
	[Inject] public OnEndSecondArenaBattleSignal onEndSecondArenaBattleSignal { get; set; }
	[Inject] public OnEndSecondArenaBattleStatusSignal onEndSecondArenaBattleStatusSignal { get; set; }
	[Inject] public OnScrollSummoningStatusSignal onScrollSummoningStatusSignal { get; set; }
	[Inject] public OnEquipmentEnhanceSignal onEquipmentEnhanceSignal { get; set; }
	[Inject] public OnEquipmentEnhanceStatusSignal onEquipmentEnhanceStatusSignal { get; set; }
	[Inject] public OnTowerStartSignal onTowerStartSignal { get; set; }
	[Inject] public OnTowerStartStatusSignal onTowerStartStatusSignal { get; set; }
	[Inject] public OnTowerEndSignal onTowerEndSignal { get; set; }
	[Inject] public OnTowerEndStatusSignal onTowerEndStatusSignal { get; set; }
	[Inject] public OnCombineHeroReceivedSignal onCombineHeroReceivedSignal { get; set; }
	[Inject] public OnCombineHeroStatusReceivedSignal onCombineHeroStatusReceivedSignal { get; set; }

	/// <summary>
	/// Reply signal per command. Several ids share one signal: the scenario and elite battle
	/// commands, and BUY_ITEM with BUY_CHEST_SHOP. A second Map for the same id overwrites the
	/// first, so each id dispatches to at most one signal.
	/// </summary>
	readonly Dictionary<CmdId, Signal<ISFSObject>> replies = new Dictionary<CmdId, Signal<ISFSObject>>();
	/// <summary>
	/// Failure signal per command, looked up only for NOTIFY_API_STATUS packets whose status code
	/// is not OK. A command with no entry here, such as RECEIVE_FRIEND_REQUEST or BUY_CHEST_SHOP,
	/// has its failed statuses ignored by Process, and WaitResponseManager is not told of them
	/// either.
	/// </summary>
	readonly Dictionary<CmdId, Signal<RecNotifyApiStatus>> statuses = new Dictionary<CmdId, Signal<RecNotifyApiStatus>>();

	// Reads a reply into its model: the reply's keys are the model's fields.
	public T processReceivedPackage<T>(ISFSObject param)
	{
		// ISFSObject.ToJson turns the SmartFox object into JSON text, and LitJson builds a T from
		// it by matching keys to T's member names, so each call pays for a full serialize and
		// parse. Process never calls this; reply listeners call it themselves on the payload they
		// receive.
		return JsonMapper.ToObject<T>(param.ToJson());
	}

	// A command the game has no reply command for is only logged (OnExtensionResponseCommand does).
	public void Process(string cmd, ISFSObject param)
	{
		// Receives the parsed command, and is reused below to hold the command that a status
		// packet names.
		CmdId id;
		// This Enum.TryParse overload is case-sensitive, so "HERO_ADD" gives CmdId.HERO_ADD while
		// "hero_add" returns here. It also accepts numeric strings, which parse to that underlying
		// value whether or not a member has it. A name that fails to parse reaches neither table
		// nor WaitResponseManager.
		if (!Enum.TryParse(cmd, out id)) return;
		// Status packets are handled apart, because they answer another command named inside the
		// packet rather than being a reply themselves.
		if (id == CmdId.NOTIFY_API_STATUS)
		{
			// Built from the raw packet. Only its statusCode and cmd are read here, and the whole
			// object is what the status signal carries.
			RecNotifyApiStatus status = new RecNotifyApiStatus(param);
			Signal<RecNotifyApiStatus> statusSignal;
			// Three checks run in order. An OK status stops here with nothing dispatched. Next,
			// status.cmd is parsed into id, replacing NOTIFY_API_STATUS, and that id must have a
			// status signal. For example, a non-OK status with cmd "HERO_ADD" sets id to
			// CmdId.HERO_ADD and finds onHeroAddStatusReceivedSignal. One naming "BUY_CHEST_SHOP"
			// finds no entry and is dropped.
			if (status.statusCode != StatusCode.OK && Enum.TryParse(status.cmd, out id) && statuses.TryGetValue(id, out statusSignal))
			{
				// The failed command's name is reported, not NOTIFY_API_STATUS, and it is reported
				// before the dispatch, so WaitResponseManager has its answer for that command
				// before any status listener runs.
				Service.Get<WaitResponseManager>().OnServerResponse(id.ToString());
				statusSignal.Dispatch(status);
			}
			// Status packets never reach the replies table, whatever their code.
			return;
		}
		// Every other parsed command is reported by its enum name before the lookup, so the report
		// is made even when nothing is dispatched. This covers a successful METRIC_PROGRESS reply
		// and any CmdId value that MapCommands never mentions.
		Service.Get<WaitResponseManager>().OnServerResponse(id.ToString());
		Signal<ISFSObject> reply;
		// Listeners receive the raw ISFSObject and can turn it into a model with
		// processReceivedPackage; a command without a reply entry dispatches nothing.
		if (replies.TryGetValue(id, out reply)) reply.Dispatch(param);
	}

	/// <summary>
	/// A null argument leaves its table as it is: omitting status registers the reply alone, and
	/// passing null as reply registers only the status. Indexer assignment means a repeated id
	/// replaces its earlier entry instead of throwing.
	/// </summary>
	void Map(CmdId id, Signal<ISFSObject> reply, Signal<RecNotifyApiStatus> status = null)
	{
		if (reply != null) replies[id] = reply;
		if (status != null) statuses[id] = status;
	}

	/// <summary>
	/// Runs once the injector has set the [Inject] properties, so each Map call gets the injected
	/// signal instances. Process finds no entries if it is called before this, and a second call
	/// would only rewrite the same entries.
	/// </summary>
	[PostConstruct]
	public void MapCommands()
	{
		// Reply-only entries like this one have no status signal, so Process drops failed statuses
		// that name them.
		Map(CmdId.TEST_CMD, testCmdSignal);
		// The normal and elite scenario battles share both start signals, and the end-battle lines
		// below do the same. Reply listeners get only the payload, so nothing in the dispatch
		// names which of the two commands arrived.
		Map(CmdId.SCENARIO_START_BATTLE, onScenarioBattleStartSignal, onScenarioBattleStartStatusReceivedSignal);
		Map(CmdId.SCENARIO_ELITE_START_BATTLE, onScenarioBattleStartSignal, onScenarioBattleStartStatusReceivedSignal);
		Map(CmdId.SCENARIO_END_BATTLE, onScenarioBattleEndSignal, onScenarioBattleEndStatusReceivedSignal);
		Map(CmdId.SCENARIO_ELITE_END_BATTLE, onScenarioBattleEndSignal, onScenarioBattleEndStatusReceivedSignal);
		Map(CmdId.SCENARIO_REVIVE, onScenarioReviveSignal, onScenarioReviveStatusReceivedSignal);
		Map(CmdId.READ_MESSAGE, onReadMessageSignal, onReadMessageStatusSignal);
		Map(CmdId.ACHIEVEMENT_UPDATE_METRIC, onAchievementUpdateMetricSignal, onAchievementUpdateMetricStatusSignal);
		Map(CmdId.ACHIEVEMENT_CLAIM, onAchievementClaimSignal, onAchievementClaimStatusSignal);
		Map(CmdId.SYVOTO_TEST, receiveSyvotoSignal);
		Map(CmdId.USE_RAID_TICKET, onUsingRaidTicketReceivedSignal, onUseRaidTicketStatusSignal);
		Map(CmdId.USE_MULTIPLE_RAID_TICKET, onUseMultipleRaidTicketSignal, onUseMultipleRaidTicketStatusSignal);
		Map(CmdId.RECEIVE_FRIEND_REQUEST, onReceiveFriendRequestSignal);
		Map(CmdId.READ_USER_DETAIL_INFO, onReadUserDetailInfoSignal, onReadUserDetailInfoStatusSignal);
		Map(CmdId.READ_HERO_BOOK, onReadHeroBookSignal, onReadHeroBookStatusSignal);
		Map(CmdId.CLAIM_SCENARIO_CLEAR_EVENT_REWARD, onScenarioClearEventClaimRewardSignal, onScenarioClearEventClaimRewardStatusSignal);
		// Every NOTIFY_ command in this method is mapped reply-only. Each arrives under its own
		// command name and dispatches its signal, with no status signal to go with it.
		Map(CmdId.NOTIFY_SCENARIO_CLEAR_DATA, onNotifyScenarioClearDataSignal);
		Map(CmdId.NOTIFY_FREE_KEY, onNotifyFreeKeySignal);
		Map(CmdId.PUBLIC_MESSAGE, onPublicMessageSignal, onPublicMessageStatusSignal);
		// OPEN_TREASURE feeds the crusade treasure signals, so a search by command id will not
		// match the signal names.
		Map(CmdId.OPEN_TREASURE, onOpenCrusadeTreasureSignal, onOpenCrusadeTreasureStatusSignal);
		Map(CmdId.NOTIFY_NEW_CRUSADE_NODES, onNotifyNewCrusadeNodesSignal);
		Map(CmdId.START_CRUSADE, onStartCrusadeSignal, onStartCrusadeStatusSignal);
		Map(CmdId.END_CRUSADE, onEndCrusadeSignal, onEndCrusadeStatusSignal);
		Map(CmdId.UPDATE_QUEST_METRIC, onUpdateQuestMetricSignal, onUpdateQuestMetrisStatusSignal);
		Map(CmdId.SCROLL_SUMMONING, onScrollSummoningSignal, onScrollSummoningStatusSignal);
		// Despite STATUS in its name, this is an ordinary reply entry: the packet arrives under
		// this command name and goes through the replies table, not the NOTIFY_API_STATUS branch.
		Map(CmdId.NOTIFY_GUILD_JOINING_REQUEST_STATUS, onNotifyGuildJoiningRequestSignal);
		Map(CmdId.NOTIFY_NEW_GUILD_JOINING_REQUEST, onNotifyNewGuildJoiningRequestSignal);
		Map(CmdId.NOTIFY_NEWLY_JOINED_GUILD_MEMBER, onNotifyNewlyJoinedGuildMemberSignal);
		Map(CmdId.NOTIFY_LEFT_GUILD_MEMBER, onNotifyLeftGuildMemberSignal);
		Map(CmdId.NOTIFY_NEWLY_EDITED_GUILD_INFO, onNotifyNewlyEditedGuildInfoSignal);
		Map(CmdId.NOTIFY_KICKED_GUILD_MEMBER, onNotifyKickedGuildMemberSignal);
		Map(CmdId.NOTIFY_DISBANDED_GUILD, onNotifyDisbandedGuildSignal);
		Map(CmdId.WRITE_GUILD_NOTICE, onWriteGuildNoticeSignal, onWriteGuildNoticeStatusSignal);
		Map(CmdId.NOTIFY_NEW_GUILD_NOTICE, onNotifyNewGuildNoticeSignal);
		Map(CmdId.PROMOTE_GUILD_MEMBER, onPromoteGuildMemberSignal, onPromoteGuildMemberStatusSignal);
		Map(CmdId.NOTIFY_GUILD_MEMBER_PROMOTION, onNotifyGuildMemberPromotionSignal);
		Map(CmdId.NOTIFY_NEWLY_DONATED_GUILD_COIN, onNotifyNewlyDonatedGuildCoinSignal);
		Map(CmdId.NOTIFY_GUILD_LEVELED_UP, onNotifyGuildLeveledUpSignal);
		Map(CmdId.NOTIFY_GUILD_CHECK_IN, onNotifyGuildCheckInSignal);
		Map(CmdId.NOTIFY_HERO_AVAILABLE_FOR_HIRE, onNotifyHeroAvailableForHireSignal);
		Map(CmdId.NOTIFY_NEWLY_HIRED_HERO, onNotifyNewlyHiredHeroSignal);
		Map(CmdId.NOTIFY_NEWLY_RESET_SCENARIO_GUILD_WORLD, onNotifyNewlyResetScenarioGuildWorldSignal);
		Map(CmdId.NOTIFY_SECOND_ARENA_NEW_SEASON_STARTED, onNotifySecondArenaNewSeasonStartedSignal);
		Map(CmdId.NOTIFY_NEW_RANK, onNotifyNewRankSignal);
		Map(CmdId.READ_NEW_SEASON_RANK_DOWN_GRADE_NOTIFICATION, onReadNewSeasonRankDownGradeNotificationSignal, onReadNewSeasonRankDownGradeNotificationStatusSignal);
		Map(CmdId.RANDOM_COUPON_SAMPLING, onRandomCouponSamplingSignal, onRandomCouponSamplingStatusSignal);
		// BIND_SOCIAL_ACCOUNT has only a reply signal, so a failed bind raises nothing from this
		// class.
		Map(CmdId.BIND_SOCIAL_ACCOUNT, onBindSocialAccountSignal);
		Map(CmdId.READ_SIMPLIFIED_USER_DATA, onReadSimplifiedUserDataIngameSignal, onReadSimplifiedUserDataIngameStatusSignal);
		Map(CmdId.PVP_FIND_OPPONENTS, onPvpFindOpponentsSignal, onPvpFindOpponentsStatusSignal);
		Map(CmdId.PVP_START_BATTLE, onPvpStartSignal, onPvpStartStatusSignal);
		Map(CmdId.PVP_END_BATTLE, onPvpEndSignal, onPvpEndStatusSignal);
		Map(CmdId.PVP_UPDATE_RANK, onPvpUpdateRankSignal);
		Map(CmdId.PVP_ENHANCE_FORMATION, onPvpEnhanceFormationSignal, onPvpEnhanceFormationStatusSignal);
		// Pairs the onReceive... reply signal with onChangeRankingTitleStatusSignal, whose field
		// is declared well below the reply's.
		Map(CmdId.CHANGE_RANKING_TITLE, onReceiveChangeRankingTitleSignal, onChangeRankingTitleStatusSignal);
		Map(CmdId.WORSHIP, onWorshipSuccessfullySignal, onWorshipStatusSignal);
		Map(CmdId.NOTIFY_UPDATE_RANKING_LEADERBOARD, onNotifyUpdateRankingSignal);
		Map(CmdId.NOTIFY_DAILY_WORSHIP_REWARD, onNotifyWorshipRewardSignal);
		Map(CmdId.NOTIFY_TOP_PLAYER_ONLINE, onNotifyTopPlayerOnlineSignal);
		// Status-only. A METRIC_PROGRESS reply still reaches WaitResponseManager in Process but
		// dispatches nothing, while a failed status dispatches onMetricProgressStatusSignal.
		// AUTOPLAY on the next line works the same way.
		Map(CmdId.METRIC_PROGRESS, null, onMetricProgressStatusSignal);
		Map(CmdId.AUTOPLAY, null, onAutoplayStatusSignal);
		// BUY_MERCHANT_ITEM has a reply signal only; unlike BUY_ITEM, its failures dispatch
		// nothing.
		Map(CmdId.BUY_MERCHANT_ITEM, onMerchantShopBuyRespondSignal);
		Map(CmdId.BUY_ITEM, onBuyItemSignal, onBuyItemStatusSignal);
		Map(CmdId.SECRET_SHOP_APPEAR, onSecretShopAppearSignal);
		Map(CmdId.CLAIM_CHECK_IN_GIFT, onClaimCheckInGiftSignal);
		// Same reply signal as BUY_ITEM three lines up, but with no status signal, so chest-shop
		// failures are not dispatched.
		Map(CmdId.BUY_CHEST_SHOP, onBuyItemSignal);
		Map(CmdId.DOWNLOAD_CONFIG, onDownloadConfigReceivedSignal, onDownloadConfigStatusReceivedSignal);
		Map(CmdId.RANKING_LEADERBOARD, onReceiveRankingLeaderboardSignal);
		Map(CmdId.SEND_CLOVER, onSendCloverSignal, onSendCloverStatusSignal);
		// ROOM_LIST and JOIN_ROOM are extension commands mapped here. The connector's own
		// room-join event reaches listeners through NetworkEventListener's onRoomJoinSignal
		// instead.
		Map(CmdId.ROOM_LIST, onRoomListSignal, onRoomListStatusSignal);
		Map(CmdId.JOIN_ROOM, onJoinRoomSignal, onJoinRoomStatusSignal);
		Map(CmdId.EDIT_GUILD_INFO, onEditGuildInfoSignal, onEditGuildInfoStatusSignal);
		Map(CmdId.CHECK_IN_GUILD, onCheckInGuildSignal, onCheckInGuildStatusSignal);
		Map(CmdId.CANCEL_GUILD_JOINING_REQUEST, onCancelGuildJoiningSignal, onCancelGuildJoiningStatusSignal);
		Map(CmdId.CALL_HERO_BACK, onCallHeroBackSignal, onCallHeroBackStatusSignal);
		Map(CmdId.CLAIM_FREE_KEY, onClaimFreeKeySignal, onClaimFreeKeyStatusSignal);
		Map(CmdId.CLAIM_NEWBIE_GIFT, onClaimNewbieGiftSignal, onClaimNewbieGiftStatusSignal);
		Map(CmdId.CLAIM_GEM_ACCUMULATION_EVENT_REWARD, onClaimGemAccumulationEventRewardSignal, onClaimGemAccumulationEventRewardStatusSignal);
		Map(CmdId.SLOT_MACHINE_DO_SPIN, onSlotMachineDoSpinSignal, onSlotMachineDoSpinStatusSignal);
		Map(CmdId.SLOT_MACHINE_RESET_ONGOING_SESSION, onSlotMachineResetOngoingSessionSignal, onSlotMachineResetOngoingSessionStatusSignal);
		Map(CmdId.TWO_OF_A_KIND_FLIP_CARD, onTwoOfAKindFlipCardSignal, onTwoOfAKindFlipCardStatusSignal);
		Map(CmdId.SECOND_VIP_DAILY_CHECK_IN, onSecondVipDailyCheckInSignal, onSecondVipDailyCheckInStatusSignal);
		Map(CmdId.EXCHANGE_RELEASE_NEW_HEROES_REWARDS, onExchangeReleaseNewHeroesRewardsSignal, onExchangeReleaseNewHeroesRewardsStatusSignal);
		// UPDATE_FORMATION feeds the change-formation pair, so a search by command id will not
		// match the signal names.
		Map(CmdId.UPDATE_FORMATION, onChangeFormationSignal, onChangeFormationStatusSignal);
		Map(CmdId.HERO_ADD, onHeroAddSignal, onHeroAddStatusReceivedSignal);
		Map(CmdId.HERO_SWITCH, onHeroSwitchSignal, onHeroSwitchStatusReceivedSignal);
		Map(CmdId.HERO_DISMISS, onHeroDismissSignal, onHeroDismissStatusReceivedSignal);
		// TEAM_SELECT is the third status-only entry and is handled like METRIC_PROGRESS.
		Map(CmdId.TEAM_SELECT, null, onTeamSelectStatusSignal);
		Map(CmdId.SWITCH_MATES, onGetSwitchMatesSignal, onGetSwitchMatesStatusSignal);
		Map(CmdId.HERO_EQUIP_ITEM, onHeroEquipItemSignal, onHeroEquipItemStatusSignal);
		Map(CmdId.HERO_UNEQUIP_ITEM, onHeroUnequipItemReceivedSignal, onHeroUnequipItemStatusReceivedSignal);
		Map(CmdId.EQUIPMENT_SELL, onEquipmentSellSignal, onEquipmentSellStatusSignal);
		Map(CmdId.HERO_SELL, onSellHeroReceivedSignal, onSellHeroStatusReceivedSignal);
		Map(CmdId.TOWER_ACQUIRE_HERO, onTowerAcquireHeroSignal, onTowerAcquireHeroStatusSignal);
		Map(CmdId.REMOVE_SOCKET_GEM_FROM_EQUIPMENT, onRemoveSocketGemFromEquipmentSignal, onRemoveSocketGemFromEquipmentStatusSignal);
		Map(CmdId.LOCK_HERO, onLockHeroSignal, onLockHeroStatusSignal);
		Map(CmdId.UNLOCK_HERO, onUnlockHeroSignal, onUnlockHeroStatusSignal);
		Map(CmdId.MINING_READ_DEFENSE_RECORD, onMiningReadDefenseRecordSignal, onMiningReadDefenseRecordStatusSignal);
		Map(CmdId.CHECK_OUT_SECOND_ARENA_LEADER_BOARD, onCheckOutSecondArenaLeaderBoardSignal, onCheckOutSecondArenaLeaderBoardStatusSignal);
		Map(CmdId.START_SECOND_ARENA_BATTLE, onStartSecondArenaBattleSignal, onStartSecondArenaBattleStatusSignal);
		Map(CmdId.END_SECOND_ARENA_BATTLE, onEndSecondArenaBattleSignal, onEndSecondArenaBattleStatusSignal);
		Map(CmdId.EQUIPMENT_ENHANCE, onEquipmentEnhanceSignal, onEquipmentEnhanceStatusSignal);
		Map(CmdId.TOWER_START_BATTLE, onTowerStartSignal, onTowerStartStatusSignal);
		Map(CmdId.TOWER_END_BATTLE, onTowerEndSignal, onTowerEndStatusSignal);
		// Last entry. A CmdId added to the enum also needs a line in this method; otherwise
		// Process reports it to WaitResponseManager and dispatches nothing.
		Map(CmdId.HERO_COMBINE, onCombineHeroReceivedSignal, onCombineHeroStatusReceivedSignal);
	}
}
