// Parameter of ShowHeroEquipmentUsingPopupSignal: the equipment a hero wears, the warning, and the confirm and cancel callbacks.
using System.Collections.Generic;

public class ShowHeroEquipmentUsingParameter
{
	public List<EquipmentData> equipments;
	public string content;
	public EventDelegate onConfirm;
	public EventDelegate onCancel;

	public ShowHeroEquipmentUsingParameter(List<EquipmentData> equipments, string content, EventDelegate onConfirm, EventDelegate onCancel)
	{
		this.equipments = equipments;
		this.content = content;
		this.onConfirm = onConfirm;
		this.onCancel = onCancel;
	}
}
