/*
 * Displays one VIP daily gift entry through ItemInfoDisplayView. Random coupons show the coupon
 * name in label1, blank out the quantity, show obj1 and hide the star background. Every other type
 * clears label1 and hides obj1.
 */
using UnityEngine;
using rot.net.model;

namespace rot.main.view
{
    public class VIPDailyGiftItemView : MonoBehaviour
    {
        public ItemInfoDisplayView display;
        public UILabel label1;
        public GameObject obj1;

        public void Show(ItemInfo data)
        {
            NGUITools.SetActive(gameObject, true);
            display.Show(data);

            switch (data.type)
            {
                case ItemInfo.Type.RandomCoupon:
                    label1.text = Utils.GetRandomCouponName(data.GetConfigId());
                    display.quantity.text = string.Empty;
                    NGUITools.SetActive(obj1, true);
                    NGUITools.SetActive(display.starBG, false);
                    break;
                default:
                    // Non-coupon items leave the star background and quantity as display.Show set
                    // them.
                    label1.text = string.Empty;
                    NGUITools.SetActive(obj1, false);
                    break;
            }
        }

        public void Hide()
        {
            NGUITools.SetActive(gameObject, false);
        }
    }
}
