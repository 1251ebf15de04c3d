/*
 * Shows the socket gem place popup for the injected ID; the overrides return the prefab path, an
 * inject name equal to that path's final segment and the UI_2 camera.
 */
using UnityEngine;

namespace rot.command
{
    public class ShowSocketGemPlacePopupCmd : BaseShowPopupCmd
    {
        [Inject]
        public int ID { get; set; }

        public override void Execute()
        {
            SocketGemPlacePopup popup = GetInstance<SocketGemPlacePopup>();
            popup.Show(ID);
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/SocketGem/SocketGemlPlacePopup";
        }

        protected override string GetInjectName()
        {
            return "SocketGemlPlacePopup";
        }

        protected override PopupCamera GetCamera()
        {
            return PopupCamera.UI_2;
        }
    }
}
