/*
 * Holds per-day gem rewards keyed by the day number as text; lookups are direct, and MapValue has
 * no derived data to build.
 */
using System.Collections.Generic;

public class EventCheckInGemConfig: IConfig {

    public Dictionary<string, EventCheckInGemDay> days = new Dictionary<string, EventCheckInGemDay>();

    public EventCheckInGemConfig() {

    }

    public EventCheckInGemDay GetDayReward(int day) {
        string keyDay = day.ToString();
        // Days not in the table give null.
        if(days.ContainsKey(keyDay)) {
            return days[keyDay];
        }

        return null;
    }

    public void MapValue() {

    }
}

public class EventCheckInGemDay {
    public int id { get; set; }
    public int day { get; set; }
    public int gem { get; set; }

    public EventCheckInGemDay() {

    }
}
