// Opens the team formation of a cave battle, keeping its parameter for when it is shown again; the popup itself is not in this code base, so its prefab is opened as it stands.
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.telvodexager;

public class ShowCaveTeamFormationPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public ShowTeamFormationParameter parameter { get; set; }

	public override void Execute()
	{
		Service.Get<GameStaticData>().showTeamFormationParameter = parameter;
		BasePopup popup = GetInstance<BasePopup>();
		if (popup != null)
		{
			NGUITools.SetActive(popup.gameObject, true);
		}
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/CaveTeamFormationPopup";
	}

	protected override string GetInjectName()
	{
		return "CaveTeamFormationPopup";
	}
}
