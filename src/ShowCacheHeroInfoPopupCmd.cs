// Opens the information of the hero last looked at; the popup itself is not in this code base, so its prefab is opened as it stands.
using UnityEngine;

public class ShowCacheHeroInfoPopupCmd : BaseShowPopupCmd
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
		return "GUIPrefabs/Popup/CacheHeroInfoPopup";
	}

	protected override string GetInjectName()
	{
		return "CacheHeroInfoPopup";
	}
}
