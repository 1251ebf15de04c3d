// A monster a scene spawns: which, at what level, and where.
public class MobSpawnInfo
{
    public int id { get; set; }
    public int level { get; set; }
    public int sceneID { get; set; }
    public float x { get; set; }
    public float z { get; set; }
}
