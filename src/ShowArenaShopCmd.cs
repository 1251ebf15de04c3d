// Opens the arena shop (the defense shop is the same popup bound under its own name).
using UnityEngine;

public class ShowArenaShopCmd : BaseShowPopupCmd
{
	public override void Execute()
	{
		NGUITools.SetActive(GetInstance<ArenaShopPopup>().gameObject, true);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Shop/ArenaShopPopup";
	}

	protected override string GetInjectName()
	{
		return "ArenaShop";
	}
}
