/*
 * Shows a single gift's icon, quality background and quantity through GameEventTool. The border is
 * reset to bg_29 on each call, so a reused view drops a previous scroll gift's empty border.
 */
using rot.tools.gameEvent;
using UnityEngine;

public class GiftView : MonoBehaviour
{
    public UISprite border;
    public UISprite bg;
    public UISprite sp_icon;
    public UILabel lb_quantity;

    public void Show(GiftInfo giftInfo) {
       
        NGUITools.SetActive(gameObject, true);
        Utils.SetSpriteName(border,"bg_29");
        if (giftInfo.type == GiftType.SCROLL) {
            Utils.SetSpriteName(border, "empty");
        }
        GameEventTool.SetGiftIcon(giftInfo, sp_icon, bg, lb_quantity, 1);
    }

    public void Hide() {
        NGUITools.SetActive(gameObject, false);
    }

}
