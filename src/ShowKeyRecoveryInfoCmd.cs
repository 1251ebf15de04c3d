// Opens the recovery time of a kind of key beside its icon.
using UnityEngine;

public class ShowKeyRecoveryInfoCmd : BaseShowPopupCmd
{
	[Inject]
	public UserData.KeyCode keyCode { get; set; }

	[Inject]
	public Transform anchor { get; set; }

	public override void Execute()
	{
		GetInstance<KeyRecoveryInfoPopup>().Show(keyCode, anchor);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/KeyRecoveryInfoPopup";
	}

	protected override string GetInjectName()
	{
		return string.Empty;
	}
}
