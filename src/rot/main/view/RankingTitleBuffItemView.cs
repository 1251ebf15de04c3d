/*
 * Shows one active title buff icon, with its description available as a tooltip. Show hides the
 * item unless the title is activated, then picks a sprite by the title's type. It formats the
 * description into content, which OnTapBuff later shows as a tooltip anchored on this object.
 */
using UnityEngine;
using rot.main.telvodexager;
using rot.config;
using drataTo.Utils.Core;

namespace rot.main.view
{
    public class RankingTitleBuffItemView : MonoBehaviour
    {
        public UISprite icon;

        /// <summary>
        /// Filled in Show and read by OnTapBuff, so a tap before any successful Show passes the
        /// earlier or unset value.
        /// </summary>
        string content;

        void Awake()
        {
            UIEventListener.Get(gameObject).onClick += OnTapBuff;
        }

        public void Show(RankingTitleData data)
        {
            // Inactive titles are hidden before any config lookup happens.
            if (!RankingCacheData.IsTitleActivated(data))
            {
                Hide();
                return;
            }

            NGUITools.SetActive(gameObject, true);

            RankingTitleInfo info = Service.Get<ConfigManager>().GetRankingConfig().GetTitleInfoByIndex(data.typeIndex);
            // The localized description's first placeholder receives the title's configured value.
            content = string.Format(Localization.Get(info.desc), info.GetValue());
            
            // Tab types other than the three handled below leave the sprite name empty.
            string spriteName = string.Empty;
            switch (data.type)
            {
                case RankingTabType.FORTUNE:
                    spriteName = "buff_gold";
                    break;

                case RankingTabType.LEVEL:
                    spriteName = "buff_exp";
                    break;

                case RankingTabType.POWER:
                    spriteName = "buff_power";
                    break;

            }
            icon.spriteName = spriteName;
            icon.MakePixelPerfect();
        }

        public void Hide()
        {
            NGUITools.SetActive(gameObject, false);
        }

        void OnTapBuff(GameObject o)
        {
            // Anchors the tooltip on this item's object with a zero offset.
            Service.Get<SignalManager>().showTooltipAtPositionSignal.Dispatch(new ShowTooltipAtPositionParameter(content, Vector3.zero, gameObject, 0));
        }
    }
}
