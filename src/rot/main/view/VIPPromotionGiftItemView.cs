/*
 * One promotion gift entry. It activates itself and passes the gift to ReciveGiftItemView.Show.
 * For hero and item gifts it then replaces the quality background, using the hero's grade or the
 * equipment config id. Other gift types keep whatever background display.Show set.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.config;

namespace rot.main.view {
    public class VIPPromotionGiftItemView : MonoBehaviour {
        public ReciveGiftItemView display;

        public void Show(GiftInfo giftInfo) {
            NGUITools.SetActive(gameObject, true);
            display.Show(giftInfo);

            switch(giftInfo.type) {
                case GiftType.HERO:
                    HeroAdvanceStats adv = Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(giftInfo.GetConfigId());
                    display.bg_quality.spriteName = Utils.GetHeroQualityBg(adv.grade, display.bg_quality);
                    break;

                case GiftType.ITEM:
                    // An EquipmentData is built here only to obtain the config id used for the
                    // quality background.
                    EquipmentData data = new EquipmentData(giftInfo.GetEquipmentConfigId(), 0, 0);
                    display.bg_quality.spriteName = Utils.GetEquipmentQualityBg(data.GetConfigId(), display.bg_quality);
                    break;
            }
        }

        public void Hide() {
            NGUITools.SetActive(gameObject, false);
        }
    }
}
