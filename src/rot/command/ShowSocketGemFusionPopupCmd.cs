/*
 * Shows the socket gem fusion popup for the injected array of gem collect IDs; the overrides
 * return the prefab path under GUIPrefabs/SocketGem, the prefab name as inject name and the UI_2
 * camera.
 */
using UnityEngine;

namespace rot.command
{
    public class ShowSocketGemFusionPopupCmd : BaseShowPopupCmd
    {
        [Inject]
        public int[] collectIDs { get; set; }

        public override void Execute()
        {
            SocketGemFusionPopup popup = GetInstance<SocketGemFusionPopup>();
            popup.Show(collectIDs);
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/SocketGem/SocketGemFusionPopup";
        }

        protected override string GetInjectName()
        {
            return "SocketGemFusionPopup";
        }

        protected override PopupCamera GetCamera()
        {
            return PopupCamera.UI_2;
        }
    }
}
