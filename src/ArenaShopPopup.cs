// The arena shop: its products in shop rows, each reply to a purchase reaching OnArenaShopBuyRespondSignal.
using drataTo.Utils.Core;
using rot.config;
using rot.main.signals;
using rot.main.view;
using UnityEngine;

public class ArenaShopPopup : BasePopup
{
	public UITable table;
	public GameObject btn_close;

	[Inject]
	public OnArenaShopBuyRespondSignal buyRespondSignal { get; set; }

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btn_close).onClick += Hide;
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.Back;
	}

	protected override void onEnable()
	{
		UpdateData();
	}

	// Adds rows from the shop row prefab while there are fewer than products; rows past the products hide.
	public void UpdateData()
	{
		ShopItemProductInfo[] products = Service.Get<ConfigManager>().GetArenaShopConfig().GetArenaProducts();
		GameObject prefab = Resources.Load<GameObject>("GUIPrefabs/Shop/ShopItem");
		for (int i = table.transform.childCount; i < products.Length; i++)
		{
			NGUITools.AddChild(table.gameObject, prefab);
		}
		ShopItemView[] rows = table.GetComponentsInChildren<ShopItemView>(true);
		for (int i = 0; i < rows.Length; i++)
		{
			NGUITools.SetActive(rows[i].gameObject, i < products.Length);
			if (i < products.Length) rows[i].Show(products[i], buyRespondSignal);
		}
		table.Reposition();
	}
}
