namespace rot.main.view
{
    // Whether a dungeon node shows on the world map.
    public enum DungeonNodeState
    {
        HIDE,
        SHOW
    }
}
