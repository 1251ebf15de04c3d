// Opens the heroes and items popup.
using UnityEngine;

public class ShowHeroAndItemPopupCmd : BaseShowPopupCmd
{
	public override void Execute()
	{
		// Turns on the popup's game object with NGUITools.SetActive; no Show method is called
		// here.
		NGUITools.SetActive(GetInstance<HeroAndItemPopup>().gameObject, true);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/HeroAndItemPopup";
	}

	protected override string GetInjectName()
	{
		return string.Empty;
	}
}
