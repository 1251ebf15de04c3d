// An equipment slot of a hero: the equipment in it, or empty.
using UnityEngine;

public class EquipmentView : MonoBehaviour
{
	public NewEquipmentView equipment;
	public GameObject empty;

	public void Show(EquipmentCollectData data)
	{
		NGUITools.SetActive(equipment.gameObject, data != null);
		NGUITools.SetActive(empty, data == null);
		if (data != null) equipment.Show(data.GetEquipmentData());
	}
}
