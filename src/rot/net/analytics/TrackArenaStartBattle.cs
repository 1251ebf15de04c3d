// The player started an arena battle.
namespace rot.net.analytics
{
	public class TrackArenaStartBattle : TrackingData
	{
		public TrackArenaStartBattle() : base("Arena", "StartBattle")
		{
		}
	}
}
