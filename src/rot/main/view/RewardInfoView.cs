/*
 * Shows a reward's quantity and its lowercased icon sprite, or hides the widget when there is
 * nothing to show.
 */
using UnityEngine;
using rot.main;
using rot.main.telvodexager;

namespace rot.main.view
{
    public class RewardInfoView : MonoBehaviour
    {

        public UILabel label;
        public UISprite icon;

        public void Show(int quantity, string icon)
        {
            // The widget is activated first so the zero or empty case below can deactivate it
            // again.
            NGUITools.SetActive(gameObject, true);
            if (quantity == 0 || icon == string.Empty)
            {
                Hide();
            }
            else
            {
                label.text = quantity.ToString();
                this.icon.spriteName = icon.ToLower();
            }

        }

        public void Hide()
        {
            NGUITools.SetActive(gameObject, false);
        }
    }
}
