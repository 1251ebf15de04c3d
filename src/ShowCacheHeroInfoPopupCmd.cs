// Opens the information popup of the hero last looked at.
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
