// The server sold the equipment: it leaves the inventory and the gold becomes the reply's total.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

public class OnEquipmentSellCommand : Command
{
	[Inject]
	public ISFSObject obj { get; set; }

	public override void Execute()
	{
		UserCollectData collect = Service.Get<UserCollectData>();
		int[] sold = obj.GetIntArray("collectedEquipmentIds");
		for (int i = 0; i < sold.Length; i++)
		{
			collect.equipment.Remove(sold[i].ToString());
		}
		collect.NotifyObservers((int)UpdateType.COLLECT_EQUIPMENT);
		Service.Get<SignalManager>().userSyncGoldSignal.Dispatch(new UserSyncGoldParameter(0, (int)obj.GetLong("currentGold"), Reasons.SELL_EQUIPMENT, 0f));
	}
}
