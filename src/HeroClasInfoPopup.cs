// What each hero class does: a page of fixed text and pictures.
using UnityEngine;

public class HeroClasInfoPopup : BasePopup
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

	public void Show()
	{
		NGUITools.SetActive(gameObject, true);
	}
}
