/*
 * Shows the hero preview popup from the book through the popup base command, using its prefab path
 * and inject name. The popup receives the injected hero list, the starting hero ID and the exit
 * callback.
 */
using System.Collections.Generic;
namespace rot.command
{
    public class ShowHeroPreviewInBookPopupCmd : BaseShowPopupCmd
    {
        #region Properties
        [Inject]
        public int heroID { get; set; }
        [Inject]
        public List<ICollectData> listHero { get; set; }
        [Inject]
        public EventDelegate onExit { get; set; }
        #endregion
        public override void Execute()
        {
            var popup = GetInstance<HeroPreviewInBookPopup>();
            popup.Show(listHero, heroID, onExit);
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/Book/HeroPreviewInBookPopup";
        }

        protected override string GetInjectName()
        {
            return "HeroPreviewInBookPopup";
        }

    }
}
