// A card of the hero and item inventory: a hero or a combine scroll. While the sell mask is up a tap picks it for the sale; else it opens the hero's or scroll's info.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using UnityEngine;

public class NormalInventoryItemView : BaseInventoryItemView
{
	public UILabel lv;
	public UILabel name;
	public UILabel enchant;
	public UILabel quantity;
	public UISprite icon;
	public UISprite bg_quality;
	public UISprite icon_support;
	public UISprite inUse;
	public UISprite icon_top;
	public UISprite star;
	public UISprite sp_status;
	public GameObject sellMark;
	// The card's lock mask, which the combine card's own view takes over.
	public rot.main.lockFunction.InventoryItemLockedView wg_locked;

	protected override void OnShow(ICollectData data)
	{
		HeroCollectData hero = data as HeroCollectData;
		NGUITools.SetActive(quantity.gameObject, hero == null);
		if (hero != null)
		{
			InventoryTools.ShowCard(hero, Service.Get<UserData>().dungeonTeamID, lv, name, enchant, icon, bg_quality, icon_support, inUse, icon_top, star, sp_status);
		}
		else
		{
			InventoryTools.ShowCombineScroll((CombineScrollCollectData)data, name, quantity, icon, bg_quality);
		}
		NGUITools.SetActive(sellMark, Service.Get<MultiSellData>().sellList.Contains(data.collectID));
	}

	public void RefreshView()
	{
		if (collectData != null) Show(collectData);
	}

	protected override void OnClickObj(GameObject obj)
	{
		GameObject mask = Service.Get<GameStaticData>().GetCachePopup(typeof(SellItemMaskPopup));
		if (mask != null && NGUITools.GetActive(mask))
		{
			MultiSellData sell = Service.Get<MultiSellData>();
			if (!sell.sellList.Remove(collectData.collectID)) sell.sellList.Add(collectData.collectID);
			RefreshView();
		}
		else if (collectData is HeroCollectData)
		{
			Service.Get<SignalManager>().showDungeonHeroInfoPopupSignal.Dispatch((HeroCollectData)collectData, false);
		}
		else
		{
			Service.Get<SignalManager>().showScrollDescriptionPopupSignal.Dispatch(collectData.ID);
		}
	}
}
