namespace rot.config
{
    // A boss of the guild's scenario map: its world and the dungeon it is fought in.
    public class ScenarioGuildBossInfo
    {
        public int id { get; set; }
        public int worldId { get; set; }
        public int dungeonId { get; set; }
    }
}
