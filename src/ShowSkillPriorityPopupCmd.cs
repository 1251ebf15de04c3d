/*
 * Shows the skill priority popup for the injected TeamData, first storing that team in
 * ChangeSkillPrioritySaveUIData via SetTeamSelect before the popup is created and shown.
 */
using UnityEngine;
using drataTo.Utils.Core;

public class ShowSkillPriorityPopupCmd : BaseShowPopupCmd
{
	[Inject] public TeamData TeamData {get;set;}

	public ShowSkillPriorityPopupCmd()
	{
	}

	public override void Execute ()
	{
        Service.Get<ChangeSkillPrioritySaveUIData>().SetTeamSelect(TeamData);
        SkillPriorityPopup popup = GetInstance<SkillPriorityPopup>();
        popup.Show(TeamData);
	}

	protected override string GetAssetPath ()
	{
		return "GUIPrefabs/Popup/SkillPriorityPopup";
	}

	protected override string GetInjectName ()
	{
		return string.Empty;
	}
}
