// One devil piece as the screens show it: its id (tower id times 100 plus the piece number),
// the tower it belongs to and its number there (1-25).
public class ShardInfo
{
    public int id;
    public int towerId;
    public int piece;

    public ShardInfo(int id)
    {
        this.id = id;
        towerId = id / 100;
        piece = id % 100;
    }
}
