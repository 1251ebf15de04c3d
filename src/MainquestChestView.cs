/*
 * Places a chest marker along an anchor widget and shows a reward tooltip while its preview button
 * is held. Show stores the reward stats that the press handler later reads, so it has to run
 * before the button is pressed. Pressing turns the stored stats into a gift list and dispatches it
 * on a tooltip signal, and releasing hides the cached tooltip popup.
 */
using UnityEngine;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.config;
using rot.main.telvodexager;
using rot.main.view;

public class MainQuestChestView : MonoBehaviour
{
	public UIWidget widget;
	public UISprite sprite;
	public UILabel lb_questRequuire;
	public MainquestRewardButtonView rewardPreviewBtnView;
	private QuestSeriesRewardStats reward;

	void Awake()
	{
		rewardPreviewBtnView.On_BtnDown = OnPreviewButtonDown;
		rewardPreviewBtnView.On_BtnRelease = OnPreviewButtonRelease;
	}

	public void Show(float relative, UIWidget anchor, QuestSeriesRewardStats info)
	{
		widget.SetAnchor(anchor.gameObject);
		// relative is the fraction of the anchor's width at which the chest's left edge sits, so
		// 0.5 puts it at the midpoint.
		widget.leftAnchor.relative = relative;
		sprite.spriteName = info.chestIcon;
		sprite.MakePixelPerfect();
		// MakePixelPerfect first sets the native size, then the height is fixed at 50 and the
		// width follows the sprite's aspect ratio.
		sprite.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnHeight;
		sprite.height = 50;
		reward = info;
		lb_questRequuire.text = info.completedQuestsCount.ToString ();
	}

	public void OnPreviewButtonDown()
	{
		Service.Get<SignalManager>().showGuildBossChestRewardTooltipSignal.Dispatch(ConvertToGift());
	}
	private List<GiftInfo> ConvertToGift()
	{
		List<GiftInfo> gifts = new List<GiftInfo>();
		
		if (reward.gold > 0)
		{
			gifts.Add(new GiftInfo(GiftType.GOLD, reward.gold, string.Empty));
		}
		if (reward.gem > 0)
		{
			gifts.Add(new GiftInfo(GiftType.GEM, reward.gem, string.Empty));
		}
		// An id of -1 means no reward of that kind, so a gift needs both a real id and a positive
		// quantity.
		if (reward.itemId != -1 && reward.itemQuantity > 0)
		{
			gifts.Add(new GiftInfo(GiftType.RANDOM_EQUIPMENT, reward.itemQuantity, reward.itemId.ToString()));
		}
		if (reward.heroId != -1 && reward.heroQuantity > 0)
		{
			gifts.Add(new GiftInfo(GiftType.HERO, reward.heroQuantity, reward.heroId.ToString()));
		}
		if (reward.randomCouponId != -1 && reward.randomCouponQuantity > 0)
		{
			gifts.Add(new GiftInfo(GiftType.RANDOM_COUPON, reward.randomCouponQuantity, reward.randomCouponId.ToString()));
		}
		return gifts;
	}
	public void OnPreviewButtonRelease()
	{
		GameObject go = Service.Get<GameStaticData>().GetCachePopup(typeof(GuildBossChestRewardTooltip));
		NGUITools.SetActiveSelf(go.gameObject, false);
	}
}
