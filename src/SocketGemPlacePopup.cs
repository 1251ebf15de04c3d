// Where a socket gem comes from: the gem, by its config id, with its icon and name.
using drataTo.Utils.Core;
using rot.config;
using UnityEngine;

public class SocketGemPlacePopup : BasePopup
{
	public UISprite sp_icon;
	public UILabel lb_name;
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

	public void Show(int gemId)
	{
		NGUITools.SetActive(gameObject, true);
		GemStats stats = Service.Get<ConfigManager>().GetGemConfig().GetGemStats(gemId);
		sp_icon.spriteName = Utils.GetSocketGemIcon(stats, sp_icon);
		lb_name.text = Utils.GetSocketGemName(stats);
	}
}
