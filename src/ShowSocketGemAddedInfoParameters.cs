// Parameter of ShowSocketGemAddedInfoPopupSignal: the gem, the selected slot and the equipment that holds it.

public class ShowSocketGemAddedInfoParameters
{
	public GemCollectData gemCollectData;
	public EquipmentSelectData equipmentSelectData;
	public EquipmentCollectData equipmentCollectData;

	public ShowSocketGemAddedInfoParameters(GemCollectData gemCollectData, EquipmentSelectData equipmentSelectData, EquipmentCollectData equipmentCollectData)
	{
		this.gemCollectData = gemCollectData;
		this.equipmentSelectData = equipmentSelectData;
		this.equipmentCollectData = equipmentCollectData;
	}
}
