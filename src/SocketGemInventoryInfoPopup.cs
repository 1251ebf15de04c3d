// A socket gem of the inventory, shown by its collect id.
using drataTo.Utils.Core;
using UnityEngine;

public class SocketGemInventoryInfoPopup : BasePopup
{
	public SocketGemInfoPopup infoView;
	public GameObject btn_close;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btn_close).onClick += Hide;
	}

	/// <summary>
	/// The Android back key closes this popup, like its close button.
	/// </summary>
	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.Close;
	}

	/// <summary>
	/// Opens the popup, looks up the inventory gem by its collect id and passes it to the embedded
	/// info view without a compare array, so every compare mark stays hidden.
	/// </summary>
	public void Show(int collectID)
	{
		NGUITools.SetActive(gameObject, true);
		infoView.Show(Service.Get<UserCollectData>().GetGemCollectData(collectID));
	}
}
