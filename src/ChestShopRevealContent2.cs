/*
 * Switches a chest shop panel between two content views, and on the second view fills and animates
 * two scrolling lists with the chest's possible rewards. Button clicks wired in Awake call
 * RevealContent1 or RevealContent2. Each of these plays both tweens in one direction and flips
 * autoRotateRandomItemList. Update reads that flag each frame to drive the lists. The chestType
 * field picks which configured reward pool the lists receive, while SetPrice and SetBuy1BtnFree
 * update the price views and the single-buy sprite separately.
 */
using UnityEngine;
using rot.config;
using drataTo.Utils.Core;
using rot.main.config;

public class ChestShopRevealContent2 : MonoBehaviour {

	public GameObject content1, content2;

	public UIPlayTween tweenContent1, tweenContent2;

	public CustomFlashingText customFlashingText;

	public PriceWithUnitView priceOneView, priceTenView;

	public UISprite buy1Btn;

	public rot.main.view.ButtonView buttonViewToContent2, buttonBackToContent1;

	public  ChestShopAutoScrollList heroListWheel, itemListWheel;

	public ChestType chestType;

	/// <summary>
	/// Set only by the two reveal methods; while true, Update advances both lists by the frame
	/// time.
	/// </summary>
	bool autoRotateRandomItemList = false;

	void Awake()
	{
		buttonViewToContent2.clickSignal.AddListener(RevealContent2);
		buttonBackToContent1.clickSignal.AddListener(RevealContent1);
	}

	/// <summary>
	/// Removes the same handlers added in Awake so the button signals stop calling into a destroyed
	/// object.
	/// </summary>
	void OnDestroy(){
		buttonViewToContent2.clickSignal.RemoveListener(RevealContent2);
		buttonBackToContent1.clickSignal.RemoveListener(RevealContent1);
	}

	void Start () {
	
	}

	public void RevealContent1()
	{
		// Play(false) runs both tweens in reverse and Play(true) runs them forward, so the two
		// views swap together.
		tweenContent1.Play(false);
		tweenContent2.Play(false);
		autoRotateRandomItemList=false;
	}

	public void RevealContent2 ()
	{
		tweenContent1.Play(true);
		tweenContent2.Play(true);
		autoRotateRandomItemList=true;

		// Each case re-initialises both lists with a count and a pool from the chest shop config:
		// 10 and 10 for Bronze and Silver, 1 and 5 for Gold, where both lists take heroes split
		// into hot and not-hot.
		switch(chestType)
		{
		case ChestType.Bronze:
		{
			heroListWheel.Init (10,Service.Get<ConfigManager>().GetChestShopConfig().goldChestItems,GiftType.HERO);
			itemListWheel.Init (10,Service.Get<ConfigManager>().GetChestShopConfig().goldChestItems,GiftType.ITEM);
			break;
		}
		case ChestType.Silver:
		{
			heroListWheel.Init (10,Service.Get<ConfigManager>().GetChestShopConfig().premiumChestItems,GiftType.HERO);
			itemListWheel.Init (10,Service.Get<ConfigManager>().GetChestShopConfig().premiumChestItems,GiftType.ITEM);
			break;
		}
		case ChestType.Gold:
		{			
			// hero list when open box Gold
			heroListWheel.Init (1, Service.Get<ConfigManager> ().GetChestShopConfig ().GetHotHeroes (), GiftType.HERO);
			itemListWheel.Init (5, Service.Get<ConfigManager> ().GetChestShopConfig ().GetNotHotHeroes (), GiftType.HERO);
			break;
		}
		}
	}

	public void SetPrice (ShopChestData data)
	{
		priceOneView.SetPrice (data.oneGoldPrice, data.oneGemPrice, null);
		priceTenView.SetPrice (data.tenGoldPrice, data.tenGemPrice, null);
	}

	public void SetBuy1BtnFree (bool isFree)
	{
		if (isFree) {
			buy1Btn.spriteName = "freebtn";
		} else {
			buy1Btn.spriteName="open1btn";
		}
	}

	void Update ()
	{
		if (autoRotateRandomItemList) {
			heroListWheel.OnUpdate(Time.deltaTime);
			itemListWheel.OnUpdate(Time.deltaTime);
		}
	}	
}
