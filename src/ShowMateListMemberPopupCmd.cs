// Opens the list of the heroes of a team-buff mate group.
using UnityEngine;

public class ShowMateListMemberPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public GameObject mate { get; set; }

	[Inject]
	public int[] mateListID { get; set; }

	public override void Execute()
	{
		GetInstance<MateListMemberPopup>().Show(mate, mateListID);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/MateListMemberPopup";
	}

	protected override string GetInjectName()
	{
		return string.Empty;
	}
}
