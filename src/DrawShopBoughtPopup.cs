// What a chest draw gave: each card opened refreshes it, a high-grade card plays its effect, and any purchase status hides it.
using UnityEngine;

public class DrawShopBoughtPopup : BasePopup
{
	public GameObject highGradeEffect;
	public UILabel lb_opened;

	int opened;

	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.None;
	}

	protected override void onEnable()
	{
		opened = 0;
		NGUITools.SetActive(highGradeEffect, false);
	}

	public void Refresh()
	{
		opened++;
		lb_opened.text = opened.ToString();
	}

	public void OnDrawHighGradeCard()
	{
		NGUITools.SetActive(highGradeEffect, true);
	}
}
