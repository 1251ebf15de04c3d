/*
 * Declares typed StrangeIoC signals, most of them carrying one RecNotifyApiStatus from the
 * rot.net.model.recv namespace. A few carry other payloads: analytics init data, tracking data or
 * a raw SmartFox ISFSObject. Each class is an empty subclass of Signal<T>, so all behaviour comes
 * from the library base: listeners registered on an instance receive the argument passed to
 * Dispatch. The separate subclasses exist only to give each case its own type. Injection and
 * command bindings can then tell one status apart from another even though the payload type is
 * identical.
 */
using strange.extensions.signal.impl;
using Sfs2X.Entities.Data;
using rot.net.model.recv;

/// <summary>
/// Adds no members; its distinct type is the only thing separating it from the other
/// RecNotifyApiStatus signals below.
/// </summary>
public class OnWorshipStatusSignal : Signal<RecNotifyApiStatus>
{

}

public class OnMetricProgressStatusSignal : Signal<RecNotifyApiStatus>
{

}

public class OnAutoplayStatusSignal : Signal<RecNotifyApiStatus>
{

}
/// <summary>
/// One-line empty bodies are the same as the braced form above; these still subclass
/// Signal&lt;RecNotifyApiStatus&gt; and add nothing.
/// </summary>
public class OnScenarioBattleStartStatusReceivedSignal : Signal<RecNotifyApiStatus> { }
public class OnScenarioBattleEndStatusReceivedSignal : Signal<RecNotifyApiStatus> { }
public class OnScenarioReviveStatusReceivedSignal : Signal<RecNotifyApiStatus> { }
public class OnUseRaidTicketStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnUseMultipleRaidTicketStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnReadMessageStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnReadUserDetailInfoStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnReadHeroBookStatusSignal : Signal<RecNotifyApiStatus> { }

/// <summary>
/// Its payload is rot.net.AnalyticsInitData, not a status object, so listeners of this type take
/// that argument instead.
/// </summary>
public class InitAnalyticsServiceSignal : Signal<rot.net.AnalyticsInitData>
{

}

/// <summary>
/// Carries a rot.net.analytics.TrackingData; a listener receives exactly the instance handed to
/// Dispatch.
/// </summary>
public class SendTrackSignal : Signal<rot.net.analytics.TrackingData>
{

}

/// <summary>
/// Passes a SmartFox ISFSObject straight through, with no typed model in between, so listeners read
/// its keys themselves.
/// </summary>
public class TestCmdSignal : Signal<ISFSObject>
{

}
/// <summary>
/// The fully qualified rot.net.model.recv.RecNotifyApiStatus names the same type that the using
/// directive brings in, so this signal has the same payload as its neighbours.
/// </summary>
public class OnBuyItemStatusSignal : Signal<rot.net.model.recv.RecNotifyApiStatus> { }
public class OnChangeRankingTitleStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnSendCloverStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnRoomListStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnJoinRoomStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnSlotMachineDoSpinStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnSlotMachineResetOngoingSessionStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnClaimGemAccumulationEventRewardStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnCancelGuildJoiningStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnEditGuildInfoStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnCheckInGuildStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnCallHeroBackStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnExchangeReleaseNewHeroesRewardsStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnSecondVipDailyCheckInStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnTwoOfAKindFlipCardStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnClaimFreeKeyStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnClaimNewbieGiftStatusSignal : Signal<RecNotifyApiStatus> { }
/// <summary>
/// Because each name here is its own class, two signals with identical payloads never share
/// listeners unless code adds the same handler to both.
/// </summary>
public class OnDownloadConfigStatusReceivedSignal : Signal<RecNotifyApiStatus> { }
public class OnPublicMessageStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnAchievementUpdateMetricStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnAchievementClaimStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnOpenCrusadeTreasureStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnStartCrusadeStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnEndCrusadeStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnUpdateQuestMetrisStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnScenarioClearEventClaimRewardStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnWriteGuildNoticeStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnPromoteGuildMemberStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnReadNewSeasonRankDownGradeNotificationStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnRandomCouponSamplingStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnReadSimplifiedUserDataIngameStatusSignal : Signal<RecNotifyApiStatus> { }
/// <summary>
/// The Pvp find, start and end signals are three separate types, so code that dispatches one does
/// not reach listeners of the others.
/// </summary>
public class OnPvpFindOpponentsStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnPvpStartStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnPvpEndStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnPvpEnhanceFormationStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnChangeFormationStatusSignal : Signal<RecNotifyApiStatus> { }
/// <summary>
/// Listeners on these hero signals are keyed by class, not by the payload's contents; the
/// RecNotifyApiStatus argument has to be inspected to tell one reply from another.
/// </summary>
public class OnHeroAddStatusReceivedSignal : Signal<RecNotifyApiStatus> { }
public class OnHeroSwitchStatusReceivedSignal : Signal<RecNotifyApiStatus> { }
public class OnHeroDismissStatusReceivedSignal : Signal<RecNotifyApiStatus> { }
public class OnTeamSelectStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnGetSwitchMatesStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnHeroEquipItemStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnHeroUnequipItemStatusReceivedSignal : Signal<RecNotifyApiStatus> { }
public class OnEquipmentSellStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnSellHeroStatusReceivedSignal : Signal<RecNotifyApiStatus> { }
public class OnTowerAcquireHeroStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnRemoveSocketGemFromEquipmentStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnLockHeroStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnUnlockHeroStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnScrollSummoningStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnMiningReadDefenseRecordStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnCheckOutSecondArenaLeaderBoardStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnStartSecondArenaBattleStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnEndSecondArenaBattleStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnEquipmentEnhanceStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnTowerStartStatusSignal : Signal<RecNotifyApiStatus> { }
public class OnTowerEndStatusSignal : Signal<RecNotifyApiStatus> { }
/// <summary>
/// The last status signal in the file; like the rest, it dispatches a single RecNotifyApiStatus
/// argument.
/// </summary>
public class OnCombineHeroStatusReceivedSignal : Signal<RecNotifyApiStatus> { }
