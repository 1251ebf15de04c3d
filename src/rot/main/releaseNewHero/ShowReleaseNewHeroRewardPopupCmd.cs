/*
 * Plays a sound effect, then shows the reward popup with the injected gift list and title, on the
 * UI_2 popup camera under an empty inject name.
 */
using System.Collections.Generic;
using strange.extensions.command.impl;
using UnityEngine;


namespace rot.main.releaseNewHero 
{
    public class ShowReleaseNewHeroRewardPopupCmd : BaseShowPopupCmd
    {
        public ShowReleaseNewHeroRewardPopupCmd()
        {
        }
        [Inject]
         public List<GiftInfo> Gift{get;set;}

         [Inject]
         public string title{get;set;}
         /// <summary>
         /// Unlike Gift and title, sfx has no [Inject] attribute, so injection does not set it and
         /// Execute plays whatever value it already holds.
         /// </summary>
         public UISfx sfx{get;set;}

        public override void Execute()
        {
            SoundManager.Get().PlaySfx(sfx);
            var reference = GetInstance<ReleaseNewHeroRewardPopup>();
            reference.Show(Gift, title);
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/ReleaseNewHero/ReleaseNewHeroRewardPopup";
        }

        protected override string GetInjectName()
        {
            return string.Empty;
        }

        protected override PopupCamera GetCamera(){
            return PopupCamera.UI_2;
        }
    }
}
