// The server took the equipment off the hero's slot: the slot is empty and the equipment free.
using drataTo.Utils.Core;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

public class OnHeroUnequipItemReceivedCommand : Command
{
	[Inject]
	public ISFSObject obj { get; set; }

	public override void Execute()
	{
		UserCollectData collect = Service.Get<UserCollectData>();
		HeroCollectData hero = collect.GetHeroCollectData(obj.GetInt("heroCollectId"));
		int slot = obj.GetInt("slot");
		EquipmentCollectData equipment = collect.GetEquipmentCollectData(hero.equipmentIDs[slot]);
		hero.equipmentIDs[slot] = 0;
		if (equipment != null) equipment.SetHeroUse(-1, true);
	}
}
