namespace rot.net.analytics
{
    // The player started an arena battle.
    public class TrackArenaStartBattle : TrackingData
    {
        public TrackArenaStartBattle() : base("arena_start_battle")
        {
        }
    }
}
