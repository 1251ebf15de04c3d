/*
 * Show activates the hero slot and sets its quality background, icon and star sprites from the
 * hero's advance stats, resizing the star to its sprite; Hide deactivates it.
 */
using UnityEngine;
using Artemis;
using rot.main.telvodexager;

public class ArenaHeroView : MonoBehaviour
{
  public UISprite bg_quality;
  public UISprite icon;
  public UISprite star;

  public void Show(HeroData heroData)
  {
    NGUITools.SetActive(gameObject, true);
    bg_quality.spriteName = Utils.GetHeroQualityBg(heroData.HeroAdvanceStats.grade);
    icon.spriteName = Utils.GetHeroIcon(heroData.HeroAdvanceStats, icon);
    star.spriteName = Utils.GetHeroStarSpriteName(heroData.HeroAdvanceStats);
    star.MakePixelPerfect();
  }

  public void Hide()
  {
    NGUITools.SetActive(gameObject, false);
  }
}
