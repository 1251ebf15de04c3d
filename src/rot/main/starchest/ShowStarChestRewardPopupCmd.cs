/*
 * Shows the star chest reward popup for the injected ScenarioStarChestInfo: Execute obtains the
 * popup through GetInstance and passes the info to Show, while the overrides return a prefab path
 * directly under GUIPrefabs, an empty inject name and the UI_2 camera.
 */
using UnityEngine;

namespace rot.main.starchest
{
    public class ShowStarChestRewardPopupCmd : BaseShowPopupCmd
    {
        #region Properties

        [Inject]
        public ScenarioStarChestInfo info { get; set; }

        #endregion

        #region Methods and Structures

        public ShowStarChestRewardPopupCmd()
        {
            
        }

        public override void Execute()
        {
            StarChestRewardPopup popup = GetInstance<StarChestRewardPopup>();
            popup.Show(info);
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/StarChestRewardPopup";
        }

        protected override string GetInjectName()
        {
            return string.Empty;
        }
        protected override PopupCamera GetCamera()
        {
            return PopupCamera.UI_2;
        }
        #endregion
    }
}
