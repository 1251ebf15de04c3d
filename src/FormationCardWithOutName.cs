/*
 * Shows one hero slot of the formation screen in one of three states chosen by the caller: a
 * filled card built from a hero's collection data, an empty slot, or a locked slot. Show switches
 * the hero widgets on and fills them from the hero data and its advance stats in the hero config.
 * ShowEmpty and Lock reuse the single empty widget with a different sprite. Each of the three also
 * records cardViewType and sets or clears collectData for code that reads the card later.
 */
using drataTo.Utils.Core;
using UnityEngine;

public class FormationCardWithOutName : BaseInventoryItemView
{
	public UILabel lb_lv;

	public UILabel lb_enhance;

	public UILabel lb_name;

	public UILabel lb_skillOrder;

	public UISprite sp_support;

	public UISprite sp_quality;

	public UISprite sp_icon;

	public UISprite sp_star;

	public UIWidget empty;

	public UIWidget wg_skillOrder;

	public UISprite sp_status;

	/// <summary>
	/// Slot index returned by GetSlot; it is set from outside and never written in this class.
	/// </summary>
	public int slot;

	public CardViewType cardViewType;

	protected override void Awake ()
	{
	}

	public void Show (HeroCollectData heroCollectData, int skillOrder)
	{
		NGUITools.SetActive (lb_lv.gameObject, true);
		NGUITools.SetActive (lb_enhance.gameObject, true);
		NGUITools.SetActive (sp_support.gameObject, true);
		NGUITools.SetActive (sp_quality.gameObject, true);
		NGUITools.SetActive (sp_icon.gameObject, true);
		NGUITools.SetActive (sp_star.gameObject, true);
		NGUITools.SetActiveSelf (wg_skillOrder.gameObject, true);
		NGUITools.SetActive (empty.gameObject, false);
		collectData = heroCollectData;
		HeroData heroData = heroCollectData.GetHeroData ();
		HeroAdvanceStats heroAdvanceStats = Service.Get<ConfigManager> ().GetHeroConfig ().FindHeroAdvanceStats (heroCollectData.ID);
		lb_name.text = Utils.GetHeroShortName (heroData.heroID);
		lb_lv.text = Utils.GetHeroLv (heroCollectData);
		sp_quality.spriteName = Utils.GetHeroQualityBg (heroAdvanceStats.grade);
		sp_icon.spriteName = Utils.GetHeroIcon (heroAdvanceStats, sp_icon);
		sp_star.spriteName = Utils.GetHeroStarSpriteName (heroAdvanceStats);
		sp_support.spriteName = Utils.GetSupportSpriteName (heroData);
		lb_enhance.text = Utils.GetHeroEnchantWithColor (heroCollectData.enchantLv);
		sp_star.MakePixelPerfect ();
		lb_lv.text = string.Empty;
		lb_enhance.text = string.Empty;
		// Looks for a UISprite on the card's own object and sets the status background only when
		// one is there.
		sp_status = GetComponent<UISprite> ();
		if (sp_status)
		{
			sp_status.spriteName = Utils.GetHeroStatusBg (heroAdvanceStats);
		}
		// skillOrder is zero-based and the label is one-based, so skill order 0 displays as 1.
		lb_skillOrder.text = (skillOrder + 1).ToString ();
		cardViewType = CardViewType.EQUIP;
	}

	public void ShowEmpty ()
	{
		// Neither ShowEmpty nor Lock deactivates the hero widgets; only the empty overlay and the
		// skill-order widget change, and Show switches the hero widgets back on.
		NGUITools.SetActive (empty.gameObject, true);
		NGUITools.SetActiveSelf (wg_skillOrder.gameObject, false);
		empty.GetComponent<UISprite> ().spriteName = "slotEmpty";
		cardViewType = CardViewType.EMPTY;
		collectData = null;
	}

	public void Lock ()
	{
		NGUITools.SetActive (empty.gameObject, true);
		NGUITools.SetActiveSelf (wg_skillOrder.gameObject, false);
		empty.GetComponent<UISprite> ().spriteName = "card_bg_lock";
		cardViewType = CardViewType.LOCK;
		collectData = null;
	}

	public override int GetSlot ()
	{
		return slot;
	}
}
