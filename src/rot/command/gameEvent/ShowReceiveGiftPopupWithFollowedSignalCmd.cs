// Opens the received gifts popup with its sound; the followed delegate runs when the popup closes.
using System.Collections.Generic;

namespace rot.command.gameEvent
{
    public class ShowReceiveGiftPopupWithFollowedSignalCmd : BaseShowPopupCmd
    {
        [Inject]
        public List<GiftInfo> giftInfos { get; set; }

        [Inject]
        public EventDelegate onCloseDelegate { get; set; }

        [Inject]
        public UISfx sfx { get; set; }

        public override void Execute()
        {
            // The sound plays first, before GetInstance; no other received-gift command plays one.
            SoundManager.Get().PlaySfx(sfx);
            ReceiveGiftPopup popup = GetInstance<ReceiveGiftPopup>();
            // onCloseDelegate is passed to Show, not invoked here; it is an EventDelegate, like
            // the onOk that ShowReadOMRecordResultPopupCmd hands to its popup.
            popup.Show(giftInfos, onCloseDelegate);
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/Event/ReceiveGiftPopup";
        }

        protected override string GetInjectName()
        {
            return string.Empty;
        }

        protected override PopupCamera GetCamera()
        {
            return PopupCamera.UI_2;
        }
    }
}
