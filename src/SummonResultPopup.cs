// The heroes a summon gave; its parameter carries nothing in this code base, so it only opens.
using UnityEngine;

public class SummonResultPopup : BasePopup
{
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

	public void Show(SummonHeroResultParameter param)
	{
		NGUITools.SetActive(gameObject, true);
	}
}
