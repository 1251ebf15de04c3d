// Opens the popup that shows the gifts received.
using System.Collections.Generic;

namespace rot.command.gameEvent
{
    public class ShowReceiveGiftPopupCmd : BaseShowPopupCmd
    {
        [Inject]
        public List<GiftInfo> giftInfos { get; set; }

        public override void Execute()
        {
            ReceiveGiftPopup popup = GetInstance<ReceiveGiftPopup>();
            // The gift list goes straight to Show; of the three commands that load this prefab,
            // this one passes no close callback and plays no sound.
            popup.Show(giftInfos);
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/Event/ReceiveGiftPopup";
        }

        protected override string GetInjectName()
        {
            return string.Empty;
        }

        /// <summary>
        /// UI_2, as in the other two commands that load the same prefab path.
        /// </summary>
        protected override PopupCamera GetCamera()
        {
            return PopupCamera.UI_2;
        }
    }
}
