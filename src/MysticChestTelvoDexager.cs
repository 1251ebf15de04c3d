// The mystic chests that may appear in the story battle being played, with what each holds.
using drataTo.Utils.Core;
using rot.net.model;

public class MysticChestTelvoDexager
{
	public ItemInfo[] chests = new ItemInfo[0];

	public MysticChestTelvoDexager()
	{
		Service.Set(this);
	}

	public void SetChests(ItemInfo[] rewards)
	{
		chests = rewards ?? new ItemInfo[0];
	}
}
