using UnityEngine;

/// <summary>
/// A question with a cancel and a confirm button. Confirm hides the popup and runs onConfirm;
/// cancel or the Android back key hides it and runs onCancel. A null button text keeps the default.
/// </summary>
public class ConfirmPopup : BasePopup
{
	public UILabel lb_title;
	public UILabel lb_content;
	public UILabel lb_cancel;
	public UILabel lb_confirm;
	public GameObject btn_cancel;
	public GameObject btn_confirm;

	private ConfirmPopupParameter parameter;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btn_cancel).onClick += Cancel;
		UIEventListener.Get(btn_confirm).onClick += Confirm;
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.Close;
	}

	public void Show(ConfirmPopupParameter parameter)
	{
		this.parameter = parameter;
		NGUITools.SetActive(gameObject, true);
		lb_title.text = parameter.title;
		lb_content.text = parameter.content;
		lb_cancel.text = parameter.cancelText ?? LocalizationText.CANCEL_UPCASE;
		lb_confirm.text = parameter.confirmText ?? LocalizationText.CONFIRM_UPCASE;
	}

	private void Confirm(GameObject o)
	{
		ConfirmPopupParameter shown = parameter;
		parameter = null;
		base.Hide();
		if (shown != null && shown.onConfirm != null)
		{
			shown.onConfirm.Execute();
		}
	}

	private void Cancel(GameObject o)
	{
		Hide();
	}

	public override void Hide()
	{
		ConfirmPopupParameter shown = parameter;
		parameter = null;
		base.Hide();
		if (shown != null && shown.onCancel != null)
		{
			shown.onCancel.Execute();
		}
	}
}
