using rot.net;
using UnityEngine;

/// <summary>
/// The equipment just received: its icon and name. Close hides it and runs the caller's callback.
/// </summary>
public class ItemReceivePopup : BasePopup
{
	public UISprite icon;
	public UILabel lb_name;
	public GameObject btn_close;

	private EventDelegate onClose;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btn_close).onClick += Hide;
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.Close;
	}

	public void Show(EquipmentConfigId configId, EventDelegate onClose)
	{
		this.onClose = onClose;
		NGUITools.SetActive(gameObject, true);
		icon.spriteName = Utils.GetEquipmentIcon(configId, icon);
		lb_name.text = Utils.GetEquipmentName(configId);
	}

	public override void Hide()
	{
		base.Hide();
		EventDelegate done = onClose;
		onClose = null;
		if (done != null)
		{
			done.Execute();
		}
	}
}
