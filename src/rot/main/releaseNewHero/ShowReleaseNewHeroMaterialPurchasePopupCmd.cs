/*
 * Shows the material purchase popup for the injected materialId, with an empty inject name and the
 * UI_2 popup camera.
 */
using strange.extensions.command.impl;
using UnityEngine;


namespace rot.main.releaseNewHero 
{
    public class ShowReleaseNewHeroMaterialPurchasePopupCmd : BaseShowPopupCmd
    {
        public ShowReleaseNewHeroMaterialPurchasePopupCmd()
        {
        }
        
        [Inject]
        public int materialId{get;set;}

        public override void Execute()
        {
            var reference = GetInstance<ReleaseNewHeroMaterialPurchasePopup>();
            reference.Show(materialId);
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/ReleaseNewHero/ReleaseNewHeroMaterialPurchasePopup";
        }

        protected override string GetInjectName()
        {
            return string.Empty;
        }

        /// <summary>
        /// UI_2 is the same camera the reward popup uses, while the main release popup uses NONE.
        /// </summary>
        protected override PopupCamera GetCamera(){
            return PopupCamera.UI_2;
        }
    }
}
