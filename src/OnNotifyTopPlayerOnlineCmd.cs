/*
 * Turns a top-player-online server notice into a public chat message. The player's name and
 * ranking title index from the packet are formatted into localized text. The message is stored in
 * the normal chat group, then the same object is sent to the chat preview.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using UnityEngine;
using rot.main.views.chat;

public class OnNotifyTopPlayerOnlineCmd : Command
{
	[Inject]
	public ISFSObject data { get; set; }
	public override void Execute()
	{
		string name = data.GetUtfString ("name");
		int titleId = data.GetInt ("titleId");

		DLog.Log("NOTIFY TOP PLAYER ONLINE: name: " + name + ", tilte: " + (RankingTitleType) titleId, Color.green);

		PublicMessageObject message = new PublicMessageObject();
		message.message = GetDisplayNotiMessage (name, titleId);
		message.publicMessagePreviewType = PublicMessagePreviewType.ENABLE;

		Service.Get<ChatTelvoDexager>().AddPublicMessageData(ChatGroupType.NORMAL, message);

		Service.Get<SignalManager>().showChatPreviewSignal.Dispatch(message);
	}

	private string GetDisplayNotiMessage(string displayName, int rankingTitle) {
		// A failure anywhere in the config lookup or formatting gives an empty message instead of
		// an exception, and so does a title index with no entry.
		try {
			var titleInfo = Service.Get<ConfigManager> ().GetRankingConfig ().GetTitleInfoByIndex (rankingTitle);		
			return  titleInfo == null ? string.Empty : string.Format(LocalizationText.RANKING_NOTI_TITLE_ONLINE, Localization.Get(titleInfo.name), displayName);
		} catch(System.Exception) {
			return string.Empty;
		}
	}
}
