/*
 * Lists the guild shop products in a table each time the container is enabled. It adds ShopItem
 * prefabs until there are enough cards, hides every card, then shows the first cards with the
 * guild buy response signal and leaves any surplus hidden. UpdateData rebuilds everything on a
 * refresh; otherwise it asks each card to refresh itself.
 */
using drataTo.Utils.Core;
using rot.config;
using rot.main.telvodexager;
using UnityEngine;

namespace rot.main.view
{
public class GuildShopContainer : MonoBehaviour
{
	public UITable table;

	void OnEnable()
	{
		Show();	
	}

	void Show()
	{
		ShopItemProductInfo[] configs = Service.Get<ConfigManager>().GetShopGuildConfig().GetGuildProducts();

		if (table.transform.childCount < configs.Length)
		{
			GameObject prefab = Resources.Load<GameObject>("GUIPrefabs/Shop/ShopItem");
			int diff = configs.Length - table.transform.childCount;
			for (int i = 0; i < diff; i++)
			{
				NGUITools.AddChild(table.gameObject, prefab);
			}
		}

		ShopItemView[] cards = table.GetComponentsInChildren<ShopItemView>(true);
		for (int i = 0; i < cards.Length; i++)
		{
			NGUITools.SetActive(cards[i].gameObject, false);
		}

		// Cards beyond the config count stay hidden by the loop above.
		int count = Mathf.Min(cards.Length, configs.Length);

		for (int i = 0; i < count; i++)
		{
			ShopItemProductInfo config = configs[i];
			cards[i].Show(config, Service.Get<SignalManager>().onGuildShopBuyResponseSignal);
		}
		table.Reposition();
	}

	public void UpdateData(bool isRefresh)
	{
		if (isRefresh)
		{
			Show();
		}
		else
		{
			ShopItemView[] cards = table.GetComponentsInChildren<ShopItemView>(true);

			for (int i = 0; i < cards.Length; i++)
			{
				cards[i].RefreshItem();
			}
		}
	}
}
}
