// The player entered a story dungeon.
namespace rot.net.analytics
{
	public class TrackNormalScenarioEnter : TrackingData
	{
		public TrackNormalScenarioEnter(int scenarioId) : base("Scenario", "Enter", scenarioId.ToString())
		{
		}
	}
}
