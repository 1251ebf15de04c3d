using drataTo.Utils.Core;
using rot.config;
using rot.main.signals;
using UnityEngine;

/// <summary>
/// The hero a combine or a gift gave: its icon, title and name. Close hides it and runs the
/// caller's callback.
/// </summary>
public class HeroCombineResultPopup : BasePopup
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

	public void Show(HeroCombineResultParameter parameter)
	{
		onClose = parameter.onClose;
		NGUITools.SetActive(gameObject, true);
		HeroAdvanceStats stats = Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(parameter.heroConfigId);
		icon.spriteName = Utils.GetHeroIcon(stats, icon);
		lb_name.text = Utils.GetHeroTitle(stats.id) + "\n" + Utils.GetHeroShortName(stats.id);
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
