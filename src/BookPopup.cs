// The hero book: how many heroes the player has had a page for.
using drataTo.Utils.Core;
using UnityEngine;

public class BookPopup : BasePopup
{
	public UILabel lb_pages;
	public GameObject btn_close;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btn_close).onClick += Hide;
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.Back;
	}

	public void Show()
	{
		NGUITools.SetActive(gameObject, true);
		lb_pages.text = Service.Get<UserData>().heroBookData.heroPages.Length.ToString();
	}
}
