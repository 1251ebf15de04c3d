// Opens the notice of a failed challenge; the popup itself is not in this code base, so its prefab is opened as it stands.
using UnityEngine;

public class ShowChallengeFailedPopupCmd : BaseShowPopupCmd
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
		return "GUIPrefabs/Popup/ChallengeFailedPopup";
	}

	protected override string GetInjectName()
	{
		return "ChallengeFailedPopup";
	}
}
