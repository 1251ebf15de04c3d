// A hero's page in the book: name, icon and stars; with a list of heroes the arrows page through it. Closing runs onExit.
using System.Collections.Generic;
using drataTo.Utils.Core;
using UnityEngine;

public class HeroPreviewInBookPopup : BasePopup
{
	public UILabel lb_name;
	public UISprite sp_icon;
	public UISprite sp_star;
	public GameObject btn_prev;
	public GameObject btn_next;
	public GameObject btn_close;

	List<ICollectData> heroes;
	int heroID;
	EventDelegate onExit;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btn_prev).onClick += o => Page(-1);
		UIEventListener.Get(btn_next).onClick += o => Page(1);
		UIEventListener.Get(btn_close).onClick += Close;
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.None;
	}

	protected override void OnAndroidBack()
	{
		Close(null);
	}

	// heroID: the config id of the hero shown first.
	public void Show(List<ICollectData> heroes, int heroID, EventDelegate onExit)
	{
		this.heroes = heroes;
		this.heroID = heroID;
		this.onExit = onExit;
		Reshow();
	}

	public void Reshow()
	{
		NGUITools.SetActive(gameObject, true);
		NGUITools.SetActive(btn_prev, heroes.Count > 1);
		NGUITools.SetActive(btn_next, heroes.Count > 1);
		HeroAdvanceStats stats = Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(heroID);
		lb_name.text = Utils.GetHeroFullName(stats);
		sp_icon.spriteName = Utils.GetHeroIcon(stats, sp_icon);
		sp_star.spriteName = Utils.GetHeroStarSpriteName(stats);
	}

	void Page(int step)
	{
		int index = heroes.FindIndex(h => h.ID == heroID);
		heroID = heroes[(index + step + heroes.Count) % heroes.Count].ID;
		Reshow();
	}

	void Close(GameObject o)
	{
		Hide();
		onExit.Execute();
	}
}
