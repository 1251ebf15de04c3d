// Picking a socket gem for an equipment: the equipment it goes in and, when replacing, the gem now in its socket.
using drataTo.Utils.Core;
using UnityEngine;

public class SocketGemEquipPopup : BasePopup
{
	public NewEquipmentView equipmentView;
	public UILabel lb_title;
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

	public void Show(ShowSocketGemEquipParameters param)
	{
		NGUITools.SetActive(gameObject, true);
		equipmentView.Show(param.equipmentCollectData.GetEquipmentData());
		lb_title.text = param.isReplace
			? Utils.GetSocketGemName(Service.Get<UserCollectData>().GetGemCollectData(param.equipmentCollectData.GetCurrentGemAdded(0)).ID)
			: LocalizationText.ADD_GEM;
	}
}
