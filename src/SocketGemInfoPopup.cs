// A socket gem: icon, name and what its option does; compare marks its two numbers (chance, value) against another gem.
using drataTo.Utils.Core;
using rot.config;
using UnityEngine;

public class SocketGemInfoPopup : BasePopup
{
	public UISprite sp_icon;
	public UILabel lb_name;
	public UILabel lb_option;
	public UISprite[] compareMarks;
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

	// compare: 1 better, -1 worse, 0 the same (unmarked); none leaves every mark off.
	public void Show(GemCollectData gem, int[] compare = null)
	{
		NGUITools.SetActive(gameObject, true);
		GemStats stats = Service.Get<ConfigManager>().GetGemConfig().GetGemStats(gem.ID);
		sp_icon.spriteName = Utils.GetSocketGemIcon(stats, sp_icon);
		lb_name.text = Utils.GetSocketGemName(stats);
		lb_option.text = new GemData(gem.ID, gem.collectID).GetOptionContent();
		for (int i = 0; i < compareMarks.Length; i++)
		{
			int mark = compare != null && i < compare.Length ? compare[i] : 0;
			NGUITools.SetActive(compareMarks[i].gameObject, mark != 0);
			compareMarks[i].spriteName = mark > 0 ? "arrow_up" : "arrow_down";
		}
	}
}
