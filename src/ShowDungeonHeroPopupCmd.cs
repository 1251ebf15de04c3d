// Opens the information of a hero met in a dungeon; the popup itself is not in this code base, so its prefab is opened as it stands.
using UnityEngine;

public class ShowDungeonHeroPopupCmd : BaseShowPopupCmd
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
		return "GUIPrefabs/Popup/DungeonHeroInfoPopup";
	}

	protected override string GetInjectName()
	{
		return "DungeonHeroInfoPopup";
	}
}
