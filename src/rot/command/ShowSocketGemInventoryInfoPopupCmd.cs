/*
 * Shows the socket gem inventory info popup for one injected collect ID; the overrides return the
 * prefab path under GUIPrefabs/SocketGem, the prefab's name as inject name and the UI_2 camera.
 */
using UnityEngine;

namespace rot.command
{
    public class ShowSocketGemInventoryInfoPopupCmd : BaseShowPopupCmd
    {
        [Inject]
        public int collectID { get; set; }

        public override void Execute()
        {
            SocketGemInventoryInfoPopup popup = GetInstance<SocketGemInventoryInfoPopup>();
            popup.Show(collectID);
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/SocketGem/SocketGemInventoryInfoPopup";
        }

        protected override string GetInjectName()
        {
            return "SocketGemInventoryInfoPopup";
        }

        protected override PopupCamera GetCamera()
        {
            return PopupCamera.UI_2;
        }
    }
}
