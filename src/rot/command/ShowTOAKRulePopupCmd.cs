// Opens the two-of-a-kind rules popup.
namespace rot.command
{
    public class ShowTOAKRulePopupCmd : BaseShowPopupCmd
    {
        public override void Execute()
        {
            TOAKRulePopup popup = GetInstance<TOAKRulePopup>();
            popup.Show();
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/Event/TOAKRulePopup";
        }

        protected override string GetInjectName()
        {
            return string.Empty;
        }

        /// <summary>
        /// Overrides the base camera choice with PopupCamera.UI_2, as the VIP gift rules and all
        /// three received-gift commands do; ShowTOAKPopupCmd keeps the base choice.
        /// </summary>
        protected override PopupCamera GetCamera()
        {
            return PopupCamera.UI_2;
        }
    }
}
