using System.Collections.Generic;

// The "UserDataConfig" table: the total exp a player and a hero need for each level.
public class UserDataConfig : IConfig
{
    public Dictionary<string, LevelExp> userExp = new Dictionary<string, LevelExp>();
    public Dictionary<string, LevelExp> heroExp = new Dictionary<string, LevelExp>();

    public class LevelExp
    {
        public int totalExp { get; set; }
    }

    public void MapValue()
    {
    }

    /// <summary>The highest level whose total exp the given exp reaches (at least 1).</summary>
    public int GetUserLevel(long exp)
    {
        int level = 1;
        foreach (KeyValuePair<string, LevelExp> pair in userExp)
        {
            int lv = int.Parse(pair.Key);
            if (exp >= pair.Value.totalExp && lv > level)
            {
                level = lv;
            }
        }
        return level;
    }
}
