/*
 * Shows the socket gem fusion success popup for one injected collect ID; the overrides return the
 * prefab path under GUIPrefabs/SocketGem, the prefab's name as inject name and the UI_2 camera.
 */
using UnityEngine;

namespace rot.command
{
    public class ShowSocketGemFusionSuccessPopupCmd : BaseShowPopupCmd
    {
        [Inject]
        public int collectID { get; set; }

        public override void Execute()
        {
            SocketGemFusionSuccessPopup popup = GetInstance<SocketGemFusionSuccessPopup>();
            popup.Show(collectID);
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/SocketGem/SocketGemFusionSuccessPopup";
        }

        protected override string GetInjectName()
        {
            return "SocketGemFusionSuccessPopup";
        }

        protected override PopupCamera GetCamera()
        {
            return PopupCamera.UI_2;
        }
    }
}
