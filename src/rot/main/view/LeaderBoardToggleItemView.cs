/*
 * Leaderboard tab button. A click styles it as selected, asks the table to show its leaderboard
 * type, and resets each button in another to the unselected style.
 */
using UnityEngine;

namespace rot.main.view
{
    public class LeaderBoardToggleItemView : MonoBehaviour
    {
        public UISprite bg;

        public UILabel lb;

        public Color32 color_select;

        public Color32 color_unselect;

        public LeaderBoardType type;

        public LeaderboardTableView table;

        public LeaderBoardToggleItemView[] another;

        void Awake()
        {
            UIEventListener.Get(this.gameObject).onClick += OnClickObj;
        }
        public void OnClickObj(GameObject o)
        {
            // The selected style is bg_26 at width 229, and DeActive restores bg_15 at width 211.
            bg.width = 229;
            bg.spriteName = "bg_26";
            lb.color = color_select;
            table.Show(type);

            // another must not include this button, or the loop would unselect it right after
            // selecting it.
            for (int i = 0; i < another.Length; i++)
            {
                another[i].DeActive();
            }
        }
        public void DeActive()
        {
            bg.spriteName = "bg_15";
            bg.width = 211;
            lb.color = color_unselect;
        }
    }
}
