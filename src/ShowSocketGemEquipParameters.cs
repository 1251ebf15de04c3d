// Parameter of ShowSocketGemEquipPopupSignal: the selected slot, the equipment, and whether a gem is being replaced.

public class ShowSocketGemEquipParameters
{
	public EquipmentSelectData equipmentSelectData;
	public EquipmentCollectData equipmentCollectData;
	public bool isReplace;

	public ShowSocketGemEquipParameters(EquipmentSelectData equipmentSelectData, EquipmentCollectData equipmentCollectData, bool isReplace)
	{
		this.equipmentSelectData = equipmentSelectData;
		this.equipmentCollectData = equipmentCollectData;
		this.isReplace = isReplace;
	}
}
