// The server put the equipment on the hero's slot: a hero wearing it before and the equipment the
// slot held are freed.
using drataTo.Utils.Core;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

public class OnHeroEquipItemCommand : Command
{
	[Inject]
	public ISFSObject obj { get; set; }

	public override void Execute()
	{
		UserCollectData collect = Service.Get<UserCollectData>();
		HeroCollectData hero = collect.GetHeroCollectData(obj.GetInt("heroCollectId"));
		int slot = obj.GetInt("slot");
		EquipmentCollectData equipment = collect.GetEquipmentCollectData(obj.GetInt("equipmentCollectId"));
		HeroCollectData wearer = collect.GetHeroCollectData(equipment.GetCurrentHeroUse());
		if (wearer != null) wearer.equipmentIDs[slot] = 0;
		EquipmentCollectData old = collect.GetEquipmentCollectData(hero.equipmentIDs[slot]);
		if (old != null) old.SetHeroUse(-1, false);
		collect.SetHeroEquipment(hero.collectID, equipment.collectID, slot);
	}
}
