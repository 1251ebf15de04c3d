/*
 * Shows a ranking title badge with its icon, name, activation progress and swap button. Show hides
 * the badge when the data is null or the rank is above 3, or when no title config exists. For the
 * local player's swappable title, it shows a progress bar until the activation delay has passed,
 * and a swap button that opens the title selection popup.
 */
using UnityEngine;
using rot.main.telvodexager;
using rot.config;
using drataTo.Utils.Core;

namespace rot.main.view
{
    public class RankingTitleView : MonoBehaviour
    {
        public UISprite titleIcon;
        public UILabel titleLabel;
        public UIProgressBar progressBar;
        public UITable table;
        public GameObject btSwapTitle;

        /// <summary>
        /// Assigned in Show before the helper checks run, because they read it.
        /// </summary>
        public RankingTitleData data;

        public void Awake()
        {
            UIEventListener.Get(btSwapTitle).onClick += Swap;
        }

        public void Show(RankingTitleData data)
        {
            // Ranks 1 to 3 pass this check. For example, rank 4 hides the badge, and data from an
            // earlier call stays stored.
            if (data == null || data.rank > 3)
            {
                NGUITools.SetActive(gameObject, false);
                return;
            }

            this.data = data;
            NGUITools.SetActive(gameObject, true);

            RankingTitleInfo info = Service.Get<ConfigManager>().GetRankingConfig().GetTitleInfo(data.type, data.rank);
            if(info == null)
            {
                NGUITools.SetActive(gameObject, false);
                return;
            }
            titleIcon.spriteName = info.icon;
            titleIcon.MakePixelPerfect();
            titleLabel.text = Localization.Get(info.name);

            bool hideProgressBar = false;
            // progress bar
            if (IsShowProgressBar())
            {
                // Elapsed seconds since the title started, measured against the configured
                // activation delay.
                long time = Utils.GetCurrentTimeUTC() - data.startTime;

                if (time >= info.delayToActivate)
                {
                    // Once the delay has passed, the bar is hidden rather than shown full.
                    hideProgressBar = true;
                }
                else
                {
                    // Fraction of the delay elapsed. For example, 900 of 3600 gives 0.25.
                    progressBar.value = ((float)time / (float)info.delayToActivate);
                }
            }
            // The bar is visible only for the local player's swappable title that is still
            // activating.
            NGUITools.SetActive(progressBar.gameObject, IsShowProgressBar() && !hideProgressBar);
            
            
            // The swap button uses the same condition as the progress bar: a swappable title owned
            // by the local user.
            NGUITools.SetActive(btSwapTitle, IsShowSwapBtn());
            
            // Relayout runs after the bar and button visibility are set, so the table closes any
            // gaps.
            table.Reposition();
        }

        bool IsShowProgressBar()
        {
            return data.canSwap && data.userId.Equals(Service.Get<UserData>().userId);
        }

        bool IsShowSwapBtn()
        {
            return data.canSwap && data.userId.Equals(Service.Get<UserData>().userId);
        }

        void Swap(GameObject o)
        {
            Service.Get<SignalManager>().showRankingSelectTitlePopupSignal.Dispatch();
        }
    }
}
