// Opens the VIP gift rules popup.
namespace rot.command
{
    public class ShowVIPGiftRulePopupCmd : BaseShowPopupCmd
    {
        public override void Execute()
        {
            VIPGiftRulePopup popup = GetInstance<VIPGiftRulePopup>();
            popup.Show();
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/VIP/VIPGiftRulePopup";
        }

        protected override string GetInjectName()
        {
            return string.Empty;
        }

        /// <summary>
        /// The rules popup uses PopupCamera.UI_2 while ShowVIPGiftPopupCmd keeps the base camera,
        /// the same split as the two-of-a-kind popup and its rules.
        /// </summary>
        protected override PopupCamera GetCamera()
        {
            return PopupCamera.UI_2;
        }
    }
}
