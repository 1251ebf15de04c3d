// One stat line of the enhance screen: the main stat shows its value now and after the enhance, the others their value and whether the last enhance raised it.
using UnityEngine;

namespace rot.main.view
{
	public class EquipmentEnhancePropertyView : MonoBehaviour
	{
		public UILabel lb_name;
		public UILabel lb_value;
		public UILabel lb_next;
		public GameObject up;

		// isNext: info is the next level's stat and other the current one; else other is the stat before the last enhance, or null.
		public void SetPropertyEnhance(EquipmentPropertyInfo info, EquipmentPropertyInfo other, bool isNext)
		{
			NGUITools.SetActive(gameObject, info != null);
			if (info == null) return;
			lb_name.text = Localization.Get(info.propertyName);
			NGUITools.SetActive(lb_next.gameObject, isNext);
			if (isNext)
			{
				lb_value.text = other.value.ToString();
				lb_next.text = info.value.ToString();
				NGUITools.SetActive(up, false);
			}
			else
			{
				lb_value.text = info.value.ToString();
				NGUITools.SetActive(up, other != null && info.value > other.value);
			}
		}
	}
}
