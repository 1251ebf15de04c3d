using System;

// A place in the game a shortcut can take the player to: what kind (key), the scene it is in, and
// two numbers whose meaning depends on the kind (for a dungeon: its id, 0 for the highest
// unlocked, and 1 to open its info too).
public class TakenPlaceInfo
{
    public int id { get; set; }
    public string key { get; set; }
    public string scene { get; set; }
    public int value1 { get; set; }
    public int value2 { get; set; }

    public TakenPlaceKey GetKey()
    {
        return (TakenPlaceKey)Enum.Parse(typeof(TakenPlaceKey), key);
    }

    public SceneType GetScene()
    {
        return (SceneType)Enum.Parse(typeof(SceneType), scene);
    }
}
