// The special treasure packs, a row each (weekly, monthly); a purchase shows the rows again. Opened
// as a queued notice, closing goes on with the queue.
using rot.main.giftbox;
using UnityEngine;

public class SpecialTreasurePopup : BasePopup
{
	// Indexed by TreasurePackType.
	public SpecialTreasurePopupItemView[] items;
	public GameObject btn_close;

	private ShowPopupNotifyParameter parameter;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btn_close).onClick += Close;
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.Close;
	}

	protected override void OnAndroidBack()
	{
		Close(null);
	}

	public void Show(ShowPopupNotifyParameter parameter)
	{
		this.parameter = parameter;
		NGUITools.SetActive(gameObject, true);
	}

	void Close(GameObject o)
	{
		Hide();
		if (parameter != null && parameter.onContinueQueue != null)
		{
			parameter.onContinueQueue.Execute();
		}
	}

	protected override void onEnable()
	{
		OnBuyPackSuccess();
	}

	public void OnBuyPackSuccess()
	{
		for (int i = 0; i < items.Length; i++)
		{
			items[i].Show((TreasurePackType)i);
		}
	}
}
