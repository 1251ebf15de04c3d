/// <summary>
/// Value holder for an equipment selection: a slot, a selected equipment collect id and an in-use
/// flag. The defaults are slot UNKNOW, id -1 and false, and constructors that omit a field keep its
/// default. The copy constructor makes an independent snapshot. ToString joins the three fields
/// with underscores, e.g. "PRIMARY_WEAPON_42_True".
/// </summary>
public class EquipmentSelectData
{
	private bool isUse = false;
	private EquipmentSlot slot = EquipmentSlot.UNKNOW;
	private int equipmentSelectId = -1;
	
	public EquipmentSelectData ()
	{
	}
	
	public EquipmentSelectData (EquipmentSlot slot)
	{
		this.slot = slot;
	}
	
	public EquipmentSelectData (EquipmentSlot slot, int equipmentCollectID, bool isUse)
	{
		this.slot = slot;
		this.equipmentSelectId = equipmentCollectID;
		this.isUse = isUse;
	}
	
	public EquipmentSelectData (int equipmentCollectID)
	{
		this.equipmentSelectId = equipmentCollectID;
	}
	
	/// <summary>
	/// Copies the three fields into a new object, so changes made later to the source do not affect
	/// this one.
	/// </summary>
	public EquipmentSelectData (EquipmentSelectData source)
	{
		this.slot = source.slot;
		this.equipmentSelectId = source.equipmentSelectId;
		this.isUse = source.isUse;
	}
	
	public void SetSelectSlot (EquipmentSlot slot)
	{
		this.slot = slot;
	}
	
	public EquipmentSlot GetEquipmentSlot ()
	{
		return slot;
	}
	
	public void SetEquipmentSelected (int equipmentCollectID)
	{
		this.equipmentSelectId = equipmentCollectID;
	}
	
	public int GetEquipmentSelect ()
	{
		return equipmentSelectId;
	}
	
	public void SetUse (bool isUse)
	{
		this.isUse = isUse;
	}
	
	public bool IsUse ()
	{
		return isUse;
	}

	public string ToString ()
	{
		return slot + "_" + equipmentSelectId + "_" + isUse;
	}

}
