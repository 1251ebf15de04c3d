/*
 * Shows the main release popup with no arguments under an empty inject name. Unlike the material
 * and reward popups, it uses PopupCamera.NONE and returns false from IsSetChildLayer.
 */
using strange.extensions.command.impl;
using UnityEngine;


namespace rot.main.releaseNewHero 
{
    public class ShowReleaseNewHeroPopupCmd : BaseShowPopupCmd
    {
        public ShowReleaseNewHeroPopupCmd()
        {
        }

        public override void Execute()
        {
            var reference = GetInstance<ReleaseNewHeroPopup>();
            reference.Show();
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/ReleaseNewHero/ReleaseNewHeroPopup";
        }

        protected override string GetInjectName()
        {
            return string.Empty;
        }

        protected override bool IsSetChildLayer(){
            return false;
        }

        protected override PopupCamera GetCamera(){
            return PopupCamera.NONE;
        }
    }
}
