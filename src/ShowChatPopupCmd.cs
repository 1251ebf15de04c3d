// Opens the chat on the given group.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.views.chat;
using UnityEngine;

public class ShowChatPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public ChatGroupType groupType { get; set; }

	public override void Execute()
	{
		// Stored in shared static data before activation, so whatever reads curChatGroupType when
		// the popup turns on sees this group.
		Service.Get<GameStaticData>().curChatGroupType = groupType;
		// Shown by NGUITools.SetActive, not by a Show method.
		NGUITools.SetActive(GetInstance<ChatPopup>().gameObject, true);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/ChatPopup";
	}

	protected override string GetInjectName()
	{
		return string.Empty;
	}
}
