using System.Collections.Generic;
using rot.main.view;
using UnityEngine;

/// <summary>
/// The gifts just collected, one cell each (spare cells hidden), under a title and a description:
/// the sent-to-mail text when the gifts went to the mailbox. Close runs the caller's callback.
/// </summary>
public class CollectGiftPopup : BasePopup
{
	public UILabel lb_title;
	public UILabel lb_description;
	public ReciveGiftItemView[] itemViews;
	public GameObject btn_close;

	private EventDelegate onClose;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btn_close).onClick += Hide;
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.Close;
	}

	public void Show(CollectGiftParameter parameter)
	{
		NGUITools.SetActive(gameObject, true);
		onClose = parameter.onClose;
		lb_title.text = parameter.title;
		lb_description.text = parameter.sentToMail ? LocalizationText.ITEM_SENT_TO_MAIL : parameter.description;
		List<GiftInfo> gifts = parameter.gifts;
		for (int i = 0; i < itemViews.Length; i++)
		{
			if (i < gifts.Count)
			{
				itemViews[i].Show(gifts[i]);
			}
			else
			{
				itemViews[i].Hide();
			}
		}
	}

	public override void Hide()
	{
		base.Hide();
		EventDelegate done = onClose;
		onClose = null;
		if (done != null)
		{
			done.Execute();
		}
	}
}
