using System.Collections.Generic;

// The "LoadingScreenConfig" table: the backgrounds a loading screen may show.
public class LoadingScreenConfig : IConfig
{
    public List<LoadingScreenItemData> screens = new List<LoadingScreenItemData>();

    public void MapValue()
    {
    }

    public List<LoadingScreenItemData> GetScreens()
    {
        return screens;
    }
}
