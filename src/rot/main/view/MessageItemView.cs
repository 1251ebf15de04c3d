// A mailbox row: a message's title, sender and content, and its gift's icon and quantity.
using rot.main.telvodexager;
using rot.utils;

namespace rot.main.view
{
	public class MessageItemView : WrapContentItemView
	{
		public UILabel lb_title;
		public UILabel lb_sender;
		public UILabel lb_content;
		public UISprite sp_gift;
		public UILabel lb_quantity;

		protected override void OnShow(WrapContentData data)
		{
			MessageItemData message = (MessageItemData)data;
			NGUITools.SetActive(gameObject, true);
			lb_title.text = message.title;
			lb_sender.text = message.sender;
			lb_content.text = message.content;
			Tools.SetIcon(global::Utils.ConvertItemToGift(message.gift), ref sp_gift);
			lb_quantity.text = global::Utils.NumberFormat(message.gift.quantity);
		}
	}
}
