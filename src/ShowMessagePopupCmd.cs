// Opens the mail box.
using rot.main.view;
using UnityEngine;

public class ShowMessagePopupCmd : BaseShowPopupCmd
{
	public override void Execute()
	{
		// Only activates the popup's game object through NGUITools, with no Show call, so no data
		// is handed to it here.
		NGUITools.SetActive(GetInstance<MessagePopup>().gameObject, true);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/MessagePopup";
	}

	protected override string GetInjectName()
	{
		return string.Empty;
	}
}
