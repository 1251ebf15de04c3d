// The event package notice: its table holds no entries in this code base, so it shows only its close
// button, which goes on with the notice queue.
using UnityEngine;

public class EventPackagePopup : BasePopup
{
	public GameObject btn_close;

	private ShowPopupNotifyParameter parameter;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btn_close).onClick += Close;
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.Close;
	}

	protected override void OnAndroidBack()
	{
		Close(null);
	}

	public void Show(ShowPopupNotifyParameter parameter)
	{
		this.parameter = parameter;
		NGUITools.SetActive(gameObject, true);
	}

	void Close(GameObject o)
	{
		Hide();
		if (parameter.onContinueQueue != null)
		{
			parameter.onContinueQueue.Execute();
		}
	}
}
