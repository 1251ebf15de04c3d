// Opens the rank-up of a hero; the popup itself is not in this code base, so its prefab is opened as it stands.
using UnityEngine;

public class ShowHeroRankupPopupCmd : BaseShowPopupCmd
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
		return "GUIPrefabs/Popup/HeroRankupPopup";
	}

	protected override string GetInjectName()
	{
		return "HeroRankupPopup";
	}
}
