// The player reached a new story dungeon.
namespace rot.net.analytics
{
	public class TrackNormalScenarioProgression : TrackingData
	{
		public TrackNormalScenarioProgression(int scenarioId) : base("Scenario", "Progression", scenarioId.ToString())
		{
		}
	}
}
