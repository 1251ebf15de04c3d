namespace rot.net.analytics
{
    // The player entered a normal scenario dungeon.
    public class TrackNormalScenarioEnter : TrackingData
    {
        public TrackNormalScenarioEnter(int scenarioId) : base("normal_scenario_enter")
        {
            values["scenarioId"] = scenarioId;
        }
    }
}
