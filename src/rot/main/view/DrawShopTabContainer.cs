// The draw shop tab: a draw card for each chest product of its tab type and of the equipment tab, made from the card prefab as needed.
using System.Collections;
using System.Linq;
using drataTo.Utils.Core;
using rot.config;
using UnityEngine;

namespace rot.main.view
{
	public class DrawShopTabContainer : NewShopTabContainer
	{
		public ShopChestSecondTabType tab;

		// Shows a frame later, as enabling the tab does; a hidden tab cannot run it.
		public void ShowDelay()
		{
			if (gameObject.activeInHierarchy) StartCoroutine(Delay());
		}

		IEnumerator Delay()
		{
			yield return null;
			Show();
		}

		public override void Show()
		{
			ShopChestSecondItemProductInfo[] products = Service.Get<ConfigManager>().GetShopChestSecondConfig().GetProductsByType(tab).Concat(Service.Get<ConfigManager>().GetShopChestSecondConfig().GetProductsByType(ShopChestSecondTabType.EQUIPMENT)).ToArray();
			GameObject prefab = Resources.Load<GameObject>("GUIPrefabs/Shop/NewDrawShopCardView");
			for (int i = container.GetComponentsInChildren<NewDrawShopCardView>(true).Length; i < products.Length; i++)
			{
				NGUITools.AddChild(container.gameObject, prefab);
			}
			NewDrawShopCardView[] cards = container.GetComponentsInChildren<NewDrawShopCardView>(true);
			for (int i = 0; i < cards.Length; i++)
			{
				NGUITools.SetActive(cards[i].gameObject, i < products.Length);
				if (i < products.Length) cards[i].Show(products[i]);
			}
			container.Reposition();
		}
	}
}
