// Opens the confirmation of buying a piece of equipment from a shop; the popup itself is not in this code base, so its prefab is opened as it stands.
using UnityEngine;

public class ShowEquipmentBuyConfirmPopupCmd : BaseShowPopupCmd
{
	public override void Execute()
	{
		BasePopup popup = GetInstance<BasePopup>();
		if (popup != null)
		{
			NGUITools.SetActive(popup.gameObject, true);
		}
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Shop/EquipmentBuyConfirmPopup";
	}

	protected override string GetInjectName()
	{
		return "EquipmentBuyConfirmPopup";
	}
}
