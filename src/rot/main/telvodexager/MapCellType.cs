namespace rot.main.telvodexager
{
    // What a cell of a map grid is.
    public enum MapCellType
    {
        NONE,
        OBSTACLE,
        ENEMYSPAWN,
        TRIGGER
    }
}
