// Opens the team formation of a cave or crusade battle with its parameter, keeping it for when it is shown again.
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
		((CaveTeamFormationPopup)GetInstance<BasePopup>()).Show();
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
