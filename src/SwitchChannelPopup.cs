/*
 * Lets the player type a channel and switch the normal chat group to it. Confirm closes the popup
 * first and then looks up the room for the typed text. It dispatches a join with the new room name
 * and the current room name, in that order.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.net;
using rot.main.views.chat;

public class SwitchChannelPopup : BasePopup
{
	public UIInput input;
		
	public GameObject btn_cancel;
	public GameObject btn_confirm;
	
	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(this.btn_cancel).onClick += new UIEventListener.VoidDelegate(this.Hide);
		UIEventListener.Get(this.btn_confirm).onClick += new UIEventListener.VoidDelegate(this.Confirm);
		this.input.arrayLimit = new Vector2(0f, 99f);
	}
	
	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.Close;
	}
		
	public void Show()
	{
		NGUITools.SetActiveSelf(base.gameObject, true);
	}

	private void Confirm(GameObject o)
	{
		Hide ();
		
		string channelToBeFound = input.value;
		string currentChannel = Service.Get<ChatTelvoDexager>().currentRoom[ChatGroupType.NORMAL];
		
		ChatRoom room = ChatUtils.FindRoomWithChannel(channelToBeFound);
		// Nothing is sent when no room matches the text or when it matches the room already
		// joined, so in those cases confirming only closes the popup.
		if (room != null && room.name != currentChannel)
		{
			Service.Get<rot.main.telvodexager.SignalManager>().sendJoinRoomSignal.Dispatch(new string[] { room.name, currentChannel});
		}
	}
}
