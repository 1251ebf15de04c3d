// The bonus a treasure pack gives besides its gems: a random coupon, its icon and name.
using drataTo.Utils.Core;
using UnityEngine;

namespace rot.main.giftbox
{
	public class SpecialTreasureBonusRewardView : MonoBehaviour
	{
		public UISprite icon;
		public UILabel lb_name;

		public void Show(int couponId)
		{
			NGUITools.SetActive(gameObject, true);
			icon.spriteName = Utils.GetCouponIcon(Service.Get<ConfigManager>().GetRandomCouponConfig().GetCouponInfoById(couponId), icon);
			lb_name.text = Utils.GetRandomCouponName(couponId);
		}

		public void Hide()
		{
			NGUITools.SetActive(gameObject, false);
		}
	}
}
