/*
 * A ReceiveGiftPopup that runs a caller's callback after the base close handling.
 */
using rot.main.telvodexager;
using rot.main.story;
using System.Collections.Generic;
using UnityEngine;

public class StoryLineRewardPopup : ReceiveGiftPopup
{
	public UILabel lb_desc;

	private EventDelegate onClose;

	public void Show(List<GiftInfo> giftInfos, string descLocalize, EventDelegate onClose)
	{
		Show(giftInfos);
		// Each Show replaces the callback, so only the latest one runs on close.
		this.onClose = onClose;
	}

	protected override void Close(GameObject o)
	{
		base.Close(o);

		if(onClose != null)
		{
			onClose.Execute();
		}
	}
}
