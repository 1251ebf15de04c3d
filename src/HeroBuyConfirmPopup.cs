/*
 * Confirmation popup for buying one hero from the shop. Show stores the product and the response
 * signal, then builds a HeroData from the product's configId to draw the icon, quality, stars,
 * name, base stats and price. The buy button puts the signal and the product id into the shared
 * WaitResponseShopData instance, sets the feature-tracking reason, dispatches the buy request and
 * hides the popup. The close button and the Android back button only hide it.
 */
using UnityEngine;
using rot.main.view;
using rot.config;
using rot.main.telvodexager;
using drataTo.Utils.Core;

public class HeroBuyConfirmPopup  : BasePopup {
	
	#region Variables
	public UISprite heroIcon;
	public UISprite heroQuality;
	public UISprite heroStar;
	public UILabel heroName;
	
	public UILabel lb_atk;
	public UILabel lb_atkSpeed;
	public UILabel lb_critRate;
	public UILabel lb_def;
	public UILabel lb_hp;
	public UILabel lb_mobility;
	public UILabel lb_price;
	
	public GameObject buyBtn;
	public GameObject closeBtn;

	ShopItemProductInfo data;
	
	/// <summary>
	/// The caller's response signal. Buy hands it to WaitResponseShopData together with the product
	/// id as cookie.
	/// </summary>
	strange.extensions.signal.impl.Signal<Sfs2X.Entities.Data.ISFSObject> signal;
	#endregion

	#region Monobehavior Functions
	
	void Awake ()
	{
		base.Awake();
		UIEventListener.Get(buyBtn).onClick += Buy;
		UIEventListener.Get(closeBtn).onClick += Hide;
	}
	
	#endregion

	#region Public Functions

	public void Show(ShopItemProductInfo product, strange.extensions.signal.impl.Signal<Sfs2X.Entities.Data.ISFSObject> signal){
		NGUITools.SetActive(gameObject, true) ;
		data = product;
		this.signal = signal;
		// A temporary HeroData built only to derive display values, with its second argument fixed
		// at 1.
		HeroData hero = new HeroData (data.configId, 1);
		heroIcon.spriteName = Utils.GetHeroIcon (hero.HeroAdvanceStats, heroIcon);
		heroQuality.spriteName = Utils.GetHeroQualityBg (hero.grade);
		heroName.text = Utils.GetHeroFullName(hero);
		heroStar.spriteName = Utils.GetHeroStarSpriteName(hero);
		heroStar.MakePixelPerfect ();
		EntityAbilities entityAbilities = hero.GetBasicAbilities();

		SetAbilitiesText (lb_atk, entityAbilities.atkPW, string.Empty);
		SetAbilitiesText (lb_def, entityAbilities.defPW, string.Empty);
		SetAbilitiesText (lb_hp, entityAbilities.maxHp, string.Empty);
		// Attack speed and mobility are multiplied by 10 for display. SetAbilitiesText then
		// truncates, so an atkSPD of 1.25 shows as 12.
		SetAbilitiesText (lb_atkSpeed, entityAbilities.atkSPD * 10, string.Empty);
        SetAbilitiesText(lb_mobility, (int)(entityAbilities.movSPD * 10), string.Empty);
        SetAbilitiesText (lb_critRate, entityAbilities.criC, string.Empty);
		lb_price.text = Utils.GetShopItemPriceWithIcon(data);
	}

	/// <summary>
	/// Truncates the value toward zero and prefixes it with the bonus-stats color in brackets. A
	/// value of 152.7 gives "[color]152" plus extra.
	/// </summary>
	private void SetAbilitiesText (UILabel label, double value, string extra = "")
	{
		var color = ScriptableObjectData.textColorTools.bonusStatsColor.GetColor ();
		label.text = "[" + color + "]" + (int)(value) + extra;
	}

	private void Buy(GameObject o)
	{
		// Runs at once. Unlike the merchant rows, there is no gem confirmation step here.
		var buyFunction = new EventDelegate(() => {
            var waitData = WaitResponseShopData.Instance;
            // The signal and cookie are recorded before the request is dispatched, so the pending
            // purchase is in place when the buy goes out.
            waitData.signal = signal;
            waitData.cookie = data.id;
            Service.Get<GameStaticData>().currentFeatureTracking = Reasons.SHOP_CHEST;
            Service.Get<SignalManager>().sendBuyItemSignal.Dispatch(new rot.net.model.send.SendBuyItem(data.id, string.Empty));
		});
		
		buyFunction.Execute();
		Hide();
	}
	
	private void Hide(GameObject o)
	{
		Hide();
	}
	
	protected override MethodClickAndroidBack MethodClickAndroidBack ()
	{
		return global::MethodClickAndroidBack.Close;
	}

	#endregion
}
