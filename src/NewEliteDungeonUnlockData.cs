// The elite dungeon the player has just opened, until the notice of it has been shown (0: none).
using drataTo.Utils.Core;

public class NewEliteDungeonUnlockData
{
	public int newEliteDungeon;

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
		newEliteDungeon = 0;
	}
}
