/*
 * Lets the player buy slot machine tokens in a chosen multiple, within a daily purchase cap taken
 * from VIP privileges. Show reads how many times the product was already bought and refuses to
 * open once the cap is reached. Refresh recomputes the total gem price and the labels each time
 * the amount changes. Buy checks gems against that total, then ContinueBuy sends one purchase
 * request at a time. Each success signal, through the mediator, calls ContinueBuy again until the
 * chosen amount is used up, and then the popup and the input blocker are hidden.
 */
using rot.main.telvodexager;
using UnityEngine;
using System.Collections;
using drataTo.Utils.Core;
using rot;

public class BuySlotMachineTokenPopup : BasePopup
{
	public GameObject btnBuy;
	
	public GameObject btnClose;

	public GameObject btnMinus;

	public GameObject btnPlus;

	public GameObject markWarning;

	public UILabel lbAvailable;

	public UILabel lbCost;

	public UILabel lbAmount;

	rot.config.LuckyCoinProductInfo productInfo;

	int buyCount;

	int amountMultiply;

	int totalPrice;

	UITweener[] warningTweens;

	protected override void Awake ()
	{
		base.Awake ();
		UIEventListener.Get (btnBuy).onClick += Buy;
		UIEventListener.Get (btnClose).onClick += Close;
		UIEventListener.Get (btnPlus).onClick += PlusAmount;
		UIEventListener.Get (btnMinus).onClick += MinusAmount;
		productInfo = Service.Get<ConfigManager> ().GetShopConfig ().GetSlotMachineTokenInfo ();
		// The warning tweens start rewound and disabled, so the warning mark does not animate
		// until PlayTween runs them.
		warningTweens = markWarning.GetComponentsInChildren<UITweener>(true);
		for(int i = 0; i < warningTweens.Length; i++)
		{
			warningTweens[i].ResetToBeginning();
			warningTweens[i].enabled = false;
		}
	}	
	
	protected override MethodClickAndroidBack MethodClickAndroidBack ()
	{
		return global::MethodClickAndroidBack.Close;
	}
	
	public void Show()
	{
		amountMultiply = 1;
		// Zero is kept when the product has no bought entry.
		buyCount = 0;
		rot.net.BoughtProductData[] boughts = Service.Get<UserData> ().shopData.boughtProductDatas;
		for(int i = 0; i < boughts.Length; i++)
		{
			if(boughts[i].itemId == productInfo.id)
			{
				buyCount = boughts[i].purchasedCount;
				break;
			}
		}
		if(IsBuyAvailable ())
		{
			NGUITools.SetActive(gameObject, true);
		}
		else
		{
			Service.Get<SignalManager>().showErrorPopupSignal.Dispatch (new ErrorPopupParameter (LocalizationText.PURCHASE_LIMIT_REACHED, LocalizationText.OK_UPCASE, null, ErrorPopupPriority.DEFAULT));
			base.Hide ();
		}
		Refresh ();
	}
	
	internal IEnumerator ContinueBuy()
	{
		yield return null;
		DLog.Log (amountMultiply);
		// Reached after the last success. With an amount of 3, three calls send requests (3→2→1→0)
		// and the fourth call hides the popup.
		if(amountMultiply <= 0)
		{
			Service.Get<SignalManager>().hideBlockInputPopupSignal.Dispatch();
			base.Hide ();
		}
		else
		{
			amountMultiply--;
			int id = Service.Get<ConfigManager> ().GetShopConfig ().GetSlotMachineTokenInfo ().id;
			WaitResponseShopData.Instance.signal = Service.Get<SignalManager> ().onBuyLuckyCoinSuccessSignal;
			WaitResponseShopData.Instance.cookie = id;
			Service.Get<SignalManager>().sendBuyItemSignal.Dispatch (new rot.net.model.send.SendBuyItem (id, string.Empty));
			Service.Get<SignalManager>().showBlockInputPopupSignal.Dispatch (new EventDelegate ());
		}
	}
	
	private void Refresh()
	{
		totalPrice = 0;
		// Adds the incremental price of each purchase number about to be made. With buyCount 2 and
		// amount 3, it adds the gem prices of purchases 3, 4 and 5.
		for(int i = 0; i < amountMultiply; i++)
		{
			totalPrice += Service.Get<ConfigManager> ().GetShopConfig ().GetIncrementalPrice (productInfo.incrementalPrice, buyCount + 1 + i).gem;
		}
		lbAvailable.text = string.Format (LocalizationText.SLOT_MACHINE_BUY_COIN_AVAILABLE, Service.Get<UserData> ().vipPrivileges.luckyCoinMaxBuyTimePerDay - buyCount, Service.Get<UserData> ().vipPrivileges.luckyCoinMaxBuyTimePerDay);
		lbCost.text = string.Format (LocalizationText.SLOT_MACHINE_COIN_PRICE, totalPrice);
		lbAmount.text = (productInfo.quantity * amountMultiply).ToString ();
	}

	private void Close(GameObject o)
	{
		base.Hide ();
	}

	private void Buy(GameObject o)
	{
		if (IsEnoughGem()) {
			StartCoroutine(ContinueBuy());
		} else {
			Service.Get<SignalManager>().showErrorPopupSignal.Dispatch (new ErrorPopupParameter (LocalizationText.NOT_ENOUGH_GEM, LocalizationText.OK_UPCASE, null, ErrorPopupPriority.DEFAULT));
		}
	}
	
	private void MinusAmount(GameObject o)
	{
		if(amountMultiply <= 1)
		{
			return;
		}
		amountMultiply--;
		Refresh ();
	}
	
	private void PlusAmount(GameObject o)
	{
		// Raising the amount is refused when one more purchase would pass the daily cap, and the
		// warning mark plays instead.
		if(!IsBuyAvailable (1))
		{
			PlayTween();
			return;
		}
		amountMultiply ++;
		Refresh ();
	}

	private void PlayTween()
	{
		for(int i = 0; i < warningTweens.Length; i++)
		{
			warningTweens[i].ResetToBeginning();
			warningTweens[i].PlayForward();
		}
	}
	
	bool IsBuyAvailable(int addFactor = 0)
	{
		// With cap 5 and 3 bought, Show checks 3+1 ≤ 5 at amount 1. At amount 2, PlusAmount checks
		// 3+2+1 = 6, which is refused.
		bool available = buyCount + amountMultiply + addFactor <=  Service.Get<UserData> ().vipPrivileges.luckyCoinMaxBuyTimePerDay;
		return available;
	}
	
	bool IsEnoughGem()
	{
		// Uses totalPrice as last computed by Refresh, which runs after every amount change.
		bool isEnough = totalPrice <= Service.Get<UserData> ().gem;
		return isEnough;
	}
}
