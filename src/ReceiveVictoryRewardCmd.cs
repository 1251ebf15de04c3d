// After a won scenario battle, puts the victory rewards the server granted into the inventory, then, a frame later, shows the result panel (its victory frame lists them), as a loss shows it: the end reply's command unlocks the next dungeon after this step, and the panel's next button reads that unlock.
using System.Collections;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.net.model;
using strange.extensions.command.impl;

public class ReceiveVictoryRewardCmd : Command
{
	[Inject]
	public AddItemToInventorySignal addItemToInventorySignal { get; set; }

	[Inject]
	public PopupResultSignal popupResultSignal { get; set; }

	public override void Execute()
	{
		ItemInfo[] rewards = Service.Get<TemporaryCollectedRewardData>().GetVictoryRewards();
		for (int i = 0; i < rewards.Length; i++)
		{
			addItemToInventorySignal.Dispatch(new AddItemToInventoryParameters(rewards[i], false, Reasons.DUNGEON_REWARD));
		}
		RotCoroutiner.StartCoroutine(ShowResult());
	}

	IEnumerator ShowResult()
	{
		yield return null;
		popupResultSignal.Dispatch();
	}
}
