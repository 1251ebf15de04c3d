using UnityEngine;

/// <summary>
/// A message with one button. The button (or the Android back key) hides the popup and runs the
/// caller's callback. While a message is shown, one of lower priority is dropped.
/// </summary>
public class ErrorPopup : BasePopup
{
	public UILabel lb_content;
	public UILabel lb_button;
	public GameObject btn_ok;

	private ErrorPopupParameter parameter;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btn_ok).onClick += Hide;
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.Close;
	}

	public void Show(ErrorPopupParameter parameter)
	{
		if (this.parameter != null && gameObject.activeSelf && parameter.priority < this.parameter.priority)
		{
			return;
		}
		this.parameter = parameter;
		NGUITools.SetActive(gameObject, true);
		lb_content.text = parameter.content;
		lb_button.text = parameter.buttonText;
	}

	public override void Hide()
	{
		base.Hide();
		ErrorPopupParameter shown = parameter;
		parameter = null;
		if (shown != null && shown.callback != null)
		{
			shown.callback.Execute();
		}
	}
}
