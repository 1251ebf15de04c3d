namespace rot.net.analytics
{
    // The player's normal scenario progress reached a new dungeon.
    public class TrackNormalScenarioProgression : TrackingData
    {
        public TrackNormalScenarioProgression(int scenarioId) : base("normal_scenario_progression")
        {
            values["scenarioId"] = scenarioId;
        }
    }
}
