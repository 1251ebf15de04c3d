// One stat line of an equipment: name, value with what enhance or a gem adds, and an up or down mark against another item.
using UnityEngine;

public class PropertyInfoView : MonoBehaviour
{
	public UILabel lb_name;
	public UILabel lb_value;
	public UISprite sp_compare;

	// compare: 1 better, -1 worse, 0 the same (no mark).
	public void Show(EquipmentPropertyInfo info, int compare)
	{
		NGUITools.SetActive(gameObject, true);
		lb_name.text = Localization.Get(info.propertyName);
		lb_value.text = info.extraValue != 0 ? info.value + " (+" + info.extraValue + ")" : info.value.ToString();
		NGUITools.SetActive(sp_compare.gameObject, compare != 0);
		sp_compare.spriteName = compare > 0 ? "arrow_up" : "arrow_down";
	}

	public void Hide()
	{
		NGUITools.SetActive(gameObject, false);
	}
}
