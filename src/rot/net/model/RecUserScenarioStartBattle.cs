namespace rot.net.model
{
    // The reply to a scenario start: the battle id, the random seed, the seconds left of the
    // gold buff event (text), and the mystic chests the scenario hides.
    public class RecUserScenarioStartBattle : BaseRecModel
    {
        public string battleId;
        public int seed;
        public string buffGoldEventTimeLeft = "0";
        public ItemInfo[] scenarioMysticChestRewards = new ItemInfo[0];
    }
}
