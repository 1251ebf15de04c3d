// The special treasure packs, a row each (weekly, monthly); a purchase shows the rows again.
using rot.main.giftbox;
using UnityEngine;

public class SpecialTreasurePopup : BasePopup
{
	// Indexed by TreasurePackType.
	public SpecialTreasurePopupItemView[] items;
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
