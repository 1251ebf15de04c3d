using System.Collections.Generic;

// The "SwitchThemeConfig" table: the main-screen themes by id.
public class SwitchThemeConfig : IConfig
{
    public Dictionary<string, ThemeInfo> themes = new Dictionary<string, ThemeInfo>();

    public void MapValue()
    {
        foreach (KeyValuePair<string, ThemeInfo> pair in themes) pair.Value.id = int.Parse(pair.Key);
    }
}
