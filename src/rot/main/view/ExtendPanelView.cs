/*
 * A panel of setting, message and chat buttons, each opening its popup through a SignalManager
 * signal. Show toggles which buttons are visible and repositions the table so that the hidden ones
 * leave no gaps.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.telvodexager;

namespace rot.main.view
{
	public class ExtendPanelView : MonoBehaviour
	{
		public GameObject btn_setting;
		public GameObject btn_chat;
		public GameObject btn_message;
		
		UITable table;
		
		void Awake ()
		{
			// The UITable must be on this same GameObject, because Show relies on it to lay the
			// buttons out again.
			table = GetComponent<UITable> ();
			UIEventListener.Get (btn_setting).onClick += ShowSettingPopup;
			UIEventListener.Get (btn_message).onClick += ShowMessagePopup;
			UIEventListener.Get (btn_chat).onClick += ShowChatPopup;
		}

		public void Show(bool activeSetting, bool activeMessage, bool activeChat)
		{
			NGUITools.SetActive (btn_setting.gameObject, activeSetting);
			NGUITools.SetActive (btn_message.gameObject, activeMessage);
			NGUITools.SetActive (btn_chat.gameObject, activeChat);
			table.Reposition ();
		}

		void ShowChatPopup (GameObject o)
		{
			// The chat popup opens on the chat group type currently stored in GameStaticData.
			Service.Get<SignalManager> ().showChatPopupSignal.Dispatch (Service.Get<GameStaticData> ().curChatGroupType);
		}

		void ShowMessagePopup (GameObject o)
		{
			Service.Get<SignalManager> ().showMessagePopupSignal.Dispatch ();
		}

		void ShowSettingPopup (GameObject o)
		{
			Service.Get<SignalManager> ().showSettingPopupSignal.Dispatch ();
		}
		
	}
}
