// Puts a battle reward into the inventory, as a dungeon reward.
using rot.main.signals;
using rot.net.model;
using strange.extensions.command.impl;

public class AddRewardToInventoryCmd : Command
{
	[Inject]
	public ItemInfo reward { get; set; }

	[Inject]
	public AddItemToInventorySignal addItemToInventorySignal { get; set; }

	public override void Execute()
	{
		addItemToInventorySignal.Dispatch(new AddItemToInventoryParameters(reward, false, Reasons.DUNGEON_REWARD));
	}
}
