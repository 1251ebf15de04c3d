/*
 * Shows the items picked for multi-sell, read at that moment from the MultiSellData and
 * UserCollectData that Service holds. Confirm sends hero ids through the connector and equipment
 * ids through the sell signal, and cancel dispatches cancelMultiSellSignal.
 */
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using rot.main.views.collect;
using rot.net;
using UnityEngine;

/// <summary>
/// Asks to confirm selling the items picked in the inventory: their icons (spare icons hidden).
/// Confirm sends the sale of their kind; cancel (or the Android back key) ends the multi-sell.
/// </summary>
public class MultiSellConfirmPopup : BasePopup
{
	public UISprite[] icons;
	public GameObject btn_confirm;
	public GameObject btn_cancel;

	[Inject]
	public SendEquipmentSellSignal sendEquipmentSellSignal { get; set; }

	[Inject]
	public ROTConnector connector { get; set; }

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btn_confirm).onClick += Confirm;
		UIEventListener.Get(btn_cancel).onClick += Cancel;
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		// None is returned here, and the OnAndroidBack override below turns the back key into
		// Cancel, so back also ends the multi-sell.
		return global::MethodClickAndroidBack.None;
	}

	protected override void OnAndroidBack()
	{
		// Cancel never reads its argument, so null is passed.
		Cancel(null);
	}

	public void Show()
	{
		NGUITools.SetActive(gameObject, true);
		MultiSellData data = Service.Get<MultiSellData>();
		UserCollectData collection = Service.Get<UserCollectData>();
		for (int i = 0; i < icons.Length; i++)
		{
			// Icons past the list's end are hidden: with 6 icons and 4 picks, icons 0 to 3 show.
			// Picks beyond the icon count get no icon, but Confirm still sells them.
			NGUITools.SetActive(icons[i].gameObject, i < data.sellList.Count);
			if (i >= data.sellList.Count)
			{
				continue;
			}
			if (data.collectType == CollectType.HERO)
			{
				icons[i].spriteName = Utils.GetHeroIcon(collection.GetHeroCollectData(data.sellList[i]).GetHeroData().HeroAdvanceStats, icons[i]);
			}
			else if (data.collectType == CollectType.EQUIPMENT)
			{
				icons[i].spriteName = Utils.GetEquipmentIcon(collection.GetEquipmentCollectData(data.sellList[i]).GetEquipmentData().GetConfigId(), icons[i]);
			}
		}
	}

	private void Confirm(GameObject o)
	{
		MultiSellData data = Service.Get<MultiSellData>();
		// The ids are copied into an array before Hide, so later changes to the list do not alter
		// the request.
		int[] ids = data.sellList.ToArray();
		Hide();
		// A collect type other than HERO or EQUIPMENT only hides the popup and sends nothing.
		if (data.collectType == CollectType.HERO)
		{
			connector.SendSellHeroRequest(ids);
		}
		else if (data.collectType == CollectType.EQUIPMENT)
		{
			sendEquipmentSellSignal.Dispatch(ids);
		}
	}

	private void Cancel(GameObject o)
	{
		Hide();
		Service.Get<SignalManager>().cancelMultiSellSignal.Dispatch();
	}
}
