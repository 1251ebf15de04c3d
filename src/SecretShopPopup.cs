/*
 * Shows the secret shop as a popup with a resources panel, a countdown to the shop's close time
 * and a paid reset button. Show sets closeTime and the always-available flag, and Update reads
 * both every frame, so Show has to run first for the countdown to mean anything. Pressing reset
 * runs GetResetInfo, then a confirm popup, then a buy request. The response signal and product id
 * for that request are parked in WaitResponseShopData. The item contents are drawn by the
 * container through UpdateData.
 */
using System;
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.net.model.send;
using rot.main.view;
using rot.utils;
using rot.config;

public class SecretShopPopup : BasePopup
{
	public UITexture bg;
	public SecretShopContainer container;
	public GameObject resetBtn;
	public UILabel infoLabel;

	private long closeTime;
	private bool isAlwaysAvailable;

	protected override void Awake() {
		base.Awake();
		InitResourcesPanel();
		// The background arrives through a callback, so bg keeps its previous texture until the
		// load succeeds.
		RotTextureTools.OnGetTextureSuccess callback = texture => bg.mainTexture = texture;
		Service.Get<RotTextureTools>().GetTexture(RotTextureTools.BG_HERO_AND_ITEM, callback);
		UIEventListener.Get(resetBtn).onClick += RefreshShop;
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack() {
		return global::MethodClickAndroidBack.Back;
	}

	private void InitResourcesPanel() {
		EventDelegate onBackEvents = new EventDelegate(delegate()
			{
				BackPopup();
			});

		InstantiateUserResourcesPanelParameter param = new InstantiateUserResourcesPanelParameter(
		    gameObject
			, new UpdateType[]{UpdateType.GEM, UpdateType.GOLD, UpdateType.CLOVER}
			, LocalizationText.SHOP_SECRET
			, onBackEvents
			, UserResourcesLeftCornerType.None);

		Service.Get<SignalManager>().instantiateUserResourcesPanelSignal.Dispatch(param);
	}

	public void Show() {
		// closeTime is the shop's open time plus the configured duration, and Update treats its
		// difference from Utils.GetCurrentTimeUTC as seconds.
		closeTime = Service.Get<ShopGeneralData>().GetSecretShopOpenTime() + Service.Get<ConfigManager>().GetConstantConfig().secretShopDuration;
		NGUITools.SetActive(this.gameObject, true);
		isAlwaysAvailable = Utils.IsSecretShopAlwaysAvailable();
		// When the shop never closes, the timer text is cleared here and Update returns at once,
		// so the timer never closes the popup.
		if (isAlwaysAvailable) {
			infoLabel.text = string.Empty;
		}
	}

	public void UpdateData(bool isRefresh) {
		container.UpdateData(isRefresh);
	}

	private void RefreshShop(GameObject o) {
		ResetProductInfo resetProductInfo = GetResetInfo();
		if (resetProductInfo != null)
		{
			EventDelegate onOkEvent = new EventDelegate(delegate()
				{
					int productId = resetProductInfo.id;
					// These are set before the buy request is dispatched, so the shared
					// WaitResponseShopData already holds this reset's signal and product id when
					// the request goes out.
					WaitResponseShopData.Instance.signal =  Service.Get<SignalManager>().onResetSecretShopRespondSignal;
					WaitResponseShopData.Instance.cookie = productId;
					Service.Get<GameStaticData>().currentFeatureTracking = Reasons.SHOP_SECRET;
					Service.Get<SignalManager>().sendBuyItemSignal.Dispatch(new SendBuyItem(productId));
				});
			string confirmContent = string.Format(LocalizationText.SECRET_SHOP_RESET_CONFIRM, resetProductInfo.gem, resetProductInfo.purchasedCount);

			Service.Get<SignalManager>().showConfirmPopupSignal.Dispatch(new ConfirmPopupParameter(string.Empty, confirmContent, null, onOkEvent));
		}
		else
		{
			Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(
				LocalizationText.SECRET_SHOP_OUT_OF_RESET, LocalizationText.OK));
		}
	}

	private void Update() {
		if (isAlwaysAvailable) {
			return;
		}
		// Example: closeTime 1000 and a current time of 400 leave 600 seconds, shown as 00:10:00;
		// at zero or below the popup closes itself.
		double timeRemain = closeTime - Utils.GetCurrentTimeUTC();


		TimeSpan ts = TimeSpan.FromSeconds(timeRemain);
		string remainTime = ts.Hours.ToString("00") + ":" + ts.Minutes.ToString("00") + ":" + ts.Seconds.ToString("00");
		string timeChanfeContent = string.Format(LocalizationText.SECRET_SHOP_TIMER_CONTENT,remainTime);
		infoLabel.text = timeChanfeContent;

        if (ts.TotalSeconds <= 0) {
            BackPopup();
        }
	}

	private ResetProductInfo GetResetInfo() {

		ResetProductInfo info = Service.Get<ConfigManager>().GetShopConfig().GetSecretShopResetInfo();
		VipPrivileges vip = Service.Get<UserData>().vipPrivileges;
		// A reset is allowed while the number already bought is below the VIP allowance, and it is
		// priced at tier purchasedCount+1, the next reset. Example: 2 bought with an allowance of
		// 3 gives the tier-3 price; 3 bought returns null, which RefreshShop turns into the
		// out-of-resets error.
		if (info.purchasedCount < vip.secretShopResetTime)
		{
			ItemIncrementalPriceData incrementalPrice = Service.Get<ConfigManager>().GetShopConfig().GetIncrementalPrice(info.incrementalPrice
				, info.purchasedCount+1);
			info.gem = incrementalPrice.gem;
			info.gem = incrementalPrice.gem;
			return info;
		}

		return null;
	}
}
