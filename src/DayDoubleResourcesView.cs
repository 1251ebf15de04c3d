/*
 * Shows one weekday's hot-time entry: the day name, the time window and the buff icons, with
 * highlighted sprites when that weekday is today. Init must set the index before the object is
 * enabled. Setup runs from OnEnable and uses the index both for the config lookup and for the
 * day-name table.
 */
using System;
using UnityEngine;
using rot.tools.gameEvent;
using drataTo.Utils.Core;

public class DayDoubleResourcesView : MonoBehaviour {
    private int index;

    public UILabel lb_day;
    public UILabel lb_time;
    public UISprite bg1;
    public UISprite bg2;
    public UITable table;
    public HotTimeBuffView[] BuffViews;

    readonly string[] TITTLE = new string[] { LocalizationText.MONDAY, LocalizationText.TUESDAY, LocalizationText.WEDNESDAY,
                    LocalizationText.THURSDAY, LocalizationText.FRIDAY, LocalizationText.SATURDAY, LocalizationText.SUNDAY
            };

    void Awake() {
    }

    public void Init(int index) {
        this.index = index;
    }

    void OnEnable() {
        Setup();
    }

    private void Setup() {
        HotTimeDayConfig config = Service.Get<ConfigManager>().GetEventConfig().GetHotTimeDayConfig(index);
        DateTime dateTimeNow = RotTime.GetCurrentTimeWithTimeZone();
        int offsetTimezone = 0;
        string timeFormat = "{0}-{1}";
        // It counts as today when index equals RotTime.GetInt of the current weekday.
        bool isToday = (index == RotTime.GetInt(dateTimeNow.DayOfWeek));
        //Set info
        lb_day.text = TITTLE[index];
        // With offsetTimezone at 0, the configured hours are shown unshifted.
        lb_time.text = string.Format(timeFormat, Format(config.time[0] - offsetTimezone), Format(config.time[1] - offsetTimezone));
        bg1.spriteName = isToday ? "bg_5" : "bg_4";
        bg2.spriteName = isToday ? "tab_2" : "tab_1";
        //Buff
        int length = Mathf.Min(config.buff.Count, BuffViews.Length);
        for(int i = 0; i < length; i++) {
            BuffViews[i].Show(config.buff[i]);
        }
        // Hides the leftover views past the buff count; when there are more buffs than views, this
        // loop does not run.
        for (int i = config.buff.Count; i < BuffViews.Length; i++) {
            BuffViews[i].Hide();
        }
        table.Reposition();
    }

    /// <summary>
    /// Turns fractional hours into H:MM without padding the hour: 9.5 gives 9:30, 7 gives 7:00, and
    /// a 5-minute part becomes :05.
    /// </summary>
    private string Format(float time) {
        int hour = (int) time;
        int minute = (int)((time - hour) * 60);
        string minFormat = minute > 0 ? (minute >= 10 ? minute.ToString() : ("0" + minute)) : "00";
        return hour + ":" + minFormat;
    }

}
