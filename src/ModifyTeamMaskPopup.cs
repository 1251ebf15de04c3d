// The mask over the team editor while a team slot or a hero is picked; adding or swapping the hero hides it, and so does a tap on the mask.
using UnityEngine;

public class ModifyTeamMaskPopup : BasePopup
{
	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.Close;
	}

	public void Show()
	{
		NGUITools.SetActive(gameObject, true);
	}

	void OnClick()
	{
		Hide();
	}
}
