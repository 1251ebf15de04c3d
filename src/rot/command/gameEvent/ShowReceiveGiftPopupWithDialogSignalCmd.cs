// Opens the received gifts popup; the dialog signal is dispatched with its dialog when the popup closes.
using System.Collections.Generic;
using strange.extensions.signal.impl;

namespace rot.command.gameEvent
{
    public class ShowReceiveGiftPopupWithDialogSignalCmd : BaseShowPopupCmd
    {
        /// <summary>
        /// Strange binds injections by type, so the gift list, the signal and the dialog are told
        /// apart by their distinct types.
        /// </summary>
        [Inject]
        public List<GiftInfo> giftInfos { get; set; }

        [Inject]
        public Signal<DialogInfos> signalDialog { get; set; }

        [Inject]
        public DialogInfos dialogInfo { get; set; }

        public override void Execute()
        {
            ReceiveGiftPopup popup = GetInstance<ReceiveGiftPopup>();
            // The same popup and prefab as ShowReceiveGiftPopupCmd, but the three-argument Show;
            // the signal is only passed along, so nothing is dispatched by this command itself.
            popup.Show(giftInfos, signalDialog, dialogInfo);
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
