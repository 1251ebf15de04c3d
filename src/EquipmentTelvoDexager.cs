// The equipment screens' state: the hero being equipped, the slot and item picked, and the item
// being enhanced (the one picked) with what its next enhance or rank-up takes.
using drataTo.Utils.Core;

public class EquipmentTelvoDexager
{
	int targetHero = -1;
	EquipmentSelectData selectData = new EquipmentSelectData();
	EquipmentInventoryState inventoryState = EquipmentInventoryState.EQUIP;

	public EquipmentTelvoDexager()
	{
		Service.Set(this);
	}

	public void SetTargetHero(int heroCollectID)
	{
		targetHero = heroCollectID;
	}

	public int GetTargetHero()
	{
		return targetHero;
	}

	public void SetEquipmentSelectData(EquipmentSelectData data)
	{
		selectData = data;
	}

	public EquipmentSelectData GetSelectedData()
	{
		return selectData;
	}

	public EquipmentInventoryState GetEquipmentInventoryState()
	{
		return inventoryState;
	}

	public void SetEquipmentInventoryState(EquipmentInventoryState state)
	{
		inventoryState = state;
	}

	// The collect id of the item being enhanced or ranked up.
	public int GetEquipmentMain()
	{
		return selectData.GetEquipmentSelect();
	}

	public bool IsMaxEnchantLevel()
	{
		EquipmentData main = Main();
		return EnhanceConfig().GetEquipmentEnhanceStats(main.enhanceLv + 1, main.GetGrade()) == null;
	}

	// A fully enhanced item whose grade the rank-up table lists can go up a grade.
	public bool CanRankUp()
	{
		return IsMaxEnchantLevel() && Service.Get<ConfigManager>().GetEquipmentRankUpConfig().gold.ContainsKey(Main().GetGrade().ToString());
	}

	public int GetEquipmentRankUpGold()
	{
		return Service.Get<ConfigManager>().GetEquipmentRankUpConfig().gold[Main().GetGrade().ToString()];
	}

	// How many new sub stats the next enhance level brings.
	public int GetGainNewSubStatQuantity(int enhanceLv, int grade)
	{
		EquipmentEnhanceStats next = EnhanceConfig().GetEquipmentEnhanceStats(enhanceLv + 1, grade);
		return next == null ? 0 : next.gainStats;
	}

	EquipmentData Main()
	{
		return Service.Get<UserCollectData>().GetEquipmentCollectData(GetEquipmentMain()).GetEquipmentData();
	}

	static EquipmentEnhanceConfig EnhanceConfig()
	{
		return Service.Get<ConfigManager>().GetEquipmentEnhanceConfig();
	}
}
