namespace rot.main.telvodexager
{
    // What stepping on a trigger cell does.
    public enum CellTriggerType
    {
        NONE,
        ENEMYSPAWN,
        DESTINATION
    }
}
