// Opens the rewards of a crusade chest; the popup itself is not in this code base, so its prefab is opened as it stands.
using UnityEngine;

public class ShowCrusadeOpenChestPopupCmd : BaseShowPopupCmd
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
		return "GUIPrefabs/Popup/CrusadeOpenChestPopup";
	}

	protected override string GetInjectName()
	{
		return "CrusadeOpenChestPopup";
	}
}
