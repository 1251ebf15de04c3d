// The step before a hero combine; its parameter carries nothing in this code base, so it only opens.
using UnityEngine;

public class HeroCombinePreparePopup : BasePopup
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

	public void Show(HeroCombinePrepareParameter param)
	{
		NGUITools.SetActive(gameObject, true);
	}
}
