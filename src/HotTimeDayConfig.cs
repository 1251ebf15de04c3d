using System.Collections.Generic;
using assets.scripts.utils.hottimesbuff;

// One weekday of the hot-time event: its hours (from, to) and the buffs running then.
public class HotTimeDayConfig
{
    public int id;
    public float[] time = new float[2];
    public List<IHotTimeBuff> buff = new List<IHotTimeBuff>();
}
