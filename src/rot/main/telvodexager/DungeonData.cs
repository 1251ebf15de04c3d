namespace rot.main.telvodexager
{
    // The dungeon being played: its config, its scenes and the one reached (-1 before the first),
    // its monster spawns and the revives used.
    public class DungeonData
    {
        public DungeonInfo CurrentDungeon;
        public int CurrentScenes = -1;
        public SceneInfo[] scenes = new SceneInfo[0];
        public MobSpawnInfo[] mobSpawns = new MobSpawnInfo[0];
        public int reviveTimes;

        /// <summary>Sets the dungeon's monster total and the most monsters any one scene spawns.</summary>
        public void CalculateMaxMobInDungeon()
        {
            int max = 0;
            for (int i = 0; i < scenes.Length; i++)
            {
                int count = 0;
                for (int j = 0; j < mobSpawns.Length; j++)
                {
                    if (mobSpawns[j].sceneID == scenes[i].id) count++;
                }
                if (count > max) max = count;
            }
            CurrentDungeon.totalMob = mobSpawns.Length;
            CurrentDungeon.maxMob = max;
        }
    }
}
