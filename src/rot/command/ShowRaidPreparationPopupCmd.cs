// Opens the raid preparation popup, which spends raid tickets on the chosen dungeon.

namespace rot.command
{
    public class ShowRaidPreparationPopupCmd : BaseShowPopupCmd
    {
        public override void Execute()
        {
            GetInstance<RaidPreparationPopup>().Show();
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/Popup/RaidPreparationPopup";
        }

        protected override string GetInjectName()
        {
            return string.Empty;
        }
    }
}
