// A team member the map editor's test team uses: a hero id and level.
public class MemberConfig
{
    public int ID;
    public int Level;

    public MemberConfig(int id, int level)
    {
        ID = id;
        Level = level;
    }
}
