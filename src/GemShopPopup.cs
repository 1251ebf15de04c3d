/*
 * Popup for the gem shop, with a VIP progress header and one toggle button that swaps between the
 * gem item list and the VIP privileges panel. Show activates the popup, fills the VIP header from
 * UserData, resets to the gem list and refreshes the gem container. It also shows the recharge
 * event object only when that event is available. showGemItem records which panel is visible, so
 * the toggle knows which way to switch.
 */
using drataTo.Utils.Core;
using rot.config;
using rot.main.view;
using rot.net.model;
using UnityEngine;
using rot.main.telvodexager;

public class GemShopPopup : BasePopup
{
	public UILabel lb_vipLevel;
	public UILabel lb_vipExp;
	public UIProgressBar progressBar_vip;
	public UILabel lb_note;

	public GameObject btn_vipPrivileges;
	public GameObject btn_close;

	public GameObject rechargeEvent;

	public GameObject wg_vipPrivileges;
	public GameObject wg_gemItem;

	public ShopGemContainer container;
	private bool showGemItem = true;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btn_vipPrivileges).onClick += ChangeShop;
		UIEventListener.Get(btn_close).onClick += Close;
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.Close;
	}

	private void InitResourcesPanel()
	{
		EventDelegate ed = new EventDelegate(
		() => {
			Hide();
		});

		InstantiateUserResourcesPanelParameter parameter = new InstantiateUserResourcesPanelParameter(
			gameObject, new UpdateType[] {UpdateType.GEM,UpdateType.GOLD,UpdateType.CLOVER}, LocalizationText.SHOP_GEM,
			ed, UserResourcesLeftCornerType.None);
		Service.Get<SignalManager>().instantiateUserResourcesPanelSignal.Dispatch(parameter);
	}

	public void Show(EventDelegate exitEvent)
	{
		NGUITools.SetActive(gameObject, true);
		InitVipPanel();
		// The popup opens on the gem list each time, whichever panel was visible when it was last
		// closed.
		ShowGemItem();
		container.Show();
        
		NGUITools.SetActive(rechargeEvent, Utils.CheckEventAvailable(SelectEventBtnView.EventType.Recharge.ToString()));
	}

	private void InitVipPanel()
	{
		UserData userData = Service.Get<UserData>();
		int currentVipLevel = userData.GetVipLevel();
		this.lb_vipLevel.text = currentVipLevel.ToString();
		// At max level the exp and note labels are hidden and the bar is shown full.
		if (VipTools.IsMaxVipLevel(currentVipLevel))
		{
			ShowNextVipLevel(false);
			progressBar_vip.value = 1;
		}
		else
		{
			ShowNextVipLevel(true);
			// For example, 300 points with 500 needed shows "300/500", a note asking for 200 more
			// to reach the next level, and a bar at 0.6.
			this.lb_vipExp.text = (userData.vipPoint) + "/" + VipTools.NextVipLevelExp(currentVipLevel);
			this.lb_note.text = string.Format(LocalizationText.NEED_POINT_VIP_LEVELUP, VipTools.NextVipLevelExp(currentVipLevel) - userData.vipPoint, LocalKeys.ICON_GEM, (currentVipLevel + 1));
			progressBar_vip.value = (float)userData.vipPoint / (float)VipTools.NextVipLevelExp(currentVipLevel);
		}
	}

	private void ShowNextVipLevel(bool active)
	{
		NGUITools.SetActive(lb_vipExp.gameObject, active);
		NGUITools.SetActive(lb_note.gameObject, active);
	}

	/// <summary>
	/// Flips between the two panels. The button label always names the panel that the next click
	/// would switch to.
	/// </summary>
	private void ChangeShop(GameObject o)
	{
		if (showGemItem)
		{
			ShowVipPrivileges();
		}
		else
		{
			ShowGemItem();
		}
	}

	private void ShowGemItem()
	{
		showGemItem = true;
		btn_vipPrivileges.GetComponentInChildren<UILabel>().text = LocalizationText.VIP_PRIVILEGES;
		NGUITools.SetActive(wg_vipPrivileges, false);
		NGUITools.SetActive(wg_gemItem, true);
	}

	private void ShowVipPrivileges()
	{
		showGemItem = false;
		btn_vipPrivileges.GetComponentInChildren<UILabel>().text = LocalizationText.GEM_SHOP;
		NGUITools.SetActive(wg_gemItem, false);
		NGUITools.SetActive(wg_vipPrivileges, true);
	}

	private void Close(GameObject o)
	{
		Hide();
	}
}
