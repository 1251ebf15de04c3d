// What the scenario-clear event asks: the dungeon to clear.
public class ScenarioClearRequirementInfo
{
    public int id { get; set; }
    public int dungeonIdToClear { get; set; }
}
