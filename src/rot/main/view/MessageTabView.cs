// A tab of the mailbox: a click asks for its tab, and it marks itself while it is the one shown.
using rot.main.telvodexager;
using strange.extensions.signal.impl;
using UnityEngine;

namespace rot.main.view
{
	public class MessageTabView : MonoBehaviour
	{
		public MessageTabType type;
		public GameObject selected;
		public Signal<MessageTabType> clickSignal = new Signal<MessageTabType>();

		void OnClick()
		{
			clickSignal.Dispatch(type);
		}

		public void SetSelected(bool value)
		{
			NGUITools.SetActive(selected, value);
		}
	}
}
