// The mailbox: the messages of the picked tab (resources or draws); collect all claims them one at a time, each after the reply to the one before.
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.net;
using rot.net.model;
using rot.net.model.send;
using UnityEngine;

namespace rot.main.view
{
	public class MessagePopup : BasePopup
	{
		public ButtonView collectAllBtn;
		public MessageTabView[] tabs;
		public SimpleWrapContent wrapContent;
		public GameObject lb_empty;
		public GameObject btn_close;

		MessageTabType currentTab;
		/// <summary>
		/// This is true while collect all is claiming. Each reply continues the chain, and a
		/// failure or an empty tab stops it.
		/// </summary>
		bool collecting;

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
			// Reopening shows the tab picked last time. Before any pick, it shows the enum's first
			// value, RESOURCES.
			SetCurrentTab(currentTab);
		}

		public void SetCurrentTab(MessageTabType tab)
		{
			currentTab = tab;
			for (int i = 0; i < tabs.Length; i++)
			{
				tabs[i].SetSelected(tabs[i].type == tab);
			}
			Refresh();
		}

		public void CollectAll()
		{
			collecting = true;
			ReadNext();
		}

		// The claimed message is already gone from the user's messages.
		public void OnRemoveMessage(ItemInfo gift)
		{
			Refresh();
			// After each claim's reply the list is rebuilt. The next message is sent only while
			// collect all runs, so claims go one at a time.
			if (collecting) ReadNext();
		}

		public void OnFailMessage(string error)
		{
			collecting = false;
			Service.Get<SignalManager>().showWarningPopupSignal.Dispatch(error);
		}

		void ReadNext()
		{
			List<WrapContentData> messages = TabMessages();
			// An empty tab ends collecting; otherwise only the first message is claimed. Example:
			// three messages lead to three requests, each sent after the one before is removed.
			collecting = messages.Count > 0;
			if (collecting)
			{
				Service.Get<SignalManager>().sendReadMessageSignal.Dispatch(new SendReadMessage(((MessageItemData)messages[0]).id, null));
			}
		}

		void Refresh()
		{
			List<WrapContentData> messages = TabMessages();
			wrapContent.Setup(messages);
			NGUITools.SetActive(lb_empty, messages.Count == 0);
		}

		List<WrapContentData> TabMessages()
		{
			List<WrapContentData> list = new List<WrapContentData>();
			// The list is rebuilt from the user's messages on every call, keeping their order and
			// only those of the current tab.
			Message[] messages = Service.Get<UserData>().messages.messages;
			for (int i = 0; i < messages.Length; i++)
			{
				MessageItemData data = new MessageItemData();
				data.MapValue(messages[i]);
				if (data.tabType == currentTab) list.Add(data);
			}
			return list;
		}
	}
}
