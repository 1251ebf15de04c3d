// The notices that greet the player on the main screen, shown one after another: each popup goes on
// to the next when closed, or stops the queue; after the last, the caller's follow-up runs. A notice
// shows at most once a run, and only when it has something to say.
using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.giftbox;
using rot.main.telvodexager;
using rot.tools.gameEvent;

public class PopupNotifyManager
{
	readonly HashSet<string> shown = new HashSet<string>();

	public PopupNotifyManager()
	{
		Service.Set(this);
	}

	public void Check(SceneType scene, EventDelegate onDone)
	{
		Queue<KeyValuePair<string, Action<ShowPopupNotifyParameter>>> notices = new Queue<KeyValuePair<string, Action<ShowPopupNotifyParameter>>>();
		if (scene == SceneType.MAIN)
		{
			SignalManager signals = Service.Get<SignalManager>();
			ConstantConfig constant = Service.Get<ConfigManager>().GetConstantConfig();
			if (FirstTopupWaits()) Add(notices, "firstTopup", signals.showFirstTopupPopupSignal.Dispatch);
			if (constant.enableCheckIn && GameEventTool.HasNewbieGiftCanClaim()) Add(notices, "checkIn", signals.showCheckInPopupSignal.Dispatch);
			if (constant.enableSpecialTreasure && !Service.Get<GiftBoxEventTelvoDexager>().HasBoughtOneTreasurePack()) Add(notices, "specialTreasure", signals.showSpecialTreasurePopupSignal.Dispatch);
			bool cheat = false;
			int[] dialogs = MainQuestTools.IsShowFirstMainQuestNotify(ref cheat, false);
			if ((dialogs != null && dialogs.Length > 0) || cheat) Add(notices, "firstMainQuest", signals.showFirstMainQuestPopupNotifySignal.Dispatch);
			if (Service.Get<NewEliteDungeonUnlockData>().GetNewEliteDungeon() >= 0) Add(notices, "newEliteDungeon", signals.showNewEliteDungeonUnlockNotiSignal.Dispatch);
			if (Service.Get<RankingCacheData>().GetCacheWorshipReceive() != null) Add(notices, "worshipReceive", signals.showRankingWorshipReceivePopupSignal.Dispatch);
			UserLevelUpData levelUp = Service.Get<UserLevelUpData>();
			if (levelUp.lvAfter > levelUp.lvBefore) Add(notices, "levelUp", signals.showUserLevelUpPopupSignal.Dispatch);
			// A failed challenge is told after each failure, not once a run.
			GameStaticData statics = Service.Get<GameStaticData>();
			if (statics.isChallengeFailed)
			{
				statics.isChallengeFailed = false;
				shown.Remove("challengeFailed");
				Add(notices, "challengeFailed", signals.showChallengeFailedPopupSignal.Dispatch);
			}
			if (Service.Get<GiftBoxEventTelvoDexager>().IsEnableEventPackage) Add(notices, "eventPackage", signals.showEventPackagePopupSignal.Dispatch);
		}
		ShowNext(notices, onDone);
	}

	void Add(Queue<KeyValuePair<string, Action<ShowPopupNotifyParameter>>> notices, string name, Action<ShowPopupNotifyParameter> show)
	{
		if (!shown.Contains(name)) notices.Enqueue(new KeyValuePair<string, Action<ShowPopupNotifyParameter>>(name, show));
	}

	void ShowNext(Queue<KeyValuePair<string, Action<ShowPopupNotifyParameter>>> notices, EventDelegate onDone)
	{
		if (notices.Count == 0)
		{
			if (onDone != null) onDone.Execute();
			return;
		}
		KeyValuePair<string, Action<ShowPopupNotifyParameter>> notice = notices.Dequeue();
		shown.Add(notice.Key);
		notice.Value(new ShowPopupNotifyParameter(new EventDelegate(() => ShowNext(notices, onDone)), new EventDelegate(() => notices.Clear())));
	}

	// The first top-up offer waits while the player may take it and has not put it off until tomorrow.
	static bool FirstTopupWaits()
	{
		UserData user = Service.Get<UserData>();
		long skipUntil;
		long.TryParse(PlayerPrefsX.GetString("skipTopupForADay" + user.userId, "0"), out skipUntil);
		return user.eventData.firstTopUpData.IsFirstTopupAvailable() && Service.Get<GameStaticData>().IsEnableFirstTopup() && RotTime.GetCurrentTimeInSeconds() >= skipUntil;
	}
}
