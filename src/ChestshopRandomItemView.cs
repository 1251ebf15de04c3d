/*
 * Shows one possible chest reward as an icon and a quality background, and shows a star rating for
 * heroes and equipment, choosing the look from the item's type string.
 */
using UnityEngine;
using rot.config;
using rot.utils;

public class ChestshopRandomItemView : MonoBehaviour {

	public UISprite icon, qualityBg, star;

	public UIPlayTween playScale;

	public UISprite starBg;

	public void Show (ChestItemConfigInfo info)
	{
		// A type other than Hero, Equipment or Scroll matches no case, so the sprites keep
		// whatever the previous item set.
		switch(info.type){
		case "Hero":{
			Tools.SetIcon(new GiftInfo(GiftType.HERO,1,info.configId.ToString()),ref icon);
			qualityBg.spriteName = global::Utils.GetHeroQualityBg(info.star);
			NGUITools.SetActive(star.gameObject,true);
			NGUITools.SetActive(starBg.gameObject,true);
			star.spriteName = global::Utils.GetStarIcon(info.star);
			UpdateStarScale(ref star);
			break;
		}
		case "Equipment":{
			GiftInfo giftInfo = new GiftInfo(GiftType.ITEM,1,info.configId.ToString());
			Tools.SetIcon(giftInfo, ref icon);
			qualityBg.spriteName = global::Utils.GetEquipmentQualityBg(giftInfo.GetEquipmentConfigId());
			NGUITools.SetActive(star.gameObject,true);
			NGUITools.SetActive(starBg.gameObject,true);
			star.spriteName = global::Utils.GetStarIcon(info.star);
			UpdateStarScale(ref star);
			break;
		}
		case "Scroll":{
			Tools.SetIcon(new GiftInfo(GiftType.SCROLL,1,info.configId.ToString()),ref icon);
			qualityBg.spriteName = global::Utils.GetScrollBgQuality(info.configId);
			NGUITools.SetActive(star.gameObject,false);
			NGUITools.SetActive(starBg.gameObject,false);
			break;
		}
		}
	}

	/// <summary>
	/// MakePixelPerfect first resets the sprite to its native size, so ScaleSpriteHeightTo with 9
	/// always starts from the same base.
	/// </summary>
	public void UpdateStarScale (ref UISprite star)
	{
		star.MakePixelPerfect();
		rot.utils.Tools.ScaleSpriteHeightTo(9,ref star);
	}
}
