// Puts an item the server gave into the player's resources or collection, by its type.
using drataTo.Utils.Core;
using rot.main.signals;
using rot.net.model;
using strange.extensions.command.impl;

/// <summary>
/// Switches on the item's type: gold, gems, other currencies and keys add the quantity to UserData,
/// heroes and equipment become new collection entries, and scrolls add to the stored count; types
/// with no case do nothing.
/// </summary>
public class AddItemToInventoryCmd : Command
{
	[Inject]
	public AddItemToInventoryParameters parameters { get; set; }

	public override void Execute()
	{
		ItemInfo item = parameters.itemInfo;
		UserData userData = Service.Get<UserData>();
		UserCollectData collect = Service.Get<UserCollectData>();
		switch (item.type)
		{
			case ItemInfo.Type.Gold:
				// Gold and gem are changed on the field directly, so their update is announced by
				// hand here; the other currencies go through setter methods.
				userData.gold += item.quantity;
				userData.NotifyObservers((int)UpdateType.GOLD);
				break;
			case ItemInfo.Type.Gem:
				userData.gem += item.quantity;
				userData.NotifyObservers((int)UpdateType.GEM);
				break;
			case ItemInfo.Type.Gp:
				userData.SetGP(userData.gp + item.quantity);
				break;
			case ItemInfo.Type.Cp:
				userData.SetCP(userData.cp + item.quantity);
				break;
			case ItemInfo.Type.Clover:
				userData.SetClover(userData.clover + item.quantity);
				break;
			case ItemInfo.Type.RaidTicket:
				userData.SetRaidTicket(userData.numOfRaidTickets + item.quantity);
				break;
			case ItemInfo.Type.ScenarioKey:
				userData.AddKeys(UserData.KeyCode.Dungeon, item.quantity);
				break;
			case ItemInfo.Type.TowerKey:
				userData.AddKeys(UserData.KeyCode.Tower, item.quantity);
				break;
			case ItemInfo.Type.ArenaKey:
				userData.AddKeys(UserData.KeyCode.Pvp, item.quantity);
				break;
			case ItemInfo.Type.Hero:
				// A gained hero starts at level 1 and is keyed by its collected id as text, so a
				// repeated id replaces the earlier entry.
				HeroCollectData hero = new HeroCollectData();
				hero.collectID = item.collectedId;
				hero.ID = item.GetConfigId();
				hero.lv = 1;
				collect.hero[hero.collectID.ToString()] = hero;
				// Observers hear of new heroes and equipment only when the parameters ask for it.
				if (parameters.notify) collect.NotifyObservers((int)UpdateType.TEAM_DATA);
				break;
			case ItemInfo.Type.Equipment:
				EquipmentCollectData equipment = new EquipmentCollectData();
				equipment.collectID = item.collectedId;
				collect.AddNewEquipment(item.GetEquipmentConfigId(), equipment);
				if (parameters.notify) collect.NotifyObservers((int)UpdateType.COLLECT_EQUIPMENT);
				break;
			case ItemInfo.Type.Scroll:
				CombineScrollCollectData scroll = collect.GetCombineScrollCollectData(item.GetConfigId());
				// A scroll not yet held counts from 0: holding 2 and gaining 3 stores 5.
				collect.SetScrollQuantity(item.GetConfigId(), (scroll == null ? 0 : scroll.quantity) + item.quantity);
				break;
		}
	}
}
