// Opens the VIP promotion gift popup as a queued notify popup.
namespace rot.command
{
    public class ShowVipPromotionGiftPopupCmd : BaseShowPopupCmd
    {
        [Inject]
        public ShowPopupNotifyParameter parameter { get; set; }

        public override void Execute()
        {
            VipPromotionGiftPopup popup = GetInstance<VipPromotionGiftPopup>();
            // The whole notify parameter goes to Show, whereas ShowCheckInPopupCmd passes only its
            // onContinueQueue; how the queue goes on from here is up to VipPromotionGiftPopup.
            popup.Show(parameter);
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/VIP/VipPromotionGiftPopup";
        }

        protected override string GetInjectName()
        {
            return string.Empty;
        }
    }
}
