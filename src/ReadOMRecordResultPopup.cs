using UnityEngine;

/// <summary>
/// The keys got from reading the mine defense records. OK (or the Android back key) hides it and
/// runs the caller's callback, which claims the records.
/// </summary>
public class ReadOMRecordResultPopup : BasePopup
{
	public UILabel lb_key;
	public GameObject btn_ok;

	private EventDelegate onOk;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btn_ok).onClick += Hide;
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.Close;
	}

	public void Show(int keys, EventDelegate onOk)
	{
		this.onOk = onOk;
		NGUITools.SetActive(gameObject, true);
		lb_key.text = keys.ToString();
	}

	public override void Hide()
	{
		base.Hide();
		EventDelegate done = onOk;
		onOk = null;
		if (done != null)
		{
			done.Execute();
		}
	}
}
