using UnityEngine;

/// <summary>
/// A short warning; a tap anywhere on it closes it.
/// </summary>
public class WarningPopup : BasePopup
{
	public UILabel lb_text;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(gameObject).onClick += Hide;
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.Close;
	}

	public void Show(string text)
	{
		NGUITools.SetActive(gameObject, true);
		lb_text.text = text;
	}
}
