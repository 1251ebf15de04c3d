/// <summary>
/// UNKNOW is last and has the value 5, so a default slot is PRIMARY_WEAPON.
/// </summary>
public enum EquipmentSlot
{
	PRIMARY_WEAPON,
	SECONDARY_WEAPON,
	PRIMARY_ARMOR,
	SECONDARY_ARMOR,
	ACCESSORY,
	UNKNOW,
	// Accessories share the one accessory slot.
	PRIMARY_ACCESSSORY = ACCESSORY,
	SECONDARY_ACCESSSORY = ACCESSORY
}
