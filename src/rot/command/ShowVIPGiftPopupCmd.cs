// Opens the VIP gift popup.
namespace rot.command
{
    public class ShowVIPGiftPopupCmd : BaseShowPopupCmd
    {
        public override void Execute()
        {
            VIPGiftPopup popup = GetInstance<VIPGiftPopup>();
            popup.Show();
        }

        /// <summary>
        /// Loads from the VIP prefab folder, not Event, but in the same pattern: no inject name and
        /// the base class's camera.
        /// </summary>
        protected override string GetAssetPath()
        {
            return "GUIPrefabs/VIP/VIPGiftPopup";
        }

        protected override string GetInjectName()
        {
            return string.Empty;
        }
    }
}
