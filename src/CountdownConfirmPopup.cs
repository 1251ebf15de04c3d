using UnityEngine;

/// <summary>
/// A question that waits a limited time: confirm hides the popup and runs onConfirm; cancel, the
/// Android back key or the end of the countdown hides it and runs onCancel.
/// </summary>
public class CountdownConfirmPopup : BasePopup
{
	public UILabel lb_message;
	public UILabel lb_countdown;
	public GameObject btn_cancel;
	public GameObject btn_confirm;

	private CountdownConfirmParameter parameter;
	private float timeLeft;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btn_cancel).onClick += Hide;
		UIEventListener.Get(btn_confirm).onClick += Confirm;
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.Close;
	}

	public void Show(CountdownConfirmParameter parameter)
	{
		this.parameter = parameter;
		timeLeft = parameter.duration;
		NGUITools.SetActive(gameObject, true);
		lb_message.text = parameter.message;
		lb_countdown.text = parameter.duration.ToString();
	}

	void Update()
	{
		timeLeft -= Time.deltaTime;
		if (timeLeft <= 0f)
		{
			Hide();
			return;
		}
		lb_countdown.text = Mathf.Ceil(timeLeft).ToString();
	}

	private void Confirm(GameObject o)
	{
		CountdownConfirmParameter shown = parameter;
		parameter = null;
		base.Hide();
		if (shown != null && shown.onConfirm != null)
		{
			shown.onConfirm.Execute();
		}
	}

	public override void Hide()
	{
		CountdownConfirmParameter shown = parameter;
		parameter = null;
		base.Hide();
		if (shown != null && shown.onCancel != null)
		{
			shown.onCancel.Execute();
		}
	}
}
