// One crowd-control slot under the boss bar: the effect's icon while it lasts.
using utils.hudtext;
using UnityEngine;

namespace rot.main.view
{
    public class BossCCView : MonoBehaviour
    {
        public UISprite icon;

        public void Show(HUDCCInfo info)
        {
            icon.spriteName = info.icon;
            NGUITools.SetActive(gameObject, true);
        }

        public void Hide()
        {
            NGUITools.SetActive(gameObject, false);
        }
    }
}
