/*
 * Shows the hero combine prepare popup with the injected parameter through the popup base command.
 * It supplies its prefab path and inject name and returns false from IsSetChildLayer.
 */
namespace rot.command
{
    public class ShowHeroCombinePreparePopupCmd : BaseShowPopupCmd
    {
        #region Inject
        [Inject]
        public HeroCombinePrepareParameter param { get; set; }
        #endregion

        #region Override Methods
        public override void Execute()
        {
            HeroCombinePreparePopup popup = GetInstance<HeroCombinePreparePopup>();
            popup.Show(param);
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/Combine/HeroCombinePreparePopup";
        }

        protected override string GetInjectName()
        {
            return "HeroCombinePreparePopup";
        }

        protected override bool IsSetChildLayer()
        {
            return false;
        }
        #endregion
    }
}
