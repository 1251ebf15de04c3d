/*
 * Card for one hero in a plunder lineup. Show looks up the hero's advance stats by id and fills
 * the level, enhance label, quality frame, stars and icon, then sets the HP bar. A collider added
 * to the quality sprite makes the card clickable, opening a dungeon hero info popup for the stored
 * hero id.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.telvodexager;

public class PlunderCardView : MonoBehaviour 
{
	public UILabel lb_level;
	public UILabel lb_enhance;
	public UISprite sp_icon;
	public UISprite sp_quality;
	public UISprite sp_star;
	public GameObject wgDefeat;
	public UIProgressBar progressBar;

	private int heroId;

	private void Awake()
	{
		NGUITools.AddWidgetCollider(sp_quality.gameObject);
		UIEventListener.Get(sp_quality.gameObject).onClick += ShowInfo;
	}
	
	public void Show(int heroId, int level, int enhanceLv, float percentHp)
	{
		NGUITools.SetActive(gameObject, true);
		this.heroId = heroId;
		HeroAdvanceStats hasts = Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(heroId);
		lb_level.text = Utils.GetHeroLv(level);

		lb_enhance.text = Utils.GetHeroEnchantWithColor(enhanceLv);
		
		sp_quality.spriteName = Utils.GetHeroQualityBg(hasts.grade);
		sp_star.spriteName = Utils.GetHeroStarSpriteName(hasts.grade);
		sp_star.MakePixelPerfect();
		sp_icon.spriteName = Utils.GetHeroIcon(hasts, sp_icon);

		progressBar.value = percentHp;

		// The defeat marker shows at zero or below: 0 shows it, 0.01 hides it.
		NGUITools.SetActiveSelf (wgDefeat, percentHp <= 0);
	}

	public void Hide()
	{
		NGUITools.SetActive(gameObject, false);
	}

	private void ShowInfo(GameObject o)
	{
		// The popup receives a fresh data object carrying only the hero id.
		HeroCollectData heroData = new HeroCollectData();
		heroData.ID = heroId;

		Service.Get<SignalManager>().showDungeonHeroInfoPopupSignal.Dispatch(heroData, false);
	}
}
