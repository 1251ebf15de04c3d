// What a socket gem fusion made: the new gem, by its collect id.
using drataTo.Utils.Core;
using UnityEngine;

public class SocketGemFusionSuccessPopup : BasePopup
{
	public SocketGemInfoPopup infoView;
	public GameObject btn_ok;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btn_ok).onClick += Hide;
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.Close;
	}

	public void Show(int collectID)
	{
		NGUITools.SetActive(gameObject, true);
		infoView.Show(Service.Get<UserCollectData>().GetGemCollectData(collectID));
	}
}
