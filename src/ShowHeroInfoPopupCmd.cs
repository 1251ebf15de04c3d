// Opens the information of a hero; the popup itself is not in this code base, so its prefab is opened as it stands.
using UnityEngine;

public class ShowHeroInfoPopupCmd : BaseShowPopupCmd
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
		return "GUIPrefabs/Popup/HeroInfoPopup";
	}

	protected override string GetInjectName()
	{
		return "HeroInfoPopup";
	}
}
