/*
 * Shows one gem shop product, either an instant gem pack or a monthly pack, and sends a purchase
 * request when the whole item is clicked. Show must run before any click. It stores the product
 * and caches the first-purchase flag and the monthly remaining days, which the text helpers and
 * Buy then read. A monthly pack with days left gets a day-left title, an empty price and a visible
 * mask, and clicks on it do nothing.
 */
using rot.config;
using UnityEngine;
using rot.main.telvodexager;
using rot.net.model;
using Sfs2X.Entities.Data;
using strange.extensions.signal.impl;
using rot.net.model.send;
using drataTo.Utils.Core;
using rot.command;

public class GemShopItemView: MonoBehaviour
{
    /// <summary>
    /// These labels and the icon are filled on every Show without a null check, so they must be
    /// assigned.
    /// </summary>
    public UILabel lb_itemName;
    public UILabel lb_price;
    public UILabel lb_bonusGem;
	/// <summary>
	/// lb_instantGem, lb_vipPoint, lb_firstTime and mask may be left unassigned, because Show and
	/// SetActiveItem skip them when they are null.
	/// </summary>
	public UILabel lb_instantGem;
	public UILabel lb_vipPoint;
	public UILabel lb_firstTime;
    public UISprite sp_icon;
	public GameObject hot_deal;
	public GameObject mask;

	private UISprite bg;
	private PremiumProductInfo itemInfo;
	private bool isFirstPurchaseAvailable;
	private int remainingDays;

	private readonly Color DISABLE_COLOR = Color.gray;

	private void Awake()
	{
		UIEventListener.Get(gameObject).onClick += Buy;
		bg = GetComponent<UISprite>();
	}

	public void Show(PremiumProductInfo itemInfo, PremiumProductValueInfo value, int index)
	{
		NGUITools.SetActive(gameObject, true);

		this.itemInfo = itemInfo;
		isFirstPurchaseAvailable = Utils.CheckIAPFirstPurchaseAvailable(itemInfo.id);
		remainingDays = Utils.GetMonthlyIAPRemainingDays(itemInfo.id);
		lb_itemName.text = GetTitle(value);
		lb_bonusGem.text = GetBonusGemString(value);
		lb_price.text = GetPriceString();
		sp_icon.spriteName = GetIconSpriteName(index);
		sp_icon.MakePixelPerfect();

		if (lb_instantGem != null)
		{
			lb_instantGem.text = value.instantGem.ToString();
		}

		if (lb_vipPoint != null)
		{
			// Takes the ceiling of vipPoint times 1 on a first purchase, or times vipPointBonus as
			// a percent otherwise. For example, 50 points at a bonus of 115 gives ceil(57.5) =
			// 58VIP.
			lb_vipPoint.text = ((int)Mathf.Ceil(value.vipPoint * (isFirstPurchaseAvailable ? 1 : (value.vipPointBonus / 100f)))) + "VIP";
		}

		if (lb_firstTime != null)
		{
			lb_firstTime.text = isFirstPurchaseAvailable ? LocalizationText.FIRST_TIME_BONUS_TITLE : LocalizationText.BONUS_TITLE;
		}

		NGUITools.SetActive(hot_deal, isFirstPurchaseAvailable);
		// The item counts as active only when no monthly days remain, so the mask covers a monthly
		// pack that is still running.
		SetActiveItem(remainingDays <= 0);
	}


	private void Buy(GameObject o)
	{
		if (remainingDays > 0)
		{
			//Ignore, if has been purchased before
			return;
		}
		Service.Get<SignalManager>().buyIAPSignal.Dispatch(new BuyIAPParameter(this.itemInfo.sku, IapActionSource.Old_BuyGem));
	}

	private string GetTitle(PremiumProductValueInfo value)
	{
		// Instant packs take the config name with "Gem" swapped for the gem icon key. Monthly
		// packs show the daily gem amount with the days left while running, or the pack title
		// otherwise.
		return IsInstant(itemInfo) ? itemInfo.name.Replace("Gem", LocalKeys.ICON_GEM) : (remainingDays > 0) ? string.Format(LocalizationText.PREMIUM_MONTHLY_DAY_LEFT, value.dailyGem, LocalKeys.ICON_GEM, remainingDays) : string.Format(LocalizationText.PREMIUM_MONTHLY_PACK_TITLE, value.dailyGem, LocalKeys.ICON_GEM);
	}

	private string GetBonusGemString(PremiumProductValueInfo value)
	{
		// For instant packs this is the ceiling of instantGem times 1 on a first purchase, or
		// times instantGemBonus/100 otherwise; for example, 100 gems at a bonus of 20 gives 20.
		// Monthly packs show the total over the duration; for example, 10 daily × 30 days + 50
		// instant = 350.
		return IsInstant(itemInfo) ? ((int)Mathf.Ceil(value.instantGem * (isFirstPurchaseAvailable ? 1 : (value.instantGemBonus / 100f)))) + LocalKeys.ICON_GEM : (value.dailyGem * value.duration + value.instantGem).ToString();
	}

	private string GetPriceString()
	{
		// The price is empty only for a monthly pack with days left, which matches the click that
		// Buy ignores.
		return IsInstant(itemInfo) ? Localization.Get(itemInfo.priceLocalizationKey) : (remainingDays > 0) ? string.Empty : Localization.Get(itemInfo.priceLocalizationKey);
	}

	private string GetIconSpriteName(int index)
	{
		// The sprite name is the type prefix plus the caller's index, so index 3 gives icon_gem_3
		// or icon_ticket_3.
		return IsInstant(itemInfo) ? "icon_gem_" + index : "icon_ticket_" + index;
	}

	private void SetActiveItem(bool value)
	{
		if (mask != null)
		{
			NGUITools.SetActive(mask, !value);
		}
	}

	private bool IsInstant(PremiumProductInfo info)
	{
		// This is an exact match on the type string, so any other type takes the monthly branches
		// above.
		return info.type.Equals("InstantGem");
	}
}
