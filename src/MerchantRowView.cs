/*
 * One row in the merchant list, drawn from a MerchantInfos entry. Show fills the icon, name,
 * description, remaining purchases and the price in gems or clovers. It also records rowIndex,
 * which MerchantRowWrapContent reads to place neighbouring rows. The buy button is wired in Awake
 * and unwired in OnDestroy. It builds a request that registers the pending purchase, picks a
 * tracking reason from the item id and dispatches the buy. Gem-priced items pass that request
 * through Utils.BuyItemByGem; other items run it directly.
 */
using UnityEngine;
using rot.config;
using rot.main.telvodexager;
using drataTo.Utils.Core;

public class MerchantRowView : MonoBehaviour
{
	
	#region Variables

	public int rowIndex;
	MerchantInfos data;
	MerchantInfos mechantItemInfo;
	
	public UISprite iconSprite;
	public UILabel itemName;
	public UILabel itemDescription;
	public UILabel numOfPurchaseLeft;
	public UILabel price;
	public UISprite goldIcon;
	public UISprite gemIcon;
	
	public rot.main.view .ButtonView buyButton;

	#endregion

	#region Monobehavior Functions

	void Awake () {
		buyButton.clickSignal.AddListener (SendBuyItemSignal);
	}

	void OnDestroy () {
		buyButton.clickSignal.RemoveListener (SendBuyItemSignal);
	}

	#endregion

	#region Public Functions

	public void Show (MerchantInfos data, int rowIndex) {
		NGUITools.SetActiveSelf (gameObject, true);
		// A null entry activates the row but leaves its earlier content and rowIndex unchanged.
		if (data == null) 
		{
			return;
		}
		
		this.data = data;
		this.rowIndex = rowIndex;
		mechantItemInfo = data;
		// The icon name is the item id modulo 100. For example, 10010003 gives "3".
		iconSprite.spriteName = (data.itemId % 100).ToString ();
		itemName.text = data.itemName;
		itemDescription.text = GetDesc(data);
		numOfPurchaseLeft.text = data.numOfPurchaseLeft.ToString ();
		// A positive gem price takes precedence. Otherwise the clover price is shown with the gold
		// icon.
		if (data.gemPrice > 0) {
			price.text = Utils.NumberFormat(data.gemPrice);
			
			NGUITools.SetActive (goldIcon.gameObject, false);
			NGUITools.SetActive (gemIcon.gameObject, true);
		} else {
			price.text = Utils.NumberFormat(data.cloverPrice);
			NGUITools.SetActive (goldIcon.gameObject, true);
			NGUITools.SetActive (gemIcon.gameObject, false);
		}
	}

	public void Hide () {
		NGUITools.SetActiveSelf (gameObject, false);
	}

	private string GetDesc(MerchantInfos data)
	{
		var shopMerchantConfig = Service.Get<ConfigManager>().GetShopMerchantConfig();
		// This is the last decimal digit of itemId. For example, 10010004 - 1001000*10 = 4, which
		// selects the key SHOP_MERCHANT_4_DESC.
		var key = data.itemId - (data.itemId / 10) * 10;
		var desKey = "SHOP_MERCHANT_" + key +"_DESC";

		var packData = shopMerchantConfig.GetPackData(data.itemId);
		if (packData != null)
		{
			return string.Format(Localization.Get(desKey), packData.quantity);
		}
		else
		{
			// Without pack data, the quantity grows with player level as 10000 × 1.015^level,
			// truncated. At level 10 this gives 11605.
			var quantity = (int)(10000f * UnityEngine.Mathf.Pow(1.015f, (float)Service.Get<UserData>().GetLevel()));
			return string.Format(Localization.Get(desKey), quantity);
		}
	}

	public void SendBuyItemSignal () {
		var buyFunction = new EventDelegate(() => {
            var waitData = WaitResponseShopData.Instance;
			waitData.signal = Service.Get<SignalManager>().sendMerchantShopBuyRespondSignal;
            waitData.cookie = data.itemId;
			Service.Get<GameStaticData>().currentFeatureTracking = Reasons.SHOP_MERCHANT;
			// A matching id replaces the generic SHOP_MERCHANT reason with the reason at the same
			// index. The two arrays must stay in step.
			int[] itemMerchantIDs = new int[]{ 10010001, 10010003, 10010004, 10010005, 10010006 };
			Reasons[] itemMerchantReasons = new Reasons[]{ Reasons.SHOP_MERCHANT_GOLD_MOUNTAIN, Reasons.SHOP_MERCHANT_DUNGEON_KEY, Reasons.SHOP_MERCHANT_RAID_TICKET, Reasons.SHOP_MERCHANT_ARENA_KEY, Reasons.SHOP_MERCHANT_TOWER_KEY };
			for (int i=0; i<itemMerchantIDs.Length; i++)
			{
				if (data.itemId == itemMerchantIDs[i])
				{
					Service.Get<GameStaticData> ().currentFeatureTracking = itemMerchantReasons [i];
					break;
				}
			}
			Service.Get<SignalManager>().sendBuyItemSignal.Dispatch(new rot.net.model.send.SendBuyItem(data.itemId, string.Empty));
		});
		// Gem purchases go through BuyItemByGem with the request. Clover purchases execute it
		// immediately.
		if(data.gemPrice > 0)
		{
			Utils.BuyItemByGem(data.gemPrice, buyFunction);
		}
		else
		{
			buyFunction.Execute();
		}
	}

	#endregion
}
