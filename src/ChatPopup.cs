// The chat window: the recent messages of the group it opened on (world or guild) and the room the player is in.
using System.Text;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.views.chat;
using UnityEngine;

public class ChatPopup : BasePopup
{
	public UILabel lb_messages;
	public UILabel lb_room;
	public GameObject btn_close;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btn_close).onClick += Hide;
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.Close;
	}

	protected override void onEnable()
	{
		UpdateCurrentRoom();
		ShowMessages();
	}

	// The message is already kept by the chat manager; one of another group leaves the window as it is.
	public void UpdateMessage(PublicMessageObject message)
	{
		if (ChatUtils.GetType(message.roomName) == Group()) ShowMessages();
	}

	public void UpdateCurrentRoom()
	{
		lb_room.text = Service.Get<ChatTelvoDexager>().currentRoom[Group()];
	}

	void ShowMessages()
	{
		StringBuilder text = new StringBuilder();
		foreach (PublicMessageObject message in Service.Get<ChatTelvoDexager>().messages[Group()])
		{
			if (text.Length > 0) text.Append('\n');
			text.Append(ChatUtils.PublicMessageToText(message));
		}
		lb_messages.text = text.ToString();
	}

	ChatGroupType Group()
	{
		return Service.Get<GameStaticData>().curChatGroupType;
	}
}
