using drataTo.Utils.Core;

// An elite dungeon the player just unlocked, waiting to be announced (-1 when none).
public class NewEliteDungeonUnlockData
{
    public int newEliteDungeon = -1;

    public NewEliteDungeonUnlockData()
    {
        Service.Set(this);
    }

    public int GetNewEliteDungeon()
    {
        return newEliteDungeon;
    }

    public void Reset()
    {
        newEliteDungeon = -1;
    }
}
