// The free-gem check-in event: one gem reward a day from the event's first day, the day reached,
// and whether today's reward has been shown.
using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.tools.gameEvent;

public class FreeGemTelvoDexager
{
	// The event day whose reward the player has seen.
	public int checkedDay;

	public FreeGemTelvoDexager()
	{
		Service.Set(this);
	}

	public EventInfo GetEventInfo()
	{
		return GameEventTool.GetEventInfo(GameEventType.CheckInGem);
	}

	public List<EventCheckInGemDay> GetCheckInGemDays()
	{
		List<EventCheckInGemDay> days = new List<EventCheckInGemDay>(Config().days.Values);
		days.Sort((a, b) => a.day.CompareTo(b.day));
		return days;
	}

	// The event's day today, counted from 1 on its first day; 0 when no such event runs.
	public int Currentday
	{
		get
		{
			EventInfo info = GetEventInfo();
			return info == null ? 0 : (RotTime.GetCurrentTimeWithTimeZone().Date - Utils.ConvertStringToDateTime(info.from).Date).Days + 1;
		}
	}

	public int CurrentDayReward
	{
		get { return DayGem(Currentday); }
	}

	public int NextDayReward
	{
		get { return DayGem(Currentday + 1); }
	}

	public int TotalGemCanReceive()
	{
		int total = 0;
		foreach (EventCheckInGemDay day in Config().days.Values) total += day.gem;
		return total;
	}

	// Seconds until the event ends.
	public long RemainTime
	{
		get
		{
			EventInfo info = GetEventInfo();
			return info == null ? 0 : Math.Max(0, (long)(Utils.ConvertStringToDateTime(info.to) - RotTime.GetCurrentTimeWithTimeZone()).TotalSeconds);
		}
	}

	public void SetChecked()
	{
		checkedDay = Currentday;
	}

	int DayGem(int day)
	{
		EventCheckInGemDay reward = Config().GetDayReward(day);
		return reward == null ? 0 : reward.gem;
	}

	static EventCheckInGemConfig Config()
	{
		return Service.Get<ConfigManager>().GetEventCheckInGemConfig();
	}
}
